// Stand-in for Revit (Autodesk.Revit.DB), the host program: views and the document-changed event.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TemporaryViewMode { TemporaryHideIsolate = 2 }

    public partial class View : Element
    {
        private readonly HashSet<TemporaryViewMode> _modes = new HashSet<TemporaryViewMode>();

        /// <summary>Real form: "Floor Plan: Level 1".</summary>
        public string Title { get; set; } = "";

        /// <summary>Stand-in only: the elements this view shows.</summary>
        public List<ElementId> VisibleElementIds { get; } = new List<ElementId>();

        public bool IsInTemporaryViewMode(TemporaryViewMode mode) => _modes.Contains(mode);

        /// <summary>What the user does in Revit: hides all but these elements for a while.</summary>
        public void IsolateElementsTemporary(ICollection<ElementId> elementIds) => _modes.Add(TemporaryViewMode.TemporaryHideIsolate);

        public void DisableTemporaryViewMode(TemporaryViewMode mode) => _modes.Remove(mode);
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
