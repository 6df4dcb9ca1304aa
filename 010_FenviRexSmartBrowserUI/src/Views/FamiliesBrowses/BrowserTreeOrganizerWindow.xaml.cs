/*
 * Hosts a BrowserTreeOrganizerViewModel in a window and lets the view model close it. The view
 * model's Close event sets DialogResult and closes the window, and the view model's ViewLoaded is
 * called once the window first loads. The Close subscription is removed either in CloseView or,
 * when the window is closed another way, in the Closed handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.BrowserTreeOrganizer;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    /// Interaction logic for BrowserTreeOrganizerWindow.xaml
    /// </summary>
    public partial class BrowserTreeOrganizerWindow : Window
    {
        public BrowserTreeOrganizerWindow(BrowserTreeOrganizerViewModel viewModel)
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

            // The handler detaches itself so ViewLoaded runs only on the first load.
            Loaded -= OptionsMainView_Loaded;
        }

        private void CloseView(bool b)
        {
            this.DialogResult = b;
            if (DataContext is Wpf.Extensions.Base.ViewModelBase vm)
                vm.Close -= CloseView;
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
