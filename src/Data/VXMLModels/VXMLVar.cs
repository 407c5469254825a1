/*
 * Var element that declares a VoiceXML variable by name, with an initial expr.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public struct VXMLVar
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("expr")]
        public string expr { get; set; }
    }
}
