using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>A tagging session: the tags offered for the selected families and the edits made.</summary>
    public class FamilyTaggingViewModel : ViewModelBase
    {
        private string _newTag;

        public FamilyTaggingViewModel(IEnumerable<string> tags, List<oFamily> families)
        {
            Families = families;
            Tags = new ObservableCollection<TagViewModel>(tags.Select(t => new TagViewModel(this, t, families.Count > 0 && families.All(f => f.Tags.Contains(t)))));
            AddTagCommand = new RelayCommand(_ => AddTag(NewTag));
        }

        public List<oFamily> Families { get; }
        public ObservableCollection<TagViewModel> Tags { get; }
        public bool IsChanged { get; internal set; }
        public RelayCommand AddTagCommand { get; }

        public string NewTag
        {
            get => _newTag;
            set => SetProperty(ref _newTag, value);
        }

        /// <summary>A new tag is offered ticked.</summary>
        public void AddTag(string name)
        {
            name = name?.Trim();
            if (string.IsNullOrEmpty(name) || Tags.Any(t => t.Name == name)) return;
            Tags.Add(new TagViewModel(this, name, false) { IsChecked = true });
            NewTag = null;
        }

        /// <summary>Each tag ticked or unticked in this session is put on or taken off every family.</summary>
        public void Apply()
        {
            foreach (var tag in Tags.Where(t => t.IsChanged))
                foreach (var family in Families)
                {
                    family.Tags.Remove(tag.Name);
                    if (tag.IsChecked) family.Tags.Add(tag.Name);
                }
        }
    }
}
