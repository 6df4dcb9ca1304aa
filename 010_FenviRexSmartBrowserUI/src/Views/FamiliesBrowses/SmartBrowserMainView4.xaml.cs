/*
 * Variant of the Smart Browser main view used as a Revit dockable pane. The constructor stores the
 * view-model provider. The first Loaded event creates the view model, sets it as DataContext,
 * calls ViewLoaded and then unsubscribes, so later loads keep the same view model. Unlike
 * SmartBrowserMainView, it wires no mouse or bucket handlers and leaves VisibleByDefault unset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using Autodesk.Revit.UI;
using RevitUI = Autodesk.Revit.UI;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    ///     Interaction logic for SmartBrowserMainView.xaml
    /// </summary>
    public partial class SmartBrowserMainView4 : UserControl, IDockablePaneProvider
    {
        private readonly IProvider<SmartBrowserMainViewModel> _mainViewModelProvider;

        public SmartBrowserMainView4(
            IProvider<SmartBrowserMainViewModel> mainViewModelProvider)
        {
            try
            {
                _mainViewModelProvider = mainViewModelProvider;
                InitializeComponent();
                Loaded += MainView_Loaded;
            }
            catch (Exception ex)
            {
            }
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = _mainViewModelProvider.Provide();
            ((SmartBrowserMainViewModel) DataContext).ViewLoaded();
            Loaded -= MainView_Loaded;
        }


        #region IDockablePaneProvider Interface

        /// <summary>
        /// Requests a 600 by 420 pane that floats at first. Its floating rectangle, given as left,
        /// top, right and bottom from (100,100) to (700,520), spans the same 600 by 420.
        /// </summary>
        public void SetupDockablePane(DockablePaneProviderData data)
        {
            data.FrameworkElement = this;
            data.FrameworkElement.Width = 600;
            data.FrameworkElement.Height = 420;

            data.InitialState.DockPosition = RevitUI.DockPosition.Floating;
            var floatingRect = new Autodesk.Revit.DB.Rectangle(100, 100, 700, 520);
            data.InitialState.SetFloatingRectangle(floatingRect);
        }

        #endregion
    }
}
