/*
 * Root of a generated VoiceXML document, with version, application and xml:lang attributes,
 * optional property elements and one form. AppComponent creates it with the named constructor and
 * fills the form through SetPlayPromptForm or SetDialogForm; ToVXML then turns the whole tree into
 * text and logs it to the "VxmlResult" logger.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using log4net;
using log4net.Config;
using System.IO;
using System.Xml;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    [XmlRoot(ElementName = "vxml", IsNullable = false)]
    public class VXMLRoot
    {
        [XmlIgnore]
        public string VxmlRootName { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("application")]
        public string Application { get; set; }


        [XmlAttribute("xml:lang")]
        public string IVRAppLanguate { get; set; }

        /*
        <property name = 'playprompt'
		  value = 'bargein'
	    />
         */
        [XmlElement(ElementName = "property", Order = 1)]
        public List<VXMLProperty> Properties { get; set; }
        [XmlElement(ElementName = "form", Order = 2)]
        public VXMLForm VxmlForm { get; set; }

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("VxmlResult");
        /// <summary>
        /// Leaves VxmlForm null, so the form setters need the named constructor, which creates it.
        /// </summary>
        public VXMLRoot()
        {
            Version = "2.0";
            Application = "IVRFrameWorkTest";
            IVRAppLanguate = "en-US";
        }
        /// <summary>
        /// The form name serves both as the application attribute and as VxmlRootName, which is not
        /// serialized.
        /// </summary>
        public VXMLRoot(string vxmlFormName)
        {
            Version = "2.0";
            Application = vxmlFormName;
            IVRAppLanguate = "en-US";

            VxmlRootName = vxmlFormName;
            VxmlForm = new VXMLForm();

        }
        public void SetPlayPromptForm(AudioGroup prompts)
        {
            VXMLPlayPromptForm promptForm = new VXMLPlayPromptForm(prompts);

            VxmlForm.PlayPromptForm = promptForm;
        }
        /// <summary>
        /// Replaces any earlier field; without error2, the noinput handler has no prompt.
        /// </summary>
        public void SetDialogForm(AudioGroup init, AudioGroup error1, AudioGroup error2 = null)
        {
            VxmlForm.DialogField = new VXMLDialogForm();
            VxmlForm.DialogField.Prompt = init;
            VxmlForm.DialogField.NoMatch.Prompt = error1;
            if (error2 != null)
            {
                VxmlForm.DialogField.NoInput.Prompt = error2;
            }

        }
        /// <summary>
        /// Creates the list on first use, so property elements appear only after a call; duplicate
        /// names are kept.
        /// </summary>
        public void AddProperty(string name, string value)
        {
            VXMLProperty property = new VXMLProperty();
            property.name = name;
            property.value = value;
            if(Properties==null)
            {
                Properties = new List<VXMLProperty>();
            }
            Properties.Add(property);
        }
        public String ToVXML()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(VXMLRoot));
            MemoryStream ms = new MemoryStream();
            xmlSerializer.Serialize(ms, this);
            ms.Flush();

            // Decodes only the first Length bytes, because GetBuffer can return spare capacity
            // beyond the written data.
            String vxmlResult = new String(System.Text.Encoding.UTF8.GetChars(ms.GetBuffer(), 0, (int)ms.Length));

            log.Debug(vxmlResult);
            return vxmlResult;
        }

    }
}
