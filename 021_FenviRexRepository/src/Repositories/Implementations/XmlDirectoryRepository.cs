/*
 * Stores configurations as XML files named by their GUID in one folder. Get reads through the
 * injected reader factory, Save writes with Serializer and Delete removes the file, and all three
 * build the path with PathOf so they agree on the file name.
 */
using System.IO;
using FenviRex.Repository.Configuration.Interfaces;
using FenviRex.Repository.Data.Factory.Interfaces;
using FenviRex.Repository.Repositories.Interfaces;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.Repository.Repositories.Implementations
{
    /// <summary>Keeps each configuration as the XML file GUID.xml in the location.</summary>
    public class XmlDirectoryRepository<T> : IDirectoryRepository<T> where T : class, IConfiguration
    {
        private readonly IFactory<T, string> _reader;

        public XmlDirectoryRepository(string location, IFactory<T, string> reader)
        {
            Location = location;
            _reader = reader;
        }

        public string Location { get; }

        public T Get(string guid) => _reader.Construct(PathOf(guid));

        public void Save(T item) => Serializer.SerializeXml(item, PathOf(item.GUID));

        public void Delete(T item) => File.Delete(PathOf(item.GUID));

        /// <summary>
        /// For example, Location C:\cfg and GUID ab give C:\cfg\ab.xml.
        /// </summary>
        private string PathOf(string? guid) => Path.Combine(Location, guid + ".xml");
    }
}
