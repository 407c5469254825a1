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
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split('|', 3);
                if (fields.Length < 3)
                {
                    continue;
                }
                StaticAudio staticAudio = GetOneAudio(fields[0]);
                if (staticAudio == null)
                {
                    staticAudio = new StaticAudio(fields[0], fields[1]);
                    StaticAudioDictionary.Instance.TtsDictionary.Add(fields[0], staticAudio);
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
