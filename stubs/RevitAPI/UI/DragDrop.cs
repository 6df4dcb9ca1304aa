// Stand-in for Revit (Autodesk.Revit.UI), the host program: dragging data from an add-in's pane into the model.
// Revit runs the drop handler when the user drops into a view; here the drop waits until Drop is called.
using System;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        private static Tuple<object, IDropHandler> _pendingDrop;

        public static void DoDragDrop(object dragData, IDropHandler dropHandler)
        {
            if (dragData == null) throw new ArgumentNullException(nameof(dragData));
            if (dropHandler == null) throw new ArgumentNullException(nameof(dropHandler));
            _pendingDrop = Tuple.Create(dragData, dropHandler);
        }

        /// <summary>Stand-in only: the user drops the dragged data into the document; false when nothing is dragged.</summary>
        public static bool Drop(UIDocument document)
        {
            var drop = _pendingDrop;
            _pendingDrop = null;
            drop?.Item2.Execute(document, drop.Item1);
            return drop != null;
        }
    }
}
