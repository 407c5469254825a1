/*
 * Model of a play-prompt block: the prompt's audio, then an assign, then a submit, ordered by
 * their Order values. VXMLRoot.SetPlayPromptForm builds it through the AudioGroup constructor,
 * which also supplies empty assign and submit values.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    /*
    <block name="end">
	      <assign name="ivr.menucode" expr="'/dnis/00391.wav'"/>
	      <submit next="#menu" namelist="ivr.menucode"/>
    </block>
    <!-- 这里代表正常播放的预约码 -->
    <audio src="/dnis/00391.wav">1234567890001</audio>
    */
    public class VXMLPlayPromptForm
    {
        [XmlElement(ElementName = "prompt", Order = 1)]
        public AudioGroup Prompt { get; set; }

        [XmlElement(ElementName = "assign", Order = 2)]
        public VXMLAssign Assign { get; set; }

        [XmlElement(ElementName = "submit", Order = 3)]
        public VXMLSubmit Submit { get; set; }
        public VXMLPlayPromptForm()
        {
        }

        public VXMLPlayPromptForm(AudioGroup prompt)
        {
            Prompt = prompt;
            Assign = new VXMLAssign();
            Submit = new VXMLSubmit();
        }


    }
}
