// Stand-in for Revit (Autodesk.Revit.UI), the host program: the running application, its documents, views and panes.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public sealed partial class UIControlledApplication
    {
        // Revit keeps the UIApplication in this non-public field; code reads it by reflection.
        private UIApplication m_uiapplication;

        public UIControlledApplication(UIApplication application)
        {
            m_uiapplication = application ?? throw new ArgumentNullException(nameof(application));
        }

        public ControlledApplication ControlledApplication => m_uiapplication.ControlledApplication;

        public event EventHandler<ViewActivatedEventArgs> ViewActivated
        {
            add => m_uiapplication.ViewActivated += value;
            remove => m_uiapplication.ViewActivated -= value;
        }

        /// <summary>
        /// The title is ignored in this stub; Revit shows it as the pane's caption.
        /// </summary>
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => DockablePane.Register(id, provider);
    }

    public partial class UIApplication
    {
        /// <summary>The active document belongs to this application: its transactions raise DocumentChanged here.</summary>
        public UIApplication(UIDocument activeDocument = null)
        {
            ActiveUIDocument = activeDocument;
            if (activeDocument?.Document != null) activeDocument.Document.Application = ControlledApplication;
        }

        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();

        public UIDocument ActiveUIDocument { get; private set; }

        public event EventHandler<ViewActivatedEventArgs> ViewActivated;

        public DockablePane GetDockablePane(DockablePaneId id) => DockablePane.Get(id);

        /// <summary>Stand-in only: what the user does in Revit, making another view active; raises ViewActivated with this application as sender.</summary>
        public void ActivateView(View view)
        {
            var previous = ActiveUIDocument.ActiveView;
            ActiveUIDocument.ActiveView = view;
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(previous, view));
        }
    }

    public partial class UIDocument
    {
        private readonly List<UIView> _openViews = new List<UIView>();

        public UIDocument(Document document, View activeView)
        {
            Document = document;
            ActiveView = activeView;
            Selection = new Selection.Selection();
        }

        private View _activeView;

        public Document Document { get; }
        public Selection.Selection Selection { get; }

        /// <summary>A view once active stays open.</summary>
        public View ActiveView
        {
            get => _activeView;
            // The setter is internal in this stub, so only ActivateView changes the view; in Revit
            // an add-in can set ActiveView directly to ask for another view.
            internal set
            {
                _activeView = value;
                if (value != null && _openViews.All(v => v.ViewId != value.Id)) _openViews.Add(new UIView(value.Id));
            }
        }

        public IList<UIView> GetOpenUIViews() => _openViews.ToList();
    }

    public partial class UIView
    {
        public UIView(ElementId viewId) { ViewId = viewId; }
        public ElementId ViewId { get; }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        private List<ElementId> _ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds() => new List<ElementId>(_ids);
        public void SetElementIds(ICollection<ElementId> elementIds) => _ids = new List<ElementId>(elementIds ?? throw new ArgumentNullException(nameof(elementIds)));
    }
}

namespace Autodesk.Revit.UI.Events
{
    public partial class ViewActivatedEventArgs : EventArgs
    {
        public ViewActivatedEventArgs(View previous, View current) { PreviousActiveView = previous; CurrentActiveView = current; }
        public View PreviousActiveView { get; }
        public View CurrentActiveView { get; }
    }
}
