// Stand-in for Revit (Autodesk.Revit.DB), the host program: views and the document-changed event.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TemporaryViewMode { TemporaryHideIsolate = 2 }

    public partial class View : Element
    {
        /// <summary>Real form: "Floor Plan: Level 1".</summary>
        public string Title { get; set; } = "";

        /// <summary>Stand-in only: the elements this view shows.</summary>
        public List<ElementId> VisibleElementIds { get; } = new List<ElementId>();

        /// <summary>The user hides or isolates elements in Revit; nothing here does, so no view is in such a mode.</summary>
        public bool IsInTemporaryViewMode(TemporaryViewMode mode) => false;
    }
}

namespace Autodesk.Revit.DB.Events
{
    public partial class DocumentChangedEventArgs : System.EventArgs
    {
        private readonly ICollection<ElementId> _added, _deleted, _modified;

        /// <summary>Stand-in only: the change a transaction made.</summary>
        public DocumentChangedEventArgs(Document document, ICollection<ElementId> added, ICollection<ElementId> deleted, ICollection<ElementId> modified)
        {
            Document = document;
            _added = added ?? new List<ElementId>();
            _deleted = deleted ?? new List<ElementId>();
            _modified = modified ?? new List<ElementId>();
        }

        public Document Document { get; }
        public ICollection<ElementId> GetAddedElementIds() => new List<ElementId>(_added);
        public ICollection<ElementId> GetDeletedElementIds() => new List<ElementId>(_deleted);
        public ICollection<ElementId> GetModifiedElementIds() => new List<ElementId>(_modified);
    }
}
