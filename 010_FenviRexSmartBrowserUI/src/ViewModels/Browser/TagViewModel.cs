/*
 * The first real change of IsChecked marks both this tag and its session as changed. This lets
 * Apply touch only toggled tags and tells FamiliesTreeViewModel there is something to save.
 */
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser
{
    /// <summary>One tag of a tagging session.</summary>
    public class TagViewModel : ViewModelBase
    {
        private readonly FamilyTaggingViewModel _session;
        private bool _isChecked;

        public TagViewModel(FamilyTaggingViewModel session, string name, bool isChecked)
        {
            _session = session;
            Name = name;
            // Sets the field directly so the initial tick state does not count as an edit.
            _isChecked = isChecked;
        }

        public string Name { get; }
        public bool IsChanged { get; private set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // Setting the same value returns early and flags nothing. Ticking and then
                // unticking still counts as changed; Apply then writes the current state.
                if (!SetProperty(ref _isChecked, value)) return;
                IsChanged = true;
                _session.IsChanged = true;
            }
        }
    }
}
