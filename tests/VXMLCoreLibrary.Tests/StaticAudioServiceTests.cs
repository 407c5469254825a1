/*
 * Tests StaticAudioService on real files written to a fresh temporary folder, which Dispose
 * deletes. Recording ids carry an "svc_" prefix because everything read lands in the process-wide
 * StaticAudioDictionary that other tests also fill.
 */
using System;
using System.IO;
using VXMLCoreLibrary.Data.Services;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.VXMLModels;
using Xunit;

namespace VXMLCoreLibrary.Tests
{
    public class StaticAudioServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;
        private readonly StaticAudioService service = new StaticAudioService();

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private void Read(string fileName, LanguageType language, params string[] lines)
        {
            string path = Path.Combine(folder, fileName);
            File.WriteAllLines(path, lines);
            service.ReadTTSDefinition(path, language);
        }

        [Fact]
        public void LanguageFilesGiveOneRecordingWithBothTexts()
        {
            Read("prompts.en.txt", LanguageType.English, "svc_welcome|prompts/en|Welcome");
            // The id already exists, so the Spanish file's location "prompts/es" is ignored and
            // only its text is added.
            Read("prompts.es.txt", LanguageType.Spanish, "svc_welcome|prompts/es|Bienvenido");

            StaticAudio welcome = service.GetOneAudio("svc_welcome");
            Assert.Equal("prompts/en", welcome.Location);
            Assert.Equal("Bienvenido", welcome.dictTTS[LanguageType.Spanish]);

            AudioGroupConfig ppconfig = new AudioGroupConfig("Welcome");
            ppconfig.AddAudioConfig(AudioType.StaticAudio, "svc_welcome");
            ppconfig.AddAudioConfig(AudioType.StaticAudio, "svc_welcome", LanguageType.Spanish);
            string page = new AppComponent(ComponentTypeEnum.PlayPrompt, "Flow", "Welcome").GenerateForm(ppconfig).ToVXML();

            // Both items use the English location. The Spanish item takes "Bienvenido" and lang
            // es-US, while the other item falls back to English.
            Assert.Contains("<audio src=\"prompts/en/svc_welcome.wav\" lang=\"en-US\">Welcome</audio>", page);
            Assert.Contains("<audio src=\"prompts/en/svc_welcome.wav\" lang=\"es-US\">Bienvenido</audio>", page);
        }

        [Fact]
        public void MalformedLinesAreSkippedAndRereadTextReplaces()
        {
            // "" and "svc_short|prompts" have fewer than three fields and are skipped. "a|b" stays
            // whole as the text because the split stops at three fields.
            Read("first.txt", LanguageType.English, "svc_menu|prompts|Press one", "", "svc_short|prompts", "svc_pipe|prompts|a|b");
            Read("second.txt", LanguageType.English, "svc_menu|other|Press two");

            Assert.Null(service.GetOneAudio("svc_short"));
            Assert.Equal("a|b", service.GetOneAudio("svc_pipe").dictTTS[LanguageType.English]);
            // Reading the same id and language again replaces the text with "Press two", while the
            // location stays "prompts".
            Assert.Equal("Press two", service.GetOneAudio("svc_menu").dictTTS[LanguageType.English]);
            Assert.Equal("prompts", service.GetOneAudio("svc_menu").Location);
        }
    }
}
