/*
 * Shows an OptionsMainViewModel in a window whose lifetime follows the view model's Close event.
 * Loaded notifies the view model once. A Close from the view model sets the dialog result and
 * closes the window. Both exit paths unhook the Close handler.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel;
using FenviRex.SmartBrowser.UI.Views.OptionsView.CompanyLibraryRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.ExternalLibraryFilesRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryReaderRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibrarySynchronization;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView
{
    public partial class BrowserOptionsMainView : Window
    {
        public BrowserOptionsMainView(OptionsMainViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            ((ViewModelBase)viewModel).Close += CloseView;
            Loaded += OptionsMainView_Loaded;
            Closed += OptionsMainView_Closed;
        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as ViewModelBase)?.ViewLoaded();
            // Unhooking after the first run keeps a later Loaded event from calling ViewLoaded
            // again.
            Loaded -= OptionsMainView_Loaded;
        }

        /// <summary>
        /// The flag from the view model becomes the DialogResult, so the caller of ShowDialog
        /// receives it.
        /// </summary>
        private void CloseView(bool b)
        {
            DialogResult = b;

            if (DataContext is ViewModelBase viewModel)
            {
                viewModel.Close -= CloseView;
            }

            // The Close handler is already removed here, so the Closed handler is detached to
            // avoid repeating that work.
            Closed -= OptionsMainView_Closed;
            Close();
        }

        /// <summary>
        /// Runs when the window closes by some other route, such as the title bar, so the view
        /// model's event stops holding the window.
        /// </summary>
        private void OptionsMainView_Closed(object sender, EventArgs e)
        {
            if (DataContext is ViewModelBase viewModel)
            {
                viewModel.Close -= CloseView;
            }
        }
    }
}
