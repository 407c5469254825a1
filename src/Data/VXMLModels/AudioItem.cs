/*
 * One audio element of a prompt, resolved when it is constructed, from its type and info string.
 * Static and system audio use the info as a key into the shared StaticAudioDictionary, taking a
 * wav path as src and the per-language text as the element body; TTS and all other types use the
 * info as spoken text with no src. Type, info and language are excluded from the XML, which
 * carries only src, lang and the text.
 */
using System;
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class AudioItem
    {
        [XmlIgnore]
        public AudioType Type { get; set; }
        [XmlIgnore]
        public string AudioInfo { get; set; }
        [XmlIgnore]
        public LanguageType Language { get; set; }
        [XmlAttribute("src")]
        public string AudioRes { get; set; }
        [XmlAttribute("lang")]
        public string AudioLanguage { get; set; }
        [XmlText]
        public string AudioTTS { get; set; }

        public AudioItem()
        {
        }

        public AudioItem(AudioType audioType, string audioInfo, LanguageType itemlanguage = LanguageType.English)
        {
            Type = audioType;
            AudioInfo = audioInfo;
            Language = itemlanguage;
            // Every language other than English maps to "es-US".
            if (Language==LanguageType.English)
            {
                this.AudioLanguage = "en-US";
            }
            else
            {
                this.AudioLanguage = "es-US";
            }

            StaticAudioDictionary dict = StaticAudioDictionary.Instance;
            // A key that is absent from the dictionary leaves both src and text null.
            if (Type == AudioType.StaticAudio)
            {
                StaticAudio staticAudio = null;
                if (dict.TtsDictionary.TryGetValue(AudioInfo, out staticAudio)) //返回TTS
                {
                    string tts;
                    if (staticAudio.dictTTS.TryGetValue(itemlanguage, out tts))
                    {
                        // Builds "Location/Id.wav"; for example, location "prompts" and id
                        // "welcome" give "prompts/welcome.wav".
                        AudioRes = string.Format("{0}/{1}.wav", staticAudio.Location, staticAudio.Id);
                        AudioTTS = tts;
                    }
                    else
                    {
                        AudioRes = string.Format("{0}/{1}.wav", staticAudio.Location, staticAudio.Id);
                        // With no text for this language, the file still plays with an empty body.
                        AudioTTS = "";
                    }
                }
            }
            else if (Type == AudioType.SystemAudio)
            {
                StaticAudio staticSysAudio = null;
                if (dict.SysDictionary.TryGetValue(AudioInfo, out staticSysAudio))
                {
                    string tts;
                    if (staticSysAudio.dictTTS.TryGetValue(itemlanguage, out tts))
                    {
                        AudioRes = string.Format("{0}/{1}.wav", staticSysAudio.Location, staticSysAudio.Id);
                        AudioTTS = tts;
                    }
                    else
                    {
                        AudioRes = string.Format("{0}/{1}.wav", staticSysAudio.Location, staticSysAudio.Id);
                        AudioTTS = "";
                    }
                }
            }
            else if (Type == AudioType.TTS)
            {
                AudioTTS = AudioInfo;
            }
            else
                AudioTTS = AudioInfo;
        }
    }
}
