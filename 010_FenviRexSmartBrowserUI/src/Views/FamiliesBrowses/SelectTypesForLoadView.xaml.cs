/*
 * Hosts a SelectTypesForLoadViewModel in a dialog window. On first load it calls the view model's
 * ViewLoaded and then places the window by the mouse pointer. When the view model raises Close, it
 * sets DialogResult from the passed bool and closes. The Close subscription is dropped in
 * CloseView or, when the window closes another way, in the Closed handler.
 */
using System;
using System.Windows;
using FenviRex.Common.UI;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.BrowserTreeOrganizer;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    /// Interaction logic for SelectTypesForLoadView.xaml
    /// </summary>
    public partial class SelectTypesForLoadView : Window
    {
        public SelectTypesForLoadView(SelectTypesForLoadViewModel viewModel)
        {
            InitializeComponent();
            if(viewModel != null)
            {
                DataContext = viewModel;
                viewModel.Close += CloseView;
            }

            Loaded += OptionsMainView_Loaded;
            Closed += OptionsMainView_Closed;
        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as Wpf.Extensions.Base.ViewModelBase)?.ViewLoaded();

            Loaded -= OptionsMainView_Loaded;
            WindowStateSettingsHelper.SetFormLocationByMouse(this);
        }

        private void CloseView(bool b)
        {
            this.DialogResult = b;
            if (DataContext is Wpf.Extensions.Base.ViewModelBase vm)
                vm.Close -= CloseView;
            // The Closed handler only unsubscribes, which was just done, so it is detached before
            // Close() raises Closed.
            Closed -= OptionsMainView_Closed;

            Close();
        }

        private void OptionsMainView_Closed(object sender, EventArgs e)
        {
            if(DataContext is Wpf.Extensions.Base.ViewModelBase vm)
            {
                vm.Close -= CloseView;
            }
        }


    }
}
