/*
 * Shows a CompanyLibraryRepositoryViewModel in a window. The view model's Close event closes the
 * window and supplies the dialog result. The window is otherwise driven the same way as the full
 * options window. Loaded also fixes the window's size after the first layout.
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
    public partial class SimpleBrowserOptionsMainView : Window
    {
        public SimpleBrowserOptionsMainView(CompanyLibraryRepositoryViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // Subscribes directly, with no cast, since the parameter type exposes Close.
            viewModel.Close += CloseView;
            Loaded += OptionsMainView_Loaded;
            Closed += OptionsMainView_Closed;
        }

        private void OptionsMainView_Loaded(object sender, RoutedEventArgs e)
        {
            // Switching to Manual after the first layout keeps the size measured from the content.
            // Later content changes then no longer resize the window.
            SizeToContent = SizeToContent.Manual;
            (DataContext as ViewModelBase)?.ViewLoaded();
            Loaded -= OptionsMainView_Loaded;
        }

        private void CloseView(bool b)
        {
            // True or false from the view model is handed to the ShowDialog caller as the
            // DialogResult.
            DialogResult = b;

            if (DataContext is ViewModelBase viewModel)
            {
                viewModel.Close -= CloseView;
            }

            // Detaching Closed first means the redundant unsubscribe in the Closed handler does
            // not run on this path.
            Closed -= OptionsMainView_Closed;
            Close();
        }

        /// <summary>
        /// Covers closes not started by the view model, so the view model does not keep a reference
        /// to the window.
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
