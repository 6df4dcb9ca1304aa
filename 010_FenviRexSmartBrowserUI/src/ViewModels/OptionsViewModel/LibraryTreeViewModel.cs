/*
 * Builds a selectable tree of known libraries with a Local branch and a Cloud branch. The Local
 * branch holds the settings' non-cloud libraries plus any company repository libraries not already
 * present. The Cloud branch holds cloud libraries, and each branch appears only when it has
 * entries. After each build, the active library is marked selected, or the first entry is selected
 * and activated if none is active. SetActiveLibraryLocation copies the chosen library's name and
 * paths into the shared OptionsMainViewModel, makes it active, reloads its information, and copies
 * the resulting sync status back onto the library.
 */
using FenviRex.SmartBrowser.DAL.LibraryReaders.Cloud;
using FenviRex.SmartBrowser.Mui;
using FenviRex.SmartBrowser.Models.BrowserSettings;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    public class LibraryTreeViewModel : INavigationViewModel
    {
        private CompanyLibraryRepositoryViewModel _companyVm;
        private OptionsMainViewModel _optionsMainVm;
        public BucketFilter BucketFilter;
        private CloudReader _cloudReader = new CloudReader();

        public OptionsMainViewModel OptionsMainVm
        {
            get { return _optionsMainVm; }
            set { SetProperty(ref _optionsMainVm, value); }
        }

        private ObservableCollection<StorageLoacationViewModel> _storageLocations;

        /// <summary>
        /// companyVm is optional; when null, the Local branch contains only the settings' non-cloud
        /// libraries.
        /// </summary>
        public LibraryTreeViewModel(OptionsMainViewModel optionsMainVM, CompanyLibraryRepositoryViewModel companyVm = null)
        {
            _companyVm = companyVm;
            _optionsMainVm = optionsMainVM;
            // Called with true here; SetActiveLibraryLocation calls it with false only when the
            // already active library is picked again.
            _optionsMainVm.CheckForUpdate(true);
            BucketFilter = new BucketFilter();
            GetStorageLocations();
        }

        public ObservableCollection<StorageLoacationViewModel> StorageLocations
        {
            get { return _storageLocations; }
            set { SetProperty(ref _storageLocations, value); }
        }

        public void GetStorageLocations()
        {
            // The whole tree is rebuilt on every call, and selection is restored afterwards by
            // SetSelectedNode.
            StorageLocations = new ObservableCollection<StorageLoacationViewModel>();

            var localLabs = _optionsMainVm.Settings.AvailableLibraries
                .Where(x => x.StorageType != LibraryStorageType.Cloud).ToList();
            var localStorage = new StorageLoacationViewModel(SmartBrowserMui.GetString("labelLocal", "Local"), localLabs);
            // Receives localLabs before company entries are appended, so duplicates are checked
            // only against the settings' own non-cloud libraries.
            var companyLabs = GetCompanyStorageLocations(localLabs);
            localLabs.AddRange(companyLabs);
            var cloudLabs = _optionsMainVm.Settings.AvailableLibraries
                .Where(x => x.StorageType == LibraryStorageType.Cloud).ToList();
            var cloudStorage = new StorageLoacationViewModel(SmartBrowserMui.GetString("labelCloud", "Cloud"), cloudLabs);

            // localLabs now includes company libraries, so the Local branch appears even when only
            // company libraries exist.
            if (localLabs.Count != 0)
                StorageLocations.Add(localStorage);
            if (cloudLabs.Count != 0)
                StorageLocations.Add(cloudStorage);

            SetSelectedNode();
        }

        private void SetSelectedNode()
        {
            // When a library is already active, every node with a matching ID is only marked
            // selected; SetActiveLibraryLocation is not called again.
            if (_optionsMainVm.ActiveLibraryLocation != null)
            {
                foreach (var storageLocation in StorageLocations)
                    foreach (var libraryLocation in storageLocation.LibraryLocations)
                        if (libraryLocation.ID == _optionsMainVm.ActiveLibraryLocation.ID)
                            libraryLocation.IsSelected = true;
            }
            else if(StorageLocations.Count > 0 && StorageLocations[0].LibraryLocations.Count > 0)
            {
                //سلکت کردن اولین المان به صورت پیشفرض
                StorageLocations[0].LibraryLocations[0].IsSelected = true;
                // StorageLocations[0] is Local if that branch exists, otherwise Cloud; for
                // example, with no local or company libraries and two cloud ones, the first cloud
                // library becomes active.
                SetActiveLibraryLocation(StorageLocations[0].LibraryLocations[0]);
            }
        }

        public void SetActiveLibraryLocation(LibraryLocation selectedLibrary)
        {
            _optionsMainVm.IsCloud = selectedLibrary.StorageType == LibraryStorageType.Cloud;
            _optionsMainVm.StorageLibraryNameText = selectedLibrary.StorageName;
            _optionsMainVm.StorageLibraryLocationText = selectedLibrary.StorageDirectory;
            // FirstOrDefault yields null for an empty list, but the list itself must not be null.
            _optionsMainVm.FamiliesLocationText = selectedLibrary.FamiliesLocations.FirstOrDefault();
            _optionsMainVm.ExtraFilesLocationText = selectedLibrary.ExtraFilesLocations.FirstOrDefault();

            // Checked before ActiveLibraryLocation is replaced, so CheckForUpdate(false) runs only
            // when the same library, by ID, is selected again.
            if (_optionsMainVm?.ActiveLibraryLocation?.ID == selectedLibrary.ID)
                _optionsMainVm.CheckForUpdate(false);

            _optionsMainVm.ActiveLibraryLocation = selectedLibrary;

            _optionsMainVm.GetLibraryInformation(new FenviRex.SmartBrowser.DAL.XmlInformationReaders.XmlInformationProviderArgs(_optionsMainVm.ActiveLibraryLocation.StorageLocation));
            // Copied after GetLibraryInformation returns, so the node shows the parent's status
            // from that call.
            selectedLibrary.LibrarySynchronizationStatus = _optionsMainVm.LibrarySynchronizationStatus;
        }

        private List<LibraryLocation> GetCompanyStorageLocations(List<LibraryLocation> localLabs)
        {
            List<LibraryLocation> companyLabs = new List<LibraryLocation>();
            if (_companyVm != null)
            {
                // Invoked before the company Settings are read, on every tree rebuild.
                _companyVm.ViewLoaded();
                companyLabs = _companyVm.Settings.AvailableLibraries.ToList();
                // Iterates backwards so that RemoveAt does not shift entries not yet visited; an
                // entry is dropped when a local library has the same StorageName and
                // StorageLocation, so a company library matching only by name is kept.
                for (int i = companyLabs.Count - 1; i >= 0; i--)
                {
                    if (localLabs.Any(x =>
                            x.StorageName == companyLabs[i].StorageName &&
                            x.StorageLocation == companyLabs[i].StorageLocation))
                        companyLabs.RemoveAt(i);

                }
            }

            return companyLabs;
        }


    }
}
