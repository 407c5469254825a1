/*
 * Grammar reference written as an element with src and type attributes; the constructor sets the
 * SRGS XML media type and a fixed default source.
 */
using System;
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class VXMLGrammar
    {
        [XmlAttribute("src")]
        public string Src { get; set; }
        [XmlAttribute("type")]
        public string Type { get; set; }
        public VXMLGrammar()
        {
            Type = "application/srgs+xml";
            Src = "http://www.directions.example.com/grammars/from_to.grxml";
        }
    }
}
