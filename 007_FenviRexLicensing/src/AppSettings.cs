/*
 * Collects every repeated add child element into one list when deserialized.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenviRex.Licensing
{
    public class AppSettings
    {
        [XmlElement("add")]
        public List<AddElement> Adds { get; set; }
    }
}
