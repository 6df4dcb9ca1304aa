/*
 * Lets the user pick a cloud workspace, one of its buckets and a local folder, then downloads that
 * bucket into the folder and registers it as a cloud library in the main options view model.
 * Choosing a workspace reloads its buckets. The load button is enabled only once both a bucket and
 * a folder are set. Connecting publishes loading-started and runs the connector on a worker
 * thread; on success it updates the main settings and starts the cloud reader. It then publishes
 * loading-finished and returns to the main options panel, and the two loading events drive the
 * progress display through this class's own subscriptions.
 */
using Ac.Gui.Forms;
using FenviRex.Common.Services.Commands;
using FenviRex.ProgressBar;
using FenviRex.SmartBrowser.Common.Cloud.Models;
using FenviRex.SmartBrowser.Common.Cloud.Utilities;
using FenviRex.SmartBrowser.DAL.XmlLibraryConnector.Cloud;
using FenviRex.SmartBrowser.Models;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using FenviRex.SmartBrowser.UI.Common.Enums;
using FenviRex.SmartBrowser.UI.ViewModels.Events;
using FenviRex.Utilities;
using FenviRex.Wpf.Extensions.Base;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using M = FenviRex.SmartBrowser.Mui.SmartBrowserMui;
using S = FenviRex.SmartBrowser.Common.Constants.GlobalConstants;
using Task = System.Threading.Tasks.Task;

