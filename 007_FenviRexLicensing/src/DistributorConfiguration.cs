/*
 * Root type for reading a configuration document down to its appSettings entries.
 */
using System.Xml.Serialization;

namespace FenviRex.Licensing
{
    [XmlRoot("configuration")]
    public class DistributorConfiguration
    {
        [XmlElement("appSettings")]
        public AppSettings AppSettings { get; set; }
    }
}
