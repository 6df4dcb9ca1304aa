using FenviRex.Repository.Data.Factory.Interfaces;
using FenviRex.Utilities.SerializationUtils;

namespace FenviRex.Repository.Data.Factory.Implemantations
{
    /// <summary>Reads a whole XML file into a T; null when the file is missing, unreadable or holds another type.</summary>
    public class XmlFullReaderFactory<T> : IFactory<T, string> where T : class
    {
        public T Construct(string path) => Serializer.DeserializeXml(typeof(T), path, true, true) as T;
    }

    public class XmlRepositoryFullReaderFactory<T> : XmlFullReaderFactory<T> where T : class { }
}
