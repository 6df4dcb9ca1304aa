// Stand-in for Revit (Autodesk.Revit.UI), the host program: dockable panes registered at start-up.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum DockPosition { Floating = 64, Tabbed = 65 }

    public partial class DockablePaneId
    {
        public DockablePaneId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is DockablePaneId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
    }

    public partial class DockablePaneState
    {
        public DockPosition DockPosition { get; set; } = DockPosition.Tabbed;
        public Rectangle FloatingRectangle { get; private set; }
        public void SetFloatingRectangle(Rectangle rect) => FloatingRectangle = rect;
    }

    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }

    public partial class DockablePane
    {
        private static readonly Dictionary<DockablePaneId, DockablePane> Panes = new Dictionary<DockablePaneId, DockablePane>();

        private bool _shown;

        private DockablePane() { }

        public static bool PaneExists(DockablePaneId id) => id != null && Panes.ContainsKey(id);

        /// <summary>There is no window here: the stand-in keeps whether the pane is shown.</summary>
        public void Show() => _shown = true;
        public bool IsShown() => _shown;

        internal static void Register(DockablePaneId id, IDockablePaneProvider provider)
        {
            if (PaneExists(id)) throw new ArgumentException("A pane with this id is registered already.");
            // The provider fills in data that is thrown away here, so no FrameworkElement is ever
            // hosted; Revit shows that element as the pane's content.
            provider.SetupDockablePane(new DockablePaneProviderData());
            Panes[id] = new DockablePane();
        }

        internal static DockablePane Get(DockablePaneId id) =>
            Panes.TryGetValue(id, out var pane) ? pane : throw new ArgumentException("No dockable pane is registered with this id.");
    }
}
