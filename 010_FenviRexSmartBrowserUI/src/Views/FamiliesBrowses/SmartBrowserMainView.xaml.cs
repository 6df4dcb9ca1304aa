/*
 * Code-behind for the main Smart Browser dockable pane in Revit. The view model is not created in
 * the constructor. On the first Loaded event it is obtained from the injected provider, hooked to
 * this control's MouseEnter, set as DataContext and told the view has loaded, and then the handler
 * detaches itself. SetupDockablePane registers the control with Revit as a floating pane that is
 * hidden by default. Mouse enter and leave toggle whether the tree view's tags popup stays open,
 * and choosing a library bucket resets favorites and search and refreshes the bucket list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.SmartBrowser.Common;
using FenviRex.SmartBrowser.Models.FamiliesRepresentation.TypesSearching;
using FenviRex.SmartBrowser.Models.FamiliesRepresentation.TypesSearching.Wrappers;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.Utilities;
using FenviRex.Wpf.Hack;
using Autodesk.Revit.UI;
using RevitUI = Autodesk.Revit.UI;
using Rectangle = Autodesk.Revit.DB.Rectangle;
using FenviRex.SmartBrowser.Models.FamilyLibrary;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    ///     Interaction logic for SmartBrowserMainView.xaml
    /// </summary>
    public partial class SmartBrowserMainView : UserControl, IDockablePaneProvider
    {
        private readonly IProvider<SmartBrowserMainViewModel> _mainViewModelProvider;

        public FamilySearchWrapper FamilySearch { get; private set; }

        public IEnumerable<FamilyValuesGetterFactoryWrapper> FamilyValueGetterModels { get; private set; }
        public IEnumerable<SearchFilterFactory> SearchFilters { get; private set; }


        public IEnumerable<SearchFilterFactory> InnerSearchFilters { get; private set; }
        public IEnumerable<FamilyValuesGetterFactoryWrapper> InnerFamilyValueGetterModels { get; private set; }

        public SmartBrowserMainView(
            IProvider<SmartBrowserMainViewModel> mainViewModelProvider)
        {
            try
            {
                // PreloadHack.Load runs before the XAML is loaded by InitializeComponent.
                PreloadHack.Load();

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
            var viewModel = _mainViewModelProvider.Provide();
            MouseEnter += viewModel.SmartBrowserMainView_MouseEnter;
            DataContext = viewModel;
            ((SmartBrowserMainViewModel) DataContext).ViewLoaded();
            // Detaching means a later Loaded event, which WPF can raise again when the control is
            // re-parented, does not fetch a new view model or call ViewLoaded twice.
            Loaded -= MainView_Loaded;
        }

        #region IDockablePaneProvider Interface

        /// <summary>
        /// The requested size is 650 by 420. Revit's Rectangle takes left, top, right and bottom,
        /// so the floating rectangle from (100,100) to (700,520) spans 600 by 420.
        /// </summary>
        public void SetupDockablePane(DockablePaneProviderData data)
        {
            data.FrameworkElement = this;
            data.FrameworkElement.Height = 420;
            data.FrameworkElement.Width = 650;

            data.InitialState.DockPosition = RevitUI.DockPosition.Floating;
            var floatingRect = new Rectangle(100, 100, 700, 520);
            data.InitialState.SetFloatingRectangle(floatingRect);
            data.VisibleByDefault = false;
        }

        #endregion


        /// <summary>
        /// The item is read from cbLibraryRepository rather than from the event args, and anything
        /// that is not a BucketGroup yields null. The new bucket is assigned and favorites and the
        /// search phrase are reset before RefreshBucketList(true) runs last.
        /// </summary>
        private void OptionSelectionChanged(
            object sender,
            SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as SmartBrowserMainViewModel;
            var comboBoxItem = cbLibraryRepository.SelectedItem as SmartBrowser.Common.Cloud.Models.BucketGroup;

            viewModel.BucketSelector.SelectedBucket = comboBoxItem;
            viewModel.FavoritesVM.SetBucketId(null);
            viewModel.FavoriteButtonVisibilityChecker();
            viewModel.ShowBucketsListView();
            viewModel.SearchPhrase = null;
            viewModel.RefreshBucketList(true);
        }

        /// <summary>
        /// Leaving the pane lets the tags popup close on outside clicks, while entering keeps it
        /// open; each transition is also written to the trace output.
        /// </summary>
        private void SmartBrowserMainView_MouseLeave(
            object sender,
            MouseEventArgs e)
        {
            Trace.WriteLine(nameof(SmartBrowserMainView_MouseLeave));
            ((SmartBrowserMainViewModel) DataContext).FamiliesTreeViewVM.SetTagsStaysOpenValue(false);
        }

        private void SmartBrowserMainView_MouseEnter(
            object sender,
            MouseEventArgs e)
        {        
            Trace.WriteLine(nameof(SmartBrowserMainView_MouseEnter));
            ((SmartBrowserMainViewModel) DataContext).FamiliesTreeViewVM.SetTagsStaysOpenValue(true);
        }
    }
}
