/*
 * Represents a prompt as a list of audio elements with a bargein attribute, built from an
 * AudioGroupConfig. GetAudioItems walks the configured items in order: static and TTS items each
 * become one AudioItem, while Date, Time and Currency items go through GetSystemAudios, which can
 * expand a value into system-audio pieces. Date and Time placeholders are filled from VXMLData
 * when a data store is passed in. Id and language are used only in code and are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class AudioGroup
    {
        [XmlIgnore]
        public string Id { get; set; }
        [XmlIgnore]
        public LanguageType GroupLanguage { get; set; }
        [XmlElement("audio")]
        public List<AudioItem> AudioItems { get; set; }
        [XmlAttribute("bargein")]
        public Boolean Bargein { get; set; }

        /// <summary>
        /// Leaves AudioItems null, so GetAudioItems needs a group built with the other constructor.
        /// </summary>
        public AudioGroup()
        {
            Bargein = true;
        }
        public AudioGroup(string id, LanguageType language = LanguageType.English)
        {
            Bargein = true;
            Id = id;
            GroupLanguage = language;
            AudioItems = new List<AudioItem>();
        }
        /// <summary>
        /// Appends to the existing items rather than replacing them; config item types without a
        /// case here, such as SystemAudio, add nothing.
        /// </summary>
        public void GetAudioItems(AudioGroupConfig config, VXMLData data)
        {
            foreach (AudioItemConfigData audioItemConfig in config.AudioItemConfigList)
            {
                string dataValue = "";
                string dataFormat = "";
                switch (audioItemConfig.audioType)
                {
                    case AudioType.StaticAudio:
                        AudioItem audioitem = new AudioItem(audioItemConfig.audioType, audioItemConfig.audioInfo, audioItemConfig.itemlanguage);
                        AudioItems.Add(audioitem);
                        break;

                    case AudioType.Date:
                    case AudioType.Time:
                        // audioInfo has the form "placeholder|format", and the placeholder loses
                        // its first and last characters to form the data key, so "{today}|MMDD"
                        // reads key "today" with format "MMDD". Without a data store, the whole
                        // placeholder, including its wrapping characters, is passed on as the
                        // value.
                        string[] valueProperty = audioItemConfig.audioInfo.Split('|');
                        string dataitem = valueProperty[0].Substring(1, valueProperty[0].Length-2);
                        if (data != null)
                        {
                            // Throws KeyNotFoundException from VXMLData when the key is not set,
                            // and InvalidCastException when the stored value is not a string.
                            dataValue = (string)data.getData(dataitem);
                        }
                        else
                        {
                            dataValue = valueProperty[0];
                        }
                        dataFormat = valueProperty[1];
                        GetSystemAudios(audioItemConfig.audioType, dataValue, dataFormat, audioItemConfig.itemlanguage);
                        break;
                    case AudioType.Currency:
                        // Currency passes the raw audio info with an empty format.
                        GetSystemAudios(audioItemConfig.audioType, audioItemConfig.audioInfo, "", audioItemConfig.itemlanguage);
                        break;
                    case AudioType.TTS:
                        AudioItem audioTTS = new AudioItem(audioItemConfig.audioType, audioItemConfig.audioInfo, audioItemConfig.itemlanguage);
                        AudioItems.Add(audioTTS);
                        break;
                }
            }
        }
        /// <summary>
        /// Only a Date in MMDD format produces items: "0704" becomes the system audios "07" and
        /// "04". Other types and formats add nothing.
        /// </summary>
        private void GetSystemAudios(AudioType audioType, string dataValue, string dataFormat, LanguageType itemlanguage = LanguageType.English)
        {
            List<AudioItem> audiosList = new List<AudioItem>();
            switch (audioType)
            {
                case AudioType.Date:
                    if (dataFormat == "MMDD")
                    {
                        audiosList.Add(new AudioItem(AudioType.SystemAudio, dataValue.Substring(0, 2), itemlanguage));
                        audiosList.Add(new AudioItem(AudioType.SystemAudio, dataValue.Substring(2, 2), itemlanguage));
                    }
                    break;
                case AudioType.Time:
                    break;
                case AudioType.DateTime:
                    break;
                case AudioType.Currency:
                    break;
            }

            foreach(AudioItem item in audiosList)
            {
                AudioItems.Add(item);
            }
        }
    }
}
