/*
 * Settings for one audio item, mapped for XmlSerializer with its type and language read as XML
 * attributes.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public struct AudioItemConfigData
    {
        [XmlAttribute("type")]
        public AudioType audioType;

        [XmlAttribute("language")]
        public LanguageType itemlanguage;

        /// <summary>
        /// This field has no attribute mapping, so XmlSerializer treats it as a child element.
        /// </summary>
        public string audioInfo;
    }
}
