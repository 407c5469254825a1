/*
 * Value type serialized as a VoiceXML assign element with name and expr attributes.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public struct VXMLAssign
    {
        [XmlAttribute("name")]
        public string name { get; set; }
        [XmlAttribute("expr")]
        public string expr { get; set; }
        
    }
}
