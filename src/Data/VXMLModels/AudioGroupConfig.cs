/*
 * Serializable description of one audio group: a name, a language, an optional order, and an
 * ordered list of audio item configs, each a type plus an info string. AudioGroup.GetAudioItems
 * consumes the list, and DMConfig stores several of these under enum names.
 */
using log4net;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    [XmlRoot("ppconfig")]
    public class AudioGroupConfig
    {
        [XmlAttribute("name")]
        public string AudioGroupName { get; set; }
        [XmlAttribute("language")]
        public LanguageType AudioGroupLanguage { get; set; }
        [XmlIgnore]
        public int? AudioGroupOrder { get; set; }
        /// <summary>
        /// Carries the nullable order through XML: a null order omits the attribute, an empty or
        /// missing attribute leaves the order null, and a non-numeric value throws FormatException.
        /// </summary>
        [XmlAttribute("order")]
        public String AudioGroupOrder_proxy
        {
            get
            {
                if (!AudioGroupOrder.HasValue) return null;
                return AudioGroupOrder.ToString();
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    AudioGroupOrder = int.Parse(value);
                }
            }
        }
        
        [XmlElement("audioitem")]
        public List<AudioItemConfigData> AudioItemConfigList { get; set; }

        /// <summary>
        /// Defaults to the name "default", English, and an empty item list.
        /// </summary>
        public AudioGroupConfig()
        {
            SetAudioGroup("default", LanguageType.English);
        }
        public AudioGroupConfig(string name)
        {
            SetAudioGroup(name, LanguageType.English);
        }
        public AudioGroupConfig(string name, int order)
        {
            SetAudioGroup(name, LanguageType.English);
            AudioGroupOrder = order;
        }

        private void SetAudioGroup(string name, LanguageType language)
        {
            AudioGroupName = name;
            AudioGroupLanguage = language;
            AudioItemConfigList = new List<AudioItemConfigData>();
        }
        public void ClearAudioItemConfigList()
        {
            AudioItemConfigList.Clear();
        }
        /// <summary>
        /// Items added this way take the group's language at the time of the call; a later change
        /// to the group's language does not affect them.
        /// </summary>
        public void AddAudioConfig(AudioType audioType, string audioInfo)
        {
            AddAudioConfig(audioType, audioInfo, AudioGroupLanguage);
        }

        public void AddAudioConfig(AudioType audioType, string audioInfo, LanguageType itemlanguage)
        {
            AudioItemConfigData audioConfig = new AudioItemConfigData();
            audioConfig.audioType = audioType;
            audioConfig.audioInfo = audioInfo;
            audioConfig.itemlanguage = itemlanguage;

            AudioItemConfigList.Add(audioConfig);
        }
    }
}
