/*
 * Maps one XML add element's key and value attributes for deserialization.
 */
using System.Xml.Serialization;

namespace FenviRex.Licensing
{
    public class AddElement
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }
}
