/*
 * Goto element whose nextitem attribute names the item to visit next.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class VXMLGoTo
    {
        [XmlAttribute("nextitem")]
        public string nextItem { get; set; }

        public VXMLGoTo() { }

       

    }
}
