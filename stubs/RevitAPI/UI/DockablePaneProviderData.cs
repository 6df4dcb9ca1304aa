// Stand-in for Revit (Autodesk.Revit.UI), the host program: what a pane provider fills in.
// The only class of the stand-in that names a WPF type, so the rest of it loads under Mono.
namespace Autodesk.Revit.UI
{
    public partial class DockablePaneProviderData
    {
        public System.Windows.FrameworkElement FrameworkElement { get; set; }
        public DockablePaneState InitialState { get; set; } = new DockablePaneState();
        public bool VisibleByDefault { get; set; } = true;
    }
}
