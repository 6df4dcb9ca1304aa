/*
 * Shows the list of library buckets and pushes the selection into the main view model. Any
 * selection change records the bucket's ID and cloud flag on the favorites view model, and the
 * mouse-button event also opens the bucket as the current family repository. A mouse wheel turned
 * while Ctrl is held zooms the layout instead of scrolling.
 */
using System.Windows.Controls;
using System.Windows.Input;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.UI.ViewModels.Browser;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;

namespace FenviRex.SmartBrowser.UI.Views.FamiliesBrowses
{
    /// <summary>
    /// Interaction logic for BucketListView.xaml
    /// </summary>
    public partial class BucketListView : UserControl
    {
        public BucketListView()
        {
            try
            {
                InitializeComponent();
            }
            catch (System.Exception) { }
        }

        private void OpenSelectedBucketChanged(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ChangeSelectedBucket(true);
        }

        private void SelectedBucketSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ChangeSelectedBucket(false);
        }

        /// <summary>
        /// open is true for the mouse-button handler and false for a plain selection change. Both
        /// paths update the favorites bucket ID and cloud flag, but only open replaces the
        /// repository shown in the families list.
        /// </summary>
        private void ChangeSelectedBucket(bool open)
        {
            var vm = (DataContext as BucketListViewModel);

            if (DataContext == null)
                return;

            var selectedItem = Bucketslb.SelectedItem;

            if (selectedItem != null)
            {
                vm.MainViewModel.FavoritesVM.SetBucketId((selectedItem as LibraryRepositoryViewModel).LibLocation.ID);

                // The selected repository, the families list's repository and the opened name are
                // all set before vm.Open() runs.
                if (open)
                {
                    vm.MainViewModel.SelectedFamilyRepository = selectedItem as LibraryRepositoryViewModel;

                    vm.MainViewModel.FamiliesListVM.LibraryRepositoryVm = selectedItem as LibraryRepositoryViewModel;
                    vm.MainViewModel.OpenedFamilyName = (selectedItem as LibraryRepositoryViewModel).LibLocation.StorageName;

                    vm.Open();
                }

                // SelectedItemTypeCloud is true for Cloud buckets, false for all others.
                if ((selectedItem as LibraryRepositoryViewModel).LibLocation.StorageType == LibraryStorageType.Cloud)
                {
                    vm.MainViewModel.FavoritesVM.SelectedItemTypeCloud = true;
                }
                else
                {
                    vm.MainViewModel.FavoritesVM.SelectedItemTypeCloud = false;
                }
            }
        }

        private void BucketListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                var viewLayoutManager = (this.DataContext as BucketListViewModel).ViewLayoutManager;

                if (!viewLayoutManager.IsControlDown())
                    return;

                // A positive Delta, such as +120 for a forward wheel notch, zooms in, while zero
                // or a negative Delta zooms out.
                System.Action action = e.Delta > 0 ? new System.Action(viewLayoutManager.ZoomIn) : new System.Action(viewLayoutManager.ZoomOut);
                action();
                // Marking the event handled keeps the wheel from also scrolling the list while
                // Ctrl is held.
                e.Handled = true;
            }
            catch { }
        }
    }
}
