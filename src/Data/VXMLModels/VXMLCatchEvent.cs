/*
 * Handler element whose event attribute is set by its owner, with a prompt serialized before a
 * submit.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class VXMLCatchEvent
    {
        [XmlAttribute("event")]
        public string Event { get; set; }

        [XmlElement(ElementName = "prompt", Order = 1)]
        public AudioGroup Prompt { get; set; }

        [XmlElement(ElementName = "submit", Order = 2)]
        public VXMLSubmit Submit { get; set; }





        public VXMLCatchEvent() { }



    }
}
