/*
 * Configuration for a dialog step, read from "dmconfig" XML: named audio groups found by
 * AudioGroupTypeEnum name, plus string settings looked up by name. AddAudioGroupConfig renames
 * each group to its enum name so that GetAudioGroupConfig can match it by string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using VXMLCoreLibrary.Data.VXMLModels;

namespace VXMLCoreLibrary.Data.States
{
    [XmlRoot("dmconfig")]
    public class DMConfig
    {
        [XmlArray("audiogroups")]
        [XmlArrayItem("audiogroup", typeof(AudioGroupConfig))]
        public List<AudioGroupConfig> AudioGroups { get; set; }

        [XmlArray("settings")]
        [XmlArrayItem("setting", typeof(DMSetting))]
        public List<DMSetting> Settings { get; set; }

        public DMConfig()
        {
            Settings = new List<DMSetting>();
            AudioGroups = new List<AudioGroupConfig>();
        }
        /// <summary>
        /// Overwrites any name the config already had; for example, type Init stores the name
        /// "Init".
        /// </summary>
        public void AddAudioGroupConfig(AudioGroupTypeEnum type, AudioGroupConfig config)
        {
            config.AudioGroupName = type.ToString();

            AudioGroups.Add(config);
        }
        /// <summary>
        /// Linear search; the first group with a matching name wins, and null is returned when none
        /// matches.
        /// </summary>
        public AudioGroupConfig GetAudioGroupConfig(AudioGroupTypeEnum type)
        {
            AudioGroupConfig audioConfig = null;
            foreach (AudioGroupConfig audioConfiginfo in AudioGroups)
            {
                if (audioConfiginfo.AudioGroupName == type.ToString())
                {
                    audioConfig = audioConfiginfo;
                    break;
                }   
            }
            return audioConfig;
        }
        /// <summary>
        /// Uses the same first-match rule as GetAudioGroupConfig and returns null for an absent
        /// key.
        /// </summary>
        public string GetConfigSetting(string key)
        {
            string value = null;

            foreach (DMSetting setting in Settings)
            {
                if (setting.Name == key)
                {
                    value = setting.Value;
                    break;
                }
            }
            return value;
        }
    }
    /// <summary>
    /// Name-value pair written as the name and value attributes of a setting element.
    /// </summary>
    public class DMSetting
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        public DMSetting()
        {
        }

        public DMSetting(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
