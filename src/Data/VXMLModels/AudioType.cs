/*
 * Enumerates how an audio item is rendered: static audio, TTS, typed values such as dates or
 * currency, or system audio.
 */
namespace VXMLCoreLibrary.Data.VXMLModels
{
    public enum AudioType
    {
        StaticAudio,
        TTS,
        Number,
        Date,
        Time,
        DateTime,
        Currency,
        SystemAudio,
    }
}
