using Autodesk.Revit.UI;
using FenviRex.BimTreeCore.UI.SmartSelect.Windows;
using FenviRex.Utilities.AppDomainUtils;

namespace FenviRex.BimTreeCore.AddIn
{
    /// <summary>The Smart Select add-in: at start-up it hooks the tree window to Revit's events and registers its pane.</summary>
    public class SmartSelectApplication : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            ConfigAppDomain.InitAppDomain("EN", "FenviRex", "Tools", "", "Smart Select");
            var window = SmartSelectTreeWindow.GetInstance().SetUIControlledApplication(application);
            application.RegisterDockablePane(SmartSelectTreeWindow.PaneId, "Smart Select", window.SmartSelectMainView);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;
    }
}
