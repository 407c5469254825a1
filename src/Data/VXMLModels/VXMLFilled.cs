/*
 * Filled element holding a single submit child.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public struct VXMLFilled
    {
        [XmlElement(ElementName = "submit", Order = 1)]
        public VXMLSubmit Submit { get; set; }
    }
}
