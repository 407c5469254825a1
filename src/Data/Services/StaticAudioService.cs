using System.Collections.Generic;
using System.IO;
using VXMLCoreLibrary.Data.VXMLModels;

namespace VXMLCoreLibrary.Data.Services
{
    /// <summary>
    /// Reads prompt definitions, one "id|location|text" line each, into the process-wide
    /// StaticAudioDictionary.
    /// </summary>
    public class StaticAudioService : IStaticAudio
    {
        /// <summary>
        /// Lines with fewer than three fields are skipped; an id already known keeps its location
        /// and gets the text for this language.
        /// </summary>
        public void ReadTTSDefinition(string fileName, LanguageType language)
        {
            Dictionary<string, StaticAudio> audios = StaticAudioDictionary.Instance.TtsDictionary;
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split('|', 3);
                if (fields.Length < 3)
                {
                    continue;
                }
                StaticAudio staticAudio;
                if (!audios.TryGetValue(fields[0], out staticAudio))
                {
                    staticAudio = new StaticAudio(fields[0], fields[1]);
                    audios.Add(fields[0], staticAudio);
                }
                staticAudio.AddTTS(language, fields[2]);
            }
        }

        public IEnumerable<StaticAudio> GetAll()
        {
            return StaticAudioDictionary.Instance.TtsDictionary.Values;
        }

        public StaticAudioDictionary GetAudioDictionary()
        {
            return StaticAudioDictionary.Instance;
        }

        /// <summary>
        /// Returns null when the id is unknown.
        /// </summary>
        public StaticAudio GetOneAudio(string audioId)
        {
            StaticAudio staticAudio = null;
            StaticAudioDictionary.Instance.TtsDictionary.TryGetValue(audioId, out staticAudio);
            return staticAudio;
        }
    }
}
