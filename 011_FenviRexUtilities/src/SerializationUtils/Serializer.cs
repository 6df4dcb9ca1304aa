using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace FenviRex.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>Writes the object as XML, creating or overwriting the file.</summary>
        public static void SerializeXml(object obj, string path)
        {
            var serializer = new XmlSerializer(obj.GetType());
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                serializer.Serialize(stream, obj);
        }

        /// <summary>
        /// Reads an object of the type from the XML file. catchExceptions returns null on an error
        /// instead of throwing; useCanDeserializeToCheck returns null when the file's root element
        /// is not the type's.
        /// </summary>
        public static object DeserializeXml(Type type, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var stream = File.OpenRead(path))
                using (var reader = XmlReader.Create(stream))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                        return null;
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
