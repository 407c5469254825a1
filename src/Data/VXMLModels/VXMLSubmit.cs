/*
 * Submit element with next, method and namelist attributes, used in blocks, catch handlers and
 * filled elements.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public struct VXMLSubmit
    {
        [XmlAttribute("next")]
        public string next { get; set; }
        [XmlAttribute("method")]
        public string method { get; set; }
        [XmlAttribute("namelist")]
        public string namelist { get; set; }
    }
}
