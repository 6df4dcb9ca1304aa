/*
 * Each Provide call creates a new SmartBrowserMainViewModel. Every one of them gets the single
 * drop handler given at construction, which ends up as FamilyListViewModel.ActionDropHandler.
 */
using Autodesk.Revit.UI;
using FenviRex.Common.ValueProviders.Interfaces;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>Builds the pane's view model, handing it the host's drop handler.</summary>
    public class SmartBrowserMainViewModelProvider : IProvider<SmartBrowserMainViewModel>
    {
        private readonly IDropHandler _dropHandler;

        public SmartBrowserMainViewModelProvider(IDropHandler dropHandler)
        {
            _dropHandler = dropHandler;
        }

        public SmartBrowserMainViewModel Provide() => new SmartBrowserMainViewModel(_dropHandler);
    }
}
