/*
 * Side panel for loading or removing an existing library. Its load button is enabled while the
 * main options view model holds a library location, load or remove is passed to that view model,
 * and closing puts it back in Edit state and publishes BackToMainEvent.
 */
using FenviRex.SmartBrowser.UI.Common.Enums;
using FenviRex.SmartBrowser.UI.ViewModels.Events;
using FenviRex.Wpf.Extensions.Base;
using Prism.Events;
using System.ComponentModel;

namespace FenviRex.SmartBrowser.UI.ViewModels.OptionsViewModel
{
    public class LoadExistingLibraryViewModel : ViewModelBase, ISideOptionsViewModel
    {
        #region Fields

        private OptionsMainViewModel _optionsMainVm;
        private bool _isLoadEnabled;
        private IEventAggregator _eventAggregator;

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

        public RelayCommand CloseCommand { get; private set; }

        public RelayCommand LoadRemoveCommand { get; private set; }

        #endregion Properties

        #region CTor

        public LoadExistingLibraryViewModel(OptionsMainViewModel optionsMainVM, IEventAggregator eventAggregator)
        {
            _optionsMainVm = optionsMainVM;
            _eventAggregator = eventAggregator;

            CloseCommand = new RelayCommand(ExecuteCloseCommand);
            LoadRemoveCommand = new RelayCommand(ExecuteLoadRemoveCommand);
            // Unlike the cloud panel, this listens to the main view model, so any change there
            // re-evaluates IsLoadEnabled.
            _optionsMainVm.PropertyChanged += _optionsMainVm_PropertyChanged;
        }

        #endregion CTor

        #region Methods

        private void _optionsMainVm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an exact empty string disables loading; a null location counts as set and
            // enables it.
            if (_optionsMainVm.StorageLibraryLocationText != string.Empty)
            {
                IsLoadEnabled = true;
            }
            else
            {
                IsLoadEnabled = false;
            }
        }

        private void ExecuteLoadRemoveCommand(object obj)
        {
            // The choice between loading and removing is made entirely by the main view model.
            _optionsMainVm.LoadRemoveOnBack();
        }

        private void ExecuteCloseCommand(object obj)
        {
            _optionsMainVm.State = OptionsMainVMState.Edit;
            _eventAggregator.GetEvent<BackToMainEvent>().Publish();
        }

        #endregion Methods
    }
}
