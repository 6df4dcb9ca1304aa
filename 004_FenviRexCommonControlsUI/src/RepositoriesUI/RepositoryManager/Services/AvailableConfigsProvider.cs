using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenviRex.Common.ValueProviders.Interfaces;
using FenviRex.Repository.Common;
using FenviRex.Repository.Data.Factory.Interfaces;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services
{
    /// <summary>
    /// Reads every XML file of the location with the reader. Files that give no T (another type, a broken file)
    /// are left out; with skipUnreadable false a read error is passed on instead.
    /// </summary>
    public class AvailableConfigsProvider<T> : IProviderAsync<List<DeserializedObjectFromFile<T>>> where T : class
    {
        private readonly string _location;
        private readonly IFactory<T, string> _reader;
        private readonly bool _skipUnreadable;

        public AvailableConfigsProvider(string location, IFactory<T, string> reader, bool skipUnreadable)
        {
            _location = location;
            _reader = reader;
            _skipUnreadable = skipUnreadable;
        }

        public Task<List<DeserializedObjectFromFile<T>>> ProvideAsync() => Task.Run(() =>
            (Directory.Exists(_location) ? Directory.GetFiles(_location, "*.xml") : new string[0])
                .OrderBy(path => path)
                .Select(path => new DeserializedObjectFromFile<T>(path, Read(path)))
                .Where(file => file.Object != null)
                .ToList());

        private T Read(string path)
        {
            try
            {
                return _reader.Construct(path);
            }
            catch when (_skipUnreadable)
            {
                return null;
            }
        }
    }
}
