/*
 * VoiceXML block model holding an assign followed by a submit; the AudioGroup constructor creates
 * both as empty values.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class VXMLBlock
    {
        
        [XmlElement(ElementName="assign", Order = 1)]
        public VXMLAssign Assign { get; set; }

        [XmlElement(ElementName = "submit", Order = 2)]
        public VXMLSubmit Submit { get; set; }

        public VXMLBlock()
        { 
        }

        public VXMLBlock(AudioGroup prompt)
        {
            Assign = new VXMLAssign();
            Submit = new VXMLSubmit();
        }


    }
}
