using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.Repository.Common;
using FenviRex.Repository.Data.Factory.Interfaces;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services
{
    /// <summary>Reads every XML file of the location with the reader. Files that give no T (another type, a broken file) are left out.</summary>
    public class AvailableConfigsProvider<T> : IProviderAsync<List<DeserializedObjectFromFile<T>>> where T : class
    {
        private readonly string _location;
        private readonly IFactory<T, string> _reader;

        public AvailableConfigsProvider(string location, IFactory<T, string> reader, bool skipUnreadable)
        {
            _location = location;
            _reader = reader;
        }

        public Task<List<DeserializedObjectFromFile<T>>> ProvideAsync() => Task.Run(() =>
            Directory.GetFiles(_location, "*.xml")
                .OrderBy(path => path)
                .Select(path => new DeserializedObjectFromFile<T>(path, _reader.Construct(path)))
                .Where(file => file.Object != null)
                .ToList());
    }
}
