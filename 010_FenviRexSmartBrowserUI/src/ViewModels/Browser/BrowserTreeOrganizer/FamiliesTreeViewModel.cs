using System.Collections.Generic;
using System.Linq;
using FenviRex.SmartBrowser.DAL.LibraryReaders;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser.BrowserTreeOrganizer
{
    /// <summary>
    /// The families tree of the opened library, one node per tag holding its families, and the
    /// tagging of the selected families.
    /// </summary>
    public class FamiliesTreeViewModel : ViewModelBase
    {
        private readonly FamilyListViewModel _familyList;
        private FamilyTaggingViewModel _familyTaggingVm;
        private LibraryRepositoryViewModel _taggedLibrary;
        private IReadOnlyList<oFamily> _taggedFamilies;
        private bool _tagsStaysOpen;

        public FamiliesTreeViewModel(FamilyListViewModel familyList)
        {
            _familyList = familyList;
            familyList.SelectedChanged += OnSelectedChanged;
            familyList.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(FamilyListViewModel.Families)) OnPropertyChanged(nameof(Nodes));
            };
        }

        public IEnumerable<KeyValuePair<string, List<oFamily>>> Nodes =>
            _familyList.AllFamilies
                .SelectMany(f => f.Tags, (family, tag) => new { family, tag })
                .GroupBy(x => x.tag)
                .OrderBy(g => g.Key)
                .Select(g => new KeyValuePair<string, List<oFamily>>(g.Key, g.Select(x => x.family).ToList()))
                .ToList();

        public FamilyTaggingViewModel FamilyTaggingVm
        {
            get => _familyTaggingVm;
            private set => SetProperty(ref _familyTaggingVm, value);
        }

        public bool TagsStaysOpen
        {
            get => _tagsStaysOpen;
            private set => SetProperty(ref _tagsStaysOpen, value);
        }

        /// <summary>
        /// Offers every tag of the library, ticked where all the selected families carry it. Edits of
        /// a session whose popup closed by a click outside are saved first.
        /// </summary>
        public void InitTagging()
        {
            if (FamilyTaggingVm?.IsChanged == true) OnTaggingCLose();
            _taggedLibrary = _familyList.LibraryRepositoryVm;
            _taggedFamilies = _familyList.AllFamilies;
            FamilyTaggingVm = new FamilyTaggingViewModel(
                _familyList.AllFamilies.SelectMany(f => f.Tags).Distinct().OrderBy(t => t),
                _familyList.Selected?.ToList() ?? new List<oFamily>());
        }

        /// <summary>
        /// Puts the session's tags on its families and saves the tags of the library they belong to,
        /// even when another library was opened meanwhile.
        /// </summary>
        public void OnTaggingCLose()
        {
            FamilyTaggingVm.Apply();
            // Tags given while no library is open have no families and nowhere to go.
            if (_taggedLibrary != null)
                LocalLibraryReader.SaveTags(_taggedLibrary.LibLocation, _taggedFamilies);
            FamilyTaggingVm = null;
            OnPropertyChanged(nameof(Nodes));
        }

        public void SetTagsStaysOpenValue(bool staysOpen) => TagsStaysOpen = staysOpen;

        /// <summary>An open session follows the selection; edits made for the previous one are saved first.</summary>
        private void OnSelectedChanged()
        {
            if (FamilyTaggingVm != null) InitTagging();
        }
    }
}
