using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FenviRex.Revit.SmartBrowser.FailuresHandling;

namespace FenviRex.Revit.SmartBrowser.DropHandlers
{
    /// <summary>
    /// Loads the family files dragged from the Smart Browser into the active document, each in a
    /// transaction whose failures FailureManager handles.
    /// </summary>
    public class FamilyDropHandler : IDropHandler
    {
        public void Execute(UIDocument document, object data)
        {
            var doc = document.Document;
            foreach (var path in (IEnumerable<string>)data)
            {
                using (var transaction = new Transaction(doc, "Load family"))
                {
                    var options = transaction.GetFailureHandlingOptions();
                    options.SetFailuresPreprocessor(new FailureManager());
                    transaction.SetFailureHandlingOptions(options);
                    transaction.Start();
                    doc.LoadFamily(path, out Family family);
                    transaction.Commit();
                }
            }
        }
    }
}
