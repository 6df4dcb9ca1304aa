// Stand-in for Revit (Autodesk.Revit.ApplicationServices), the host program: the application's events and library paths.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

        /// <summary>A fresh copy on each call, as Revit gives.</summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths) => _libraryPaths = new Dictionary<string, string>(paths);

        /// <summary>Stand-in only: raises DocumentChanged, as Revit does after a transaction.</summary>
        internal void RaiseDocumentChanged(DocumentChangedEventArgs args) => DocumentChanged?.Invoke(this, args);
    }
}