namespace FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    public class LoadExistingCloudLibraryViewModel : ViewModelBase, ISideOptionsViewModel
    {
        #region Fields

        /// <summary>
        /// Shared main options view model. This panel writes the chosen library into it, and reads
        /// its settings and grouped libraries to hide buckets that are already added.
        /// </summary>
        private OptionsMainViewModel _optionsMainVm;
        private bool _isLoadEnabled;
        private bool _isLoading;
        private List<Workspace> _workspaces;
        private Workspace _selectedWorkspace;
        private List<Bucket> _buckets;
        private Bucket _selectedBucket;
        private string _storageDirectory;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Download service that takes a bucket id and an output folder and returns true on
        /// success.
        /// </summary>
        private IServiceCommand<LibraryConnectorArgs, bool> _libraryConnector;

        #endregion Fields

        #region Properties

        public OptionsMainViewModel OptionsMainVm
        {
            get { return _optionsMainVm; }
            set { SetProperty(ref _optionsMainVm, value); }
        }

        public bool IsLoadEnabled
        {
            get { return _isLoadEnabled; }
            set { SetProperty(ref _isLoadEnabled, value); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        public List<Workspace> Workspaces
        {
            get { return _workspaces; }
            set { SetProperty(ref _workspaces, value); }
        }

        public Workspace SelectedWorkspace
        {
            get { return _selectedWorkspace; }
            set
            {
                SetProperty(ref _selectedWorkspace, value);
                // Every assignment reloads Buckets and resets SelectedBucket to the first one,
                // even when the same workspace is assigned again.
                GetBuckets();
            }
        }

        public List<Bucket> Buckets
        {
            get { return _buckets; }
            set { SetProperty(ref _buckets, value); }
        }

        public Bucket SelectedBucket
        {
            get { return _selectedBucket; }
            set { SetProperty(ref _selectedBucket, value); }
        }

        public string StorageDirectory
        {
            get { return _storageDirectory; }
            set { SetProperty(ref _storageDirectory, value); }
        }

        public RelayCommand CloseCommand { get; private set; }

        public RelayCommand BrowseStorageLocationCommand { get; private set; }

        public RelayCommand ConnectToCloudCommand { get; private set; }

        public RelayCommand SetVisibleProgressbarCommand { get; private set; }

        public IServiceCommand<LibraryConnectorArgs, bool> LibraryConnector
        {
            get { return _libraryConnector; }
            set { SetProperty(ref _libraryConnector, value); }
        }

        #endregion Properties

        #region CTor

        public LoadExistingCloudLibraryViewModel(OptionsMainViewModel optionsMainVM,
            IEventAggregator eventAggregator,
            IServiceCommand<LibraryConnectorArgs, bool> libraryConnector)
        {
            OptionsMainVm = optionsMainVM;
            _eventAggregator = eventAggregator;
            LibraryConnector = libraryConnector;
            // OptionsMainVm is already set here, so the bucket filter can exclude libraries listed
            // there. The property-changed handler is attached only afterwards, so these initial
            // selections do not update IsLoadEnabled until a later property change.
            GetWorkspaces();

            Initialize();

            SubscribeEvents();

            IsLoading = false;
        }

        #endregion CTor

        #region Methods

        private void Initialize()
        {
            InitializeCommands();
            InitializeHandlers();
        }

        private void InitializeHandlers()
        {
            // Listens to this view model's own property changes, not the main view model's, so any
            // setter here re-evaluates IsLoadEnabled.
            PropertyChanged += _optionsMainVm_PropertyChanged;
        }

        private void InitializeCommands()
        {
            this.BrowseStorageLocationCommand = new RelayCommand(ExecuteBrowseStorageLocationCommand);
            this.CloseCommand = new RelayCommand(ExecuteCloseCommand);
            this.ConnectToCloudCommand = new RelayCommand(ExecuteConnectToCloud);
            this.SetVisibleProgressbarCommand = new RelayCommand(ExecuteSetVisibleProgressbar);
        }

        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<LibraryLoadingStartedEvent>().Subscribe(LibraryLoadingStarted);
            _eventAggregator.GetEvent<LibraryLoadingFinishedEvent>().Subscribe(LibraryLoadingFinished);
        }

        /// <summary>
        /// Copies the chosen bucket, folder and workspace into the main view model, then adds a
        /// cloud library entry to the settings unless one with the same storage location exists; an
        /// existing entry is left unchanged. For bucket name lib and folder C:\Lib, the extra-files
        /// path is C:\Lib\PNG and the location is SBApiUrl/buckets/lib.
        /// </summary>
        private void SetOptionsMainVmData()
        {
            _optionsMainVm.StorageLibraryNameText = _selectedBucket.name;
            _optionsMainVm.IsCloud = true;
            _optionsMainVm.FamiliesLocationText = _storageDirectory;
            _optionsMainVm.ExtraFilesLocationText = _storageDirectory + "\\PNG";
            _optionsMainVm.SelectedWorkspace = _selectedWorkspace;
            _optionsMainVm.StorageLibraryLocationText = S.SBApiUrl + "/" + "buckets" + "/" + _optionsMainVm.StorageLibraryNameText;
            string storageLibraryLocation = _optionsMainVm.StorageLibraryLocationText;
            LibraryLocation libLocation = _optionsMainVm.Settings.AvailableLibraries.Find(x => x.StorageLocation == storageLibraryLocation);
            if (libLocation == null)
            {
                libLocation = new LibraryLocation(storageLibraryLocation)
                {
                    ExtraFilesLocations = new List<string> { _optionsMainVm.ExtraFilesLocationText },
                    FamiliesLocations = new List<string> { _optionsMainVm.FamiliesLocationText },
                    StorageName = _optionsMainVm.StorageLibraryNameText,
                    NumbOfElements = _optionsMainVm.GetNumberOfElements(ReaderMode.Cloud),
                    Size = _optionsMainVm.GetFileSize(ReaderMode.Cloud),
                    StorageType = LibraryStorageType.Cloud,
                    IsPublic = false,
                    ID = _selectedBucket._id,
                    WorkspaceId = _selectedWorkspace?._id
                };
                _optionsMainVm.Settings.AvailableLibraries.Add(libLocation);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Settings and the reader are updated only when the connector
        /// reports success, and any exception is shown to the user.
        /// </summary>
        private async Task ConnectToCloud(object obj)
        {
            await Task.Run(() =>
            {
                try
                {
                    // Without a connector nothing happens and the task still completes, so the
                    // panel closes anyway.
                    if (_libraryConnector != null)
                    {
                        // A null SelectedBucket throws here and is reported through the catch
                        // below.
                        var libArgs = new LibraryConnectorArgs()
                        {
                            BucketId = _selectedBucket._id,
                            OutputPath = _storageDirectory
                        };
                        if (_libraryConnector.Execute(libArgs, out var extrLibOutput))
                        {
                            // SetOptionsMainVmData and CallReader run on the worker thread, and
                            // only after Execute returns true.
                            SetOptionsMainVmData();
                            _optionsMainVm.CallReader(ReaderMode.Cloud);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Show(ex);
                }
            });

        }

        /// <summary>
        /// Here we load Workspaces which have the current user assigned as a user
        /// </summary>
        public void GetWorkspaces()
        {
            string currentUserId = string.Empty;
            try
            {
                // If the lookup throws, the id stays empty, so the filter below matches only
                // workspaces that list an empty user id.
                currentUserId = UserUtility.GetCurrentUser()?._id;
            }
            catch
            {
                // ignored
            }

            // Keeps the workspaces whose users include the current user and selects the first.
            // Through the SelectedWorkspace setter this also loads its buckets; an empty list
            // selects null and clears the buckets.
            Workspaces = WorkspaceUtility.GetCloudWorkspaces()
                .Where(w => w.users.Select(s => s.user).Contains(currentUserId)).ToList();
            SelectedWorkspace = Workspaces?.FirstOrDefault();
        }

        public void GetBuckets()
        {
            string filterBucketUserId = string.Empty;
            string filterWorkspaceUserId = string.Empty;
            string manageRole = "manage";
            try
            {
                filterWorkspaceUserId = UserUtility.GetCurrentUser()?._id;
            }
            catch
            {
                // ignored
            }

            // Unless the current user holds the manage capability in the selected workspace,
            // filterBucketUserId becomes their id. Then only buckets where they hold manage are
            // shown, so a user with only read in the workspace sees bucket B only if B lists them
            // with manage. A null or empty id applies no bucket filter.
            if (SelectedWorkspace?.users.Where(w => w.user == filterWorkspaceUserId && w.capabilities.Contains(manageRole)).ToList().Any() != true)
            {
                filterBucketUserId = filterWorkspaceUserId;
            }
            // The manage test above tolerates a null workspace through the null-conditional, so
            // this check can come after it; with no workspace the list empties and the selection
            // clears.
            if (_selectedWorkspace == null)
            {
                Buckets = new List<Bucket>();
                SelectedBucket = null;
                return;
            }
            // Drops buckets whose id matches the ID of any library in the grouped locations,
            // buckets without a name and, when filtering, buckets the user cannot manage. The rest
            // are sorted by name and the first is selected.
            Buckets = BucketUtility.GetBucketsByWorkspaceId(_selectedWorkspace._id)
                .Where(w =>
                _optionsMainVm == null ||
                    !_optionsMainVm.GroupedLibraryLocations
                    .SelectMany(s => s.Libraries.Select(s1 => s1.ID).ToList())
                    .Contains(w._id))
                .Where(w => !string.IsNullOrEmpty(w.name))
                .Where(w => string.IsNullOrEmpty(filterBucketUserId) || w.users.Where(w1 => w1.capabilities.Contains(manageRole)).Select(s => s.user).Contains(filterBucketUserId))
                .OrderBy(o => o.name).ToList();
            SelectedBucket = Buckets?.FirstOrDefault();
        }

        private void _optionsMainVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Loading needs both a folder and a bucket, so picking a folder while the bucket list
            // is empty leaves this false.
            IsLoadEnabled = !string.IsNullOrEmpty(_storageDirectory) &&
                _selectedBucket != null;
            IsLoading = _isLoading;
        }

        private void ExecuteBrowseStorageLocationCommand(object obj)
        {
            // The folder is taken only when the dialog returns OK and the path exists; otherwise
            // StorageDirectory keeps its value.
            using var dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (InputOutputUtilities.DirectoryExists(dialog.SelectedPath))
                {
                    StorageDirectory = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Progress is shown before the download and hidden after it. The continuations then close
        /// the panel even when the connector fails, once that failure has been shown inside.
        /// </summary>
        private async void ExecuteConnectToCloud(object obj)
        {
            _eventAggregator.GetEvent<LibraryLoadingStartedEvent>().Publish();
            // As an async void command handler, anything thrown by the publish or close steps ends
            // in the empty catch instead of leaving the method.
            try
            {
                // ConnectToCloud handles its own exceptions, so awaiting it normally completes and
                // both continuations run in order: loading-finished first, then close.
                var task = ConnectToCloud(obj);
                await task;
                await task.ContinueWith(t => _eventAggregator.GetEvent<LibraryLoadingFinishedEvent>().Publish());
                await task.ContinueWith(t => ExecuteCloseCommand(obj));
            }
            catch (Exception)
            {
            }
        }

        private void ExecuteSetVisibleProgressbar(object obj)
        {
            // Only raises IsLoading; the progress window itself is shown by LibraryLoadingStarted.
            IsLoading = true;
        }

        private void LibraryLoadingStarted()
        {
            IsLoading = true;
            // The progress text is the localized label followed by the bucket name, with nothing
            // after the colon when no bucket is selected.
            Progress.Show(M.GetString("labelConnectFromCloud") + " : " + (_selectedBucket?.name ?? string.Empty), true);
        }

        private void LibraryLoadingFinished()
        {
            IsLoading = false;
            // Hides the progress shown by LibraryLoadingStarted.
            Progress.Hide(true);
        }

        private void ExecuteCloseCommand(object obj)
        {
            // Returns the main options panel to Edit state and asks the host to navigate back.
            // Used both by the close button and after every connect attempt.
            _optionsMainVm.State = OptionsMainVMState.Edit;
            _eventAggregator.GetEvent<BackToMainEvent>().Publish();
        }

        #endregion Methods
    }
}
