/*
 * Code-behind for a tree panel that holds a browser popup and a tag-editing popup. Hovering the
 * tree expander keeps the browser popup open. Clicking the tags expander toggles the tag popup:
 * tagging is initialized on the view model before it opens, and on close the view model is
 * notified only if tagging reports changes. Clicking the browser expander while the tag popup is
 * open closes tagging and collapses the tags expander, and the public CloseTagging lets outside
 * code do the same using the current DataContext.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.BrowserTreeOrganizer;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    ///     Interaction logic for FamiliesTreeView.xaml
    /// </summary>
    public partial class FamiliesTreeView : UserControl
    {
        /// <summary>
        ///     ctor
        /// </summary>
        public FamiliesTreeView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// While the pointer is over the expander, StaysOpen is true, so the popup does not close
        /// on outside clicks; leaving restores normal closing.
        /// </summary>
        private void TreeExpanderMouseEnter(
            object sender,
            MouseEventArgs e) =>
            browserPopup.StaysOpen = true;

        private void TreeExpanderMouseLeave(
            object sender,
            MouseEventArgs e) =>
            browserPopup.StaysOpen = false;

        private void browserExpander_PreviewMouseLeftButtonUp(
            object sender,
            MouseButtonEventArgs e)
        {
            var viewModel = DataContext as FamiliesTreeViewModel;
            if (browserTagsPopup.IsOpen)
            {
                CloseTagging(viewModel);
                browserTagsExpander.IsExpanded = false;
            }
        }

        private void browserTagsExpander_PreviewMouseLeftButtonUp(
            object sender,
            MouseButtonEventArgs e)
        {
            var viewModel = DataContext as FamiliesTreeViewModel;
            
            // The toggle runs only when the event source is an Expander, so other event sources
            // inside the tags expander do not open or close the popup.
            if(e.Source is Expander expander)
            {
                bool isOpen = browserTagsPopup.IsOpen;
                
                if (isOpen)
                    CloseTagging(viewModel);    
                else
                    OpenTagging(viewModel);
            }
             
        }

        /// <summary>
        /// InitTagging runs before the popup opens, so the popup shows freshly initialized tagging
        /// state.
        /// </summary>
        private void OpenTagging(FamiliesTreeViewModel viewModel)
        {
            viewModel.InitTagging();
            browserTagsPopup.IsOpen = true;
        }

        public void CloseTagging()
        {
            var viewModel = DataContext as FamiliesTreeViewModel;
            CloseTagging(viewModel);
        }

        /// <summary>
        /// The popup closes first even when there is no tagging view model, and OnTaggingCLose is
        /// called only when IsChanged is set, so closing without edits does not notify the view
        /// model.
        /// </summary>
        private void CloseTagging(FamiliesTreeViewModel viewModel)
        {
            browserTagsPopup.IsOpen = false;
            if (viewModel.FamilyTaggingVm == null) return;

            if (viewModel.FamilyTaggingVm.IsChanged) viewModel.OnTaggingCLose();
        }
    }
}
