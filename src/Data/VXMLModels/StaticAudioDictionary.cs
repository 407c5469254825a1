/*
 * Process-wide catalog of recorded audio, keyed by the info strings that AudioItem looks up:
 * TtsDictionary for static prompts and SysDictionary for system audio such as date parts. Each
 * entry gives a file location, an id and optional text per language.
 */
using System;
using System.Collections.Generic;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class StaticAudioDictionary
    {
        public Dictionary<string, StaticAudio> TtsDictionary { get; set; }
        public Dictionary<string, StaticAudio> SysDictionary { get; set; }

        private StaticAudioDictionary()
        {
            TtsDictionary = new Dictionary<string, StaticAudio>();
            SysDictionary = new Dictionary<string, StaticAudio>();
            Console.WriteLine("StaticAudioDictionary Singleton Class Intance");
        }


        private static StaticAudioDictionary instance = null;
        private static object syncLock = new object();
        /// <summary>
        /// The lock guards only creation of the instance; the two dictionaries are not locked when
        /// read or changed.
        /// </summary>
        public static StaticAudioDictionary Instance
        {
            get
            {
                lock (syncLock)   //在方法中请求锁对象
                {
                    if (instance == null)
                    {
                        instance = new StaticAudioDictionary();
                    }
                return instance;

            }
            }
        }
    }
    public class StaticAudio
    {
        public string Id { get; set; }
        public string Location { get; set; }
        public Dictionary<LanguageType, string> dictTTS { get; set; }
        public StaticAudio(string id, string location)
        {
            this.Id = id;
            this.Location = location;
            dictTTS = new Dictionary<LanguageType, string>();
        }
        /// <summary>
        /// Replaces any text already stored for the language, so the last call wins.
        /// </summary>
        public void AddTTS(LanguageType language, string ttsText)
        {
            if (!dictTTS.ContainsKey(language))
                dictTTS.Add(language, ttsText);
            else
            {
                dictTTS.Remove(language);
                dictTTS.Add(language, ttsText);
            }
        }
    }

    /// <summary>
    /// Pairs a language with a piece of text.
    /// </summary>
    public class TTSText
    {
        public LanguageType Language { get; set; }
        public string Text { get; set; }

        public TTSText()
        {

        }
    }
}
