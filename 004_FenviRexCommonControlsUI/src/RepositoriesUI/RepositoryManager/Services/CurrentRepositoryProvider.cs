using System.IO;
using FenviRex.Repository.Configuration;
using FenviRex.Repository.Configuration.Interfaces;
using FenviRex.Repository.Data.Factory.Interfaces;
using FenviRex.Repository.Repositories.Interfaces;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services
{
    /// <summary>Reads and writes the record of the current configuration in the repository's location.</summary>
    public class CurrentRepositoryProvider<T> where T : class, IConfiguration
    {
        private readonly IDirectoryRepository<T> _repository;
        private readonly IFactory<CurrentRepository, string> _recordReader;

        public CurrentRepositoryProvider(IDirectoryRepository<T> repository, IFactory<CurrentRepository, string> recordReader)
        {
            _repository = repository;
            _recordReader = recordReader;
        }

        private string RecordPath => Path.Combine(_repository.Location, CurrentRepository.FileName);

        /// <summary>The stored current configuration; the default when none is stored or its file is gone.</summary>
        public T GetCurrentRepository(IFactory<T> defaultFactory)
        {
            var guid = _recordReader.Construct(RecordPath)?.GUID;
            return (guid is null ? null : _repository.Get(guid)) ?? defaultFactory.Construct();
        }

        public void SetCurrentRepository(T configuration)
        {
            Serializer.SerializeXml(new CurrentRepository { GUID = configuration.GUID, ConfigurationName = configuration.ConfigurationName }, RecordPath);
        }
    }
}
