/*
 * Hosts a FamilySearchViewModel in a window that places itself by the mouse pointer on first load
 * and closes when the view model raises Close, ignoring the bool it passes. The Closed handler
 * removes the Close subscription. If DataContext is not a FamilySearchViewModel, the cast gives
 * null and the exception from unsubscribing is swallowed.
 */
using System;
using System.Windows;
using FenviRex.Common.UI;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    /// Interaction logic for FamilySearchMainView.xaml
    /// </summary>
    public partial class FamilySearchMainView : Window
    {
        public FamilySearchMainView(FamilySearchViewModel viewModel)
        {
            try
            {
                InitializeComponent();
                if (viewModel != null)
                {
                    DataContext = viewModel;
                    viewModel.Close += CloseView;
                }

                Loaded += ViewLoaded;
                Closed += ViewClosed;
            }
            catch (Exception)
            { }
        }

        private void ViewLoaded(object sender, RoutedEventArgs e)
        {
            WindowStateSettingsHelper.SetFormLocationByMouse(this);
            // The handler is detached so the window is repositioned only on its first load.
            Loaded -= ViewLoaded;
        }

        private void CloseView(bool closed)
        {
            this.Close();
        }

        private void ViewClosed(object sender, EventArgs e)
        {
            try
            {
                (this.DataContext as FamilySearchViewModel).Close -= CloseView;
            }
            catch
            {

            }
        }
    }
}
