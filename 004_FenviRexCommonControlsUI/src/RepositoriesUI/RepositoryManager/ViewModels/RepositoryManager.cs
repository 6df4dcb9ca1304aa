using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using FenviRex.Repository.Common;
using FenviRex.Repository.Configuration.Interfaces;
using FenviRex.Repository.Data.Factory.Interfaces;
using FenviRex.Repository.Repositories.Interfaces;
using FenviRex.Wpf.Extensions.Base;
using Prism.Events;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels
{
    /// <summary>Published on the manager's event aggregator when another configuration becomes current.</summary>
    public class CurrentConfigurationChangedEvent<T> : PubSubEvent<T> { }

    /// <summary>
    /// The saved configurations of one folder and the current one, for the configuration bar: choose, add, save, delete.
    /// </summary>
    public class RepositoryManager<T> : ViewModelBase where T : class, IConfiguration
    {
        private readonly CurrentRepositoryProvider<T> _currentProvider;
        private readonly IProviderAsync<List<DeserializedObjectFromFile<T>>> _configsProvider;
        private readonly GenericEmptyConfigsChecker<T> _emptyChecker;
        private readonly IFactory<T> _defaultFactory;
        private readonly IDirectoryRepository<T> _repository;
        private readonly IEventAggregator _eventAggregator;
        private readonly bool _saveDefaultWhenEmpty;
        private T _currentConfiguration;

        public RepositoryManager(string location, CurrentRepositoryProvider<T> currentProvider, IProviderAsync<List<DeserializedObjectFromFile<T>>>? configsProvider,
            GenericEmptyConfigsChecker<T> emptyChecker, IFactory<T> defaultFactory, IDirectoryRepository<T> repository, IFactory<T, string> reader,
            IEventAggregator eventAggregator, bool saveDefaultWhenEmpty)
        {
            _currentProvider = currentProvider;
            _configsProvider = configsProvider ?? new AvailableConfigsProvider<T>(location, reader, true);
            _emptyChecker = emptyChecker;
            _defaultFactory = defaultFactory;
            _repository = repository;
            _eventAggregator = eventAggregator;
            _saveDefaultWhenEmpty = saveDefaultWhenEmpty;
            AddCommand = new RelayCommand(_ => Add());
            SaveCommand = new RelayCommand(_ => _repository.Save(CurrentConfiguration));
            DeleteCommand = new RelayCommand(_ => Delete(), _ => Configurations.Count > 1);
            Configurations.CollectionChanged += (s, e) => DeleteCommand.RaiseCanExecuteChanged();
        }

        public ObservableCollection<T> Configurations { get; } = new ObservableCollection<T>();
        public RelayCommand AddCommand { get; }
        public RelayCommand SaveCommand { get; }
        public RelayCommand DeleteCommand { get; }

        /// <summary>Choosing another configuration stores it as current and announces it.</summary>
        public T CurrentConfiguration
        {
            get => _currentConfiguration;
            set
            {
                if (value is null || !SetProperty(ref _currentConfiguration, value)) return;
                _currentProvider.SetCurrentRepository(value);
                _eventAggregator.GetEvent<CurrentConfigurationChangedEvent<T>>().Publish(value);
            }
        }

        /// <summary>Loads the folder's configurations, saving the default when there is none, and takes the stored current one.</summary>
        public void Initialize()
        {
            var configs = _configsProvider.ProvideAsync().Result;
            if (_emptyChecker.IsEmpty(configs) && _saveDefaultWhenEmpty)
            {
                _repository.Save(_defaultFactory.Construct());
                configs = _configsProvider.ProvideAsync().Result;
            }

            Configurations.Clear();
            foreach (var config in configs.Select(c => c.Object).Where(c => c != null)) Configurations.Add(config);

            var current = _currentProvider.GetCurrentRepository(_defaultFactory);
            _currentConfiguration = Configurations.FirstOrDefault(c => c.GUID == current.GUID) ?? current;
            OnPropertyChanged(nameof(CurrentConfiguration));
        }

        private void Add()
        {
            var config = _defaultFactory.Construct();
            config.GUID = Guid.NewGuid().ToString().ToUpperInvariant();
            config.ConfigurationName = $"Configuration {Configurations.Count + 1}";
            _repository.Save(config);
            Configurations.Add(config);
            CurrentConfiguration = config;
        }

        private void Delete()
        {
            var config = CurrentConfiguration;
            _repository.Delete(config);
            Configurations.Remove(config);
            CurrentConfiguration = Configurations.First();
        }
    }
}
