using System.Collections.Generic;
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    /*
    <form id="menu">
				      <field>
					  <!-- 这里填写IVR菜单的TTS或者录音文件定义 -->
					  <prompt>
						<audio src="/wav/ivr/en/_menu.wav">
						  主菜单 - 请输入菜单代码
						</audio>
					  </prompt>
				          <!--通过按键，DTMF输入0,1,2,3-->
				          <grammar src="menu.grxml" type="application/srgs+xml"/>
				          <noinput>
						<prompt><audio src="/wav/ivr/en/pub/menu.wav"></audio></prompt>
					  </noinput>
				          <nomatch>
						<prompt><audio src="/wav/ivr/en/menu/invalid.wav"></audio></prompt>
					  </nomatch>
					  <filled>
						<submit next="/cgi-bin/ivp/queuestat.pl" method="get" 
        					    namelist="menu"/>
					  </filled>
			  </field>
		  </form>
    */
    public class VXMLForm
    {
        /// <summary>
        /// The play-prompt part and the dialog block share the element name "block"; the Order
        /// values place the prompt block first, then vars, the dialog block and the field.
        /// </summary>
        [XmlElement(ElementName = "block", Order = 1)]
        public VXMLPlayPromptForm PlayPromptForm { get; set; }
        [XmlElement(ElementName = "var", Order = 2)]
        public List<VXMLVar> Vars { get; set; }
        [XmlElement(ElementName = "block", Order = 3)]
        public VXMLBlock DialogBlock { get; set; }
        [XmlElement(ElementName = "field", Order = 4)]
        public VXMLDialogForm DialogField { get; set; }

        public VXMLForm()
        {
        }


    }
}
