/*
 * ToggleFavoriteCommand is enabled once SetBucketId supplies an id. ToggleFavorite finds that
 * library among the currently listed ones, flips its mark and saves the settings. The flipped
 * LibraryLocation comes from Settings.AvailableLibraries through the bucket groups, so saving
 * keeps the mark.
 */
using System.Linq;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>
    /// The favourite mark of the chosen library (bucket): the favourite button toggles it and the
    /// browser settings keep it.
    /// </summary>
    public class FavoritesViewModel : ViewModelBase
    {
        private readonly SmartBrowserMainViewModel _mainViewModel;

        public FavoritesViewModel(SmartBrowserMainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
            // CanExecute is false until SetBucketId gives a non-null id.
            ToggleFavoriteCommand = new RelayCommand(_ => ToggleFavorite(), _ => BucketId != null);
        }

        public string BucketId { get; private set; }
        public bool SelectedItemTypeCloud { get; set; }
        public RelayCommand ToggleFavoriteCommand { get; }

        public void SetBucketId(string bucketId)
        {
            BucketId = bucketId;
            // Makes the button re-query CanExecute after the id changes.
            ToggleFavoriteCommand.RaiseCanExecuteChanged();
        }

        public void ToggleFavorite()
        {
            // Searches only the search-filtered list, so a library hidden by the current phrase is
            // not found and nothing changes.
            var library = _mainViewModel.BucketListVM.LibraryRepositories.FirstOrDefault(l => l.LibLocation.ID == BucketId);
            if (library == null) return;
            library.IsFavorite = !library.IsFavorite;
            _mainViewModel.Settings.Save();
        }
    }
}
