/*
 * Wraps one LibraryLocation. IsFavorite reads and writes straight through to it, so the mark is
 * stored on the settings object itself.
 */
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.Wpf.Extensions.Base;

namespace FenviRex.SmartBrowser.UI.ViewModels.Browser.HelperViewModels
{
    /// <summary>One library of the list.</summary>
    public class LibraryRepositoryViewModel : ViewModelBase
    {
        public LibraryRepositoryViewModel(LibraryLocation libLocation)
        {
            LibLocation = libLocation;
        }

        public LibraryLocation LibLocation { get; }

        public bool IsFavorite
        {
            get => LibLocation.IsFavorite;
            set
            {
                LibLocation.IsFavorite = value;
                // No backing field exists, so the notification is raised by hand.
                OnPropertyChanged();
            }
        }
    }
}
