// Stand-in for Revit (Autodesk.Revit.UI), the host program: Revit's message dialog. Nobody is here to answer it,
// so it never waits: it writes the message out, keeps it in Shown and returns Close.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult { Close = 8 }

    public partial class TaskDialog
    {
        /// <summary>Stand-in only: every dialog shown, as "title: main instruction".</summary>
        public static List<string> Shown { get; } = new List<string>();

        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Shown.Add(title + ": " + mainInstruction);
            Console.WriteLine(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}
