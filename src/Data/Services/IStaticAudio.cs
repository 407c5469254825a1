/*
 * Contract for loading TTS definitions for one language from a file, and for retrieving static
 * audio entries singly by id, all at once, or as a dictionary.
 */
using VXMLCoreLibrary.Data.VXMLModels;
using System.Collections.Generic;

namespace VXMLCoreLibrary.Data.Services
{
    public interface IStaticAudio
    {
        void ReadTTSDefinition(string fileName,LanguageType language);
        IEnumerable<StaticAudio> GetAll();

        StaticAudioDictionary GetAudioDictionary();

        StaticAudio GetOneAudio(string audioId);
    }
}
