using System.Linq;
using System.Windows.Input;
using Autodesk.Revit.UI;
using FenviRex.CommonControls.UI.ViewLayoutManagement;
using FenviRex.SmartBrowser.Common.Cloud.Models;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.Mui;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.BrowserTreeOrganizer;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>
    /// The Smart Browser pane: a combo of library groups, the libraries of the chosen group, and the
    /// families of an opened library, which are dragged into the model through the drop handler.
    /// </summary>
    public class SmartBrowserMainViewModel : ViewModelBase
    {
        private LibraryRepositoryViewModel _selectedFamilyRepository;
        private string _openedFamilyName;
        private string _searchPhrase;
        private bool _isFamilyListVisible;
        private bool _isFavoriteButtonVisible;

        public SmartBrowserMainViewModel(IDropHandler dropHandler)
        {
            BucketListVM = new BucketListViewModel(this, ViewLayoutManager);
            FamiliesListVM = new FamilyListViewModel(dropHandler, ViewLayoutManager);
            FamiliesTreeViewVM = new FamiliesTreeViewModel(FamiliesListVM);
            FavoritesVM = new FavoritesViewModel(this);
            ShowBucketsListCommand = new RelayCommand(_ => ShowBucketsListView());
        }

        public ViewLayoutManager ViewLayoutManager { get; } = new ViewLayoutManager();
        public SmartBrowserSettings Settings { get; private set; } = new SmartBrowserSettings();
        public BucketSelectorViewModel BucketSelector { get; } = new BucketSelectorViewModel();
        public FavoritesViewModel FavoritesVM { get; }
        public BucketListViewModel BucketListVM { get; }
        public FamilyListViewModel FamiliesListVM { get; }
        public FamiliesTreeViewModel FamiliesTreeViewVM { get; }
        public RelayCommand ShowBucketsListCommand { get; }

        public LibraryRepositoryViewModel SelectedFamilyRepository
        {
            get => _selectedFamilyRepository;
            set => SetProperty(ref _selectedFamilyRepository, value);
        }

        public string OpenedFamilyName
        {
            get => _openedFamilyName;
            set => SetProperty(ref _openedFamilyName, value);
        }

        /// <summary>Narrows the list on show, libraries or families, to the names holding the phrase.</summary>
        public string SearchPhrase
        {
            get => _searchPhrase;
            set
            {
                SetProperty(ref _searchPhrase, value);
                if (IsFamilyListVisible) FamiliesListVM.Filter(value);
                else BucketListVM.Filter(value);
            }
        }

        public bool IsFamilyListVisible
        {
            get => _isFamilyListVisible;
            private set
            {
                SetProperty(ref _isFamilyListVisible, value);
                OnPropertyChanged(nameof(IsBucketListVisible));
            }
        }

        public bool IsBucketListVisible => !IsFamilyListVisible;

        public bool IsFavoriteButtonVisible
        {
            get => _isFavoriteButtonVisible;
            private set => SetProperty(ref _isFavoriteButtonVisible, value);
        }

        /// <summary>Loads the settings and offers their libraries in the combo, one group per storage type.</summary>
        public override void ViewLoaded()
        {
            Settings = SmartBrowserSettings.Load();
            BucketSelector.Buckets = Settings.AvailableLibraries
                .GroupBy(library => library.StorageType)
                .Select(group => new BucketGroup { Name = SmartBrowserMui.GetString("label" + group.Key, group.Key.ToString()), Libraries = group.ToList() })
                .ToList();
        }

        /// <summary>Back in the pane, the opened library shows the family files added or removed meanwhile.</summary>
        public void SmartBrowserMainView_MouseEnter(object sender, MouseEventArgs e) => FamiliesListVM.Reload();

        /// <summary>The favourite button shows once a group with libraries is chosen.</summary>
        public void FavoriteButtonVisibilityChecker() =>
            IsFavoriteButtonVisible = BucketSelector.SelectedBucket?.Libraries.Count > 0;

        /// <summary>Switching the list shown starts it unsearched; the back button comes here too.</summary>
        public void ShowBucketsListView()
        {
            IsFamilyListVisible = false;
            SearchPhrase = null;
        }

        public void ShowFamiliesListView()
        {
            IsFamilyListVisible = true;
            SearchPhrase = null;
        }

        /// <summary>Lists the libraries of the chosen group.</summary>
        public void RefreshBucketList(bool reload) =>
            BucketListVM.Load(BucketSelector.SelectedBucket?.Libraries, SearchPhrase);
    }
}
