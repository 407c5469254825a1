/*
 * Model of a VoiceXML field: a prompt, a grammar, a nomatch handler, a noinput handler and a
 * filled block, written in that order according to their Order values.
 */
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    /*
    <field>
					  <!-- 这里填写IVR菜单的TTS或者录音文件定义 -->
					  <prompt>
						<audio src="_menu.wav">
						  主菜单 - 请输入菜单代码
						</audio>
					  </prompt>
				          <!--通过按键，DTMF输入0,1,2,3-->
				          <grammar src="menu.grxml" type="application/srgs+xml"/>
				          <noinput>
						<prompt><audio src="/pub/menu.wav"></audio></prompt>
					  </noinput>
				          <nomatch>
						<prompt><audio src="/menu/invalid.wav"></audio></prompt>
					  </nomatch>
					  <filled>
						<submit next="/cgi-bin/ivp/queuestat.pl" method="get" 
        					    namelist="menu"/>
					  </filled>
	   </field>
    */
    public class VXMLDialogForm
    {
        [XmlElement(ElementName = "prompt", Order = 1)]
        public AudioGroup Prompt { get; set; }
        [XmlElement(ElementName = "grammar", Order = 2)]
        public VXMLGrammar TheGrammar { get; set; }
        [XmlElement(ElementName = "nomatch", Order = 3)]
        public VXMLCatchEvent NoMatch { get; set; }
        [XmlElement(ElementName = "noinput", Order = 4)]
        public VXMLCatchEvent NoInput { get; set; }
        [XmlElement(ElementName = "filled", Order = 5)]
        public VXMLFilled Filled { get; set; }

        /// <summary>
        /// Creates every child up front, so callers such as VXMLRoot.SetDialogForm can set prompts
        /// on NoMatch and NoInput without null checks, and fixes the event names of both handlers.
        /// </summary>
        public VXMLDialogForm()
        {
            Prompt = new AudioGroup();
            TheGrammar = new VXMLGrammar();
            Filled = new VXMLFilled();
            NoMatch = new VXMLCatchEvent();
            NoMatch.Event = "nomatch";
            NoInput = new VXMLCatchEvent();
            NoInput.Event = "noinput";
        }

    }
}
