/*
 * Code-behind for the options user control; it only builds its markup-defined content.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel;
using FenviRex.SmartBrowser.UI.Views.OptionsView.CloudLibraryRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.CompanyLibraryRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.ExternalLibraryFilesRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryReaderRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibraryRepository;
using FenviRex.SmartBrowser.UI.Views.OptionsView.LibrarySynchronization;

namespace FenviRex.SmartBrowser.UI.Views.OptionsView
{
    public partial class OptionsMainView : UserControl
    {
        public OptionsMainView()
        {
            // Any exception thrown while building the markup is swallowed, so the control may be
            // left partly built instead of failing whatever hosts it.
            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
