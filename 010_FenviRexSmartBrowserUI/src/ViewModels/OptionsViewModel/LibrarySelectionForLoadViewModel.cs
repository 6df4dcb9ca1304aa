/*
 * Lets the user choose one of three ways to load an existing library: local, cloud through a
 * location path, or cloud browsing. Each command sets a matching set of mode flags on the shared
 * OptionsMainViewModel and makes exactly one of this object's three Connect flags true. It then
 * recolours the three buttons to match and replaces the parent's side panel with a newly built
 * load view model. The constructor runs the local command first, so local is the starting choice,
 * and hides the cloud choices for the Inventory browser type.
 */
using FenviRex.SmartBrowser.Models;
using System.Windows;
using FenviRex.Wpf.Extensions.Base;
using FenviRex.SmartBrowser.DAL.XmlLibraryConnector.Cloud;

namespace FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    public class LibrarySelectionForLoadViewModel : INavigationViewModel
    {
        /// <summary>
        /// Shared parent options state that every command reads and writes; the constructor
        /// dereferences it at once, so it must not be null.
        /// </summary>
        private OptionsMainViewModel _optionsMainVm;
        private bool _connectLocal;
        private bool _connectCloudFromLocal;
        private bool _connectCloudFromCloud;
        /// <summary>
        /// Set once in the constructor, true only when the parent's browser type is Inventory.
        /// </summary>
        private bool _hiddenCloudSelection;

        public OptionsMainViewModel OptionsMainVm
        {
            get { return _optionsMainVm; }
            set { SetProperty(ref _optionsMainVm, value); }
        }

        /// <summary>
        /// Null-safe: false when there is no parent or when the parent's IsLoggedIn is not true.
        /// </summary>
        public bool IsLoggedIn => _optionsMainVm?.IsLoggedIn == true;

        public bool ConnectLocal
        {
            get { return _connectLocal; }
            set { SetProperty(ref _connectLocal, value); }
        }

        public bool ConnectCloudFromLocal
        {
            get { return _connectCloudFromLocal; }
            set { SetProperty(ref _connectCloudFromLocal, value); }
        }

        public bool ConnectCloudFromCloud
        {
            get { return _connectCloudFromCloud; }
            set { SetProperty(ref _connectCloudFromCloud, value); }
        }

        /// <summary>
        /// These starting values match the state after the constructor's local selection: local
        /// highlighted, the other two neutral.
        /// </summary>
        private string _backgroundColorLocal = "#A0C3D1";
        public string BackgroundColorLocal
        {
            get { return _backgroundColorLocal; }
            set { SetProperty(ref _backgroundColorLocal, value); }
        }

        private string _backgroundColorCloudFromLocal = "#F6F6F6";
        public string BackgroundColorCloudFromLocal
        {
            get { return _backgroundColorCloudFromLocal; }
            set { SetProperty(ref _backgroundColorCloudFromLocal, value); }
        }

        private string _backgroundColorCloudFromCloud = "#F6F6F6";
        public string BackgroundColorCloudFromCloud
        {
            get { return _backgroundColorCloudFromCloud; }
            set { SetProperty(ref _backgroundColorCloudFromCloud, value); }
        }

        public bool HiddenCloudSelection
        {
            get { return _hiddenCloudSelection; }
            set { SetProperty(ref _hiddenCloudSelection, value); }
        }

        public RelayCommand ConnectLocalCommand { get; private set; }
        public RelayCommand ConnectCloudFromLocalCommand { get; private set; }
        public RelayCommand ConnectCloudFromCloudCommand { get; private set; }

        public LibrarySelectionForLoadViewModel(OptionsMainViewModel optionsMainVM)
        {
            OptionsMainVm = optionsMainVM;

            ConnectLocalCommand = new RelayCommand(ExecuteConnectLocalCommand);
            ConnectCloudFromLocalCommand = new RelayCommand(ExecuteConnectCloudFromLocalCommand);
            ConnectCloudFromCloudCommand = new RelayCommand(ExecuteConnectCloudFromCloudCommand);
            // Invoked directly with a null argument, which is ignored, to start in local mode; it
            // must follow the assignment of OptionsMainVm because it writes to the parent.
            ExecuteConnectLocalCommand(null);
            // Evaluated after the local command has run, so it does not change the initial local
            // selection.
            HiddenCloudSelection = _optionsMainVm.BrowserType == SmartBrowserType.Inventory;
        }

        /// <summary>
        /// Local mode: only IsLocal is true, library name entry is locked, path selection is shown,
        /// and the side panel becomes a LoadExistingLibraryViewModel.
        /// </summary>
        private void ExecuteConnectLocalCommand(object obj)
        {
            _optionsMainVm.IsLocal = true;
            _optionsMainVm.IsCloud = _optionsMainVm.IsNetwork = false;
            _optionsMainVm.PreventEnterLibraryText = true;
            ConnectLocal = true;
            ConnectCloudFromLocal = ConnectCloudFromCloud = false;
            ButtonColorSetter();
            _optionsMainVm.LocationPathSelectionVisibility = Visibility.Visible;
            _optionsMainVm.SideOptionsVm = new LoadExistingLibraryViewModel(_optionsMainVm, _optionsMainVm.EventAggregator);
        }

        /// <summary>
        /// Differs from local mode only in the flags (IsCloud true, name entry allowed); path
        /// visibility and side panel type are the same.
        /// </summary>
        private void ExecuteConnectCloudFromLocalCommand(object obj)
        {
            _optionsMainVm.IsNetwork = _optionsMainVm.IsLocal = false;
            _optionsMainVm.IsCloud = true;
            _optionsMainVm.PreventEnterLibraryText = false;
            ConnectCloudFromLocal = true;
            ConnectLocal = ConnectCloudFromCloud = false;
            ButtonColorSetter();
            _optionsMainVm.LocationPathSelectionVisibility = Visibility.Visible;
            _optionsMainVm.SideOptionsVm = new LoadExistingLibraryViewModel(_optionsMainVm, _optionsMainVm.EventAggregator);
        }

        /// <summary>
        /// Leaves LocationPathSelectionVisibility untouched, so it keeps the value set by whichever
        /// command ran before.
        /// </summary>
        private void ExecuteConnectCloudFromCloudCommand(object obj)
        {
            _optionsMainVm.IsNetwork = _optionsMainVm.IsLocal = false;
            _optionsMainVm.IsCloud = true;
            _optionsMainVm.PreventEnterLibraryText = false;
            ConnectCloudFromCloud = true;
            ConnectLocal = ConnectCloudFromLocal = false;
            ButtonColorSetter();
            // A new LibraryConnector is created on every invocation and handed to the cloud panel.
            _optionsMainVm.SideOptionsVm = new LoadExistingCloudLibraryViewModel(_optionsMainVm, _optionsMainVm.EventAggregator,
                new LibraryConnector());
        }

        /// <summary>
        /// All three colours are reset first, then only the option whose backing flag is set is
        /// highlighted; callers must assign the Connect flags before calling, and if none is set
        /// all three stay neutral.
        /// </summary>
        private void ButtonColorSetter()
        {
            BackgroundColorLocal = BackgroundColorCloudFromLocal = BackgroundColorCloudFromCloud = "#F6F6F6";

            if (_connectLocal)
            {
                BackgroundColorLocal = "#A0C3D1";
            }
            else if (_connectCloudFromLocal)
            {
                BackgroundColorCloudFromLocal = "#A0C3D1";
            }
            else if (_connectCloudFromCloud)
            {
                BackgroundColorCloudFromCloud = "#A0C3D1";
            }
        }
    }
}
