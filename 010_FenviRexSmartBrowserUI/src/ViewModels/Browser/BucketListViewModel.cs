/*
 * Wraps each LibraryLocation of a group in a LibraryRepositoryViewModel and keeps them all in
 * _all. LibraryRepositories exposes only those whose storage name contains the search phrase. Load
 * must run before Filter can show anything. Filter always starts again from _all, so a search can
 * both narrow and widen the list. Matches is also used by FamilyListViewModel for family names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenviRex.CommonControls.UI.ViewLayoutManagement;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>The libraries of the chosen group.</summary>
    public class BucketListViewModel : ViewModelBase
    {
        /// <summary>
        /// Full unfiltered set from the last Load.
        /// </summary>
        private List<LibraryRepositoryViewModel> _all = new List<LibraryRepositoryViewModel>();
        private List<LibraryRepositoryViewModel> _libraryRepositories = new List<LibraryRepositoryViewModel>();

        public BucketListViewModel(SmartBrowserMainViewModel mainViewModel, IViewLayoutManager viewLayoutManager)
        {
            MainViewModel = mainViewModel;
            ViewLayoutManager = viewLayoutManager;
        }

        public SmartBrowserMainViewModel MainViewModel { get; }
        public IViewLayoutManager ViewLayoutManager { get; }

        public List<LibraryRepositoryViewModel> LibraryRepositories
        {
            get => _libraryRepositories;
            private set => SetProperty(ref _libraryRepositories, value);
        }

        public void Load(IEnumerable<LibraryLocation> libraries, string searchPhrase)
        {
            // A null group gives an empty list. Each load builds new view models, so favourite
            // state lives only in the LibraryLocation objects.
            _all = (libraries ?? Enumerable.Empty<LibraryLocation>()).Select(l => new LibraryRepositoryViewModel(l)).ToList();
            Filter(searchPhrase);
        }

        /// <summary>
        /// Assigns a new list, so the setter raises change notification even when the contents are
        /// equal.
        /// </summary>
        public void Filter(string searchPhrase) =>
            LibraryRepositories = _all.Where(l => Matches(l.LibLocation.StorageName, searchPhrase)).ToList();

        /// <summary>Shows the families of the library just handed to the family list.</summary>
        public void Open() => MainViewModel.ShowFamiliesListView();

        /// <summary>
        /// A null or empty phrase matches every name. Otherwise the match is a case-insensitive
        /// substring: "wall" matches "Basic Walls". A null name counts as "" and so matches no
        /// non-empty phrase.
        /// </summary>
        internal static bool Matches(string name, string searchPhrase) =>
            string.IsNullOrEmpty(searchPhrase) || (name ?? "").IndexOf(searchPhrase, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
