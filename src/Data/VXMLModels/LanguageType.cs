/*
 * Enumerates the supported languages, English and Spanish, used for audio items and TTS loading.
 */
namespace VXMLCoreLibrary.Data.VXMLModels
{
    public enum LanguageType
    {
        English,
        Spanish
    } 
}
