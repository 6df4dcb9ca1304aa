using System;
using Autodesk.Revit.UI;
using FenviRex.Revit.SmartBrowser.DropHandlers;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.SmartBrowser.UI.Views.FamiliesBrowses;
using FenviRex.Utilities.AppDomainUtils;

namespace FenviRex.Revit.SmartBrowser.AddIn
{
    /// <summary>The Smart Browser add-in: at start-up it registers the family library pane.</summary>
    public class SmartBrowserApplication : IExternalApplication
    {
        public static readonly DockablePaneId PaneId = new DockablePaneId(new Guid("5B0E8C3A-6F1D-4C2B-9A7E-2D4F8E1C6B93"));

        public Result OnStartup(UIControlledApplication application)
        {
            // Both FenviRex add-ins share the product's folders; each names itself for captions and help.
            ConfigAppDomain.InitAppDomain("EN", "FenviRex", "Tools", "", "Smart Browser");
            var view = new SmartBrowserMainView(new SmartBrowserMainViewModelProvider(new FamilyDropHandler()));
            application.RegisterDockablePane(PaneId, "Smart Browser", view);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;
    }
}
