/*
 * Keeps the families read from the opened library in _allFamilies, and the search-filtered subset
 * in Families. Setting LibraryRepositoryVm clears the search and the selection, then reads the
 * library through LocalLibraryReader. It then goes through SetFamilies into Filter, which rebuilds
 * Families. Reload re-reads the library but replaces the lists only when the file paths differ.
 * FamiliesTreeViewModel listens to SelectedChanged and to Families changes to refresh tagging and
 * tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.UI;
using FenviRex.CommonControls.UI.ViewLayoutManagement;
using FenviRex.SmartBrowser.DAL.LibraryReaders;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>The families of the opened library; the selected ones are dragged into the model.</summary>
    public class FamilyListViewModel : ViewModelBase
    {
        private List<oFamily> _allFamilies = new List<oFamily>();
        private ObservableCollection<oFamily> _families = new ObservableCollection<oFamily>();
        /// <summary>
        /// Starts null and returns to null when a library is opened; readers must handle null.
        /// </summary>
        private ObservableCollection<oFamily> _selected;
        private LibraryRepositoryViewModel _libraryRepositoryVm;
        private string _searchPhrase;

        public FamilyListViewModel(IDropHandler actionDropHandler, IViewLayoutManager viewLayoutManager)
        {
            ActionDropHandler = actionDropHandler;
            ViewLayoutManager = viewLayoutManager;
        }

        /// <summary>Raised when the list's selection changed, for tagging.</summary>
        public event Action SelectedChanged;

        public IDropHandler ActionDropHandler { get; }
        public IViewLayoutManager ViewLayoutManager { get; }
        public IReadOnlyList<oFamily> AllFamilies => _allFamilies;

        public ObservableCollection<oFamily> Families
        {
            get => _families;
            private set => SetProperty(ref _families, value);
        }

        public ObservableCollection<oFamily> Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        /// <summary>The library whose families are listed; setting it reads them.</summary>
        public LibraryRepositoryViewModel LibraryRepositoryVm
        {
            get => _libraryRepositoryVm;
            set
            {
                _libraryRepositoryVm = value;
                // Clearing the phrase here makes the Filter inside SetFamilies show every family
                // of the new library.
                _searchPhrase = null;
                Selected = null;
                // A null library yields an empty list, so AllFamilies is never null.
                SetFamilies(value == null ? new List<oFamily>() : LocalLibraryReader.ReadFamilies(value.LibLocation));
            }
        }

        /// <summary>
        /// Lets the view report a selection change so FamiliesTreeViewModel can rebuild an open
        /// tagging session.
        /// </summary>
        public void SelectedChangedInTagging() => SelectedChanged?.Invoke();

        public void Filter(string searchPhrase)
        {
            _searchPhrase = searchPhrase;
            // A new collection each time raises the Families notification that
            // FamiliesTreeViewModel turns into a Nodes refresh.
            Families = new ObservableCollection<oFamily>(_allFamilies.Where(f => BucketListViewModel.Matches(f.Name, searchPhrase)));
        }

        /// <summary>Reads the opened library again and lists it anew only when its files changed.</summary>
        public void Reload()
        {
            if (_libraryRepositoryVm == null) return;
            var families = LocalLibraryReader.ReadFamilies(_libraryRepositoryVm.LibLocation);
            // Compares paths in order. With [a,b] read again as [a,b], the existing family objects
            // are kept, along with their edited tags and the selection. [a,b] read as [a,b,c] or
            // [b,a] replaces them.
            if (!families.Select(f => f.FilePath).SequenceEqual(_allFamilies.Select(f => f.FilePath))) SetFamilies(families);
        }

        private void SetFamilies(List<oFamily> families)
        {
            _allFamilies = families;
            // Reapplies the current phrase, which is null right after opening a library.
            Filter(_searchPhrase);
        }
    }
}
