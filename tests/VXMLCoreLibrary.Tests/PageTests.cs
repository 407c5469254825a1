/*
 * Tests the VoiceXML pages that AppComponent.GenerateForm builds. They cover audio for static
 * recordings, plain TTS and dates, the choice of language, added properties, and the child order
 * of a Dialog field. The helpers assemble audioitem XML by hand and register recordings in the
 * shared StaticAudioDictionary under "page_" ids, because that dictionary lives for the whole
 * process.
 */
using System.Linq;
using System.Xml.Linq;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.Utils;
using VXMLCoreLibrary.Data.VXMLModels;
using Xunit;

namespace VXMLCoreLibrary.Tests
{
    public class PageTests
    {
        private static string Item(string type, string info, string language = "English")
        {
            // The type argument names an AudioType such as StaticAudio, TTS or Date, and the
            // language defaults to English.
            return "<audioitem type='" + type + "' language='" + language + "'><audioInfo>" + info + "</audioInfo></audioitem>";
        }

        private static VXMLRoot PlayPromptPage(params string[] items)
        {
            AudioGroupConfig ppconfig = Serializer.Deserialize<AudioGroupConfig>("<ppconfig>" + string.Concat(items) + "</ppconfig>");
            return new AppComponent(ComponentTypeEnum.PlayPrompt, "Flow", "Prompt").GenerateForm(ppconfig, VXMLData.Instance);
        }

        private static StaticAudio AddRecording(string id, LanguageType language, string text)
        {
            StaticAudio recording = new StaticAudio(id, "prompts");
            recording.AddTTS(language, text);
            // Assigning through the indexer replaces any earlier recording with the same id
            // instead of failing on a duplicate.
            StaticAudioDictionary.Instance.TtsDictionary[id] = recording;
            return recording;
        }

        [Fact]
        public void PlayPromptPageCarriesStaticTtsAndDateAudio()
        {
            AddRecording("page_hello", LanguageType.English, "Hello");
            StaticAudioDictionary.Instance.SysDictionary["07"] = new StaticAudio("07", "sys");
            StaticAudioDictionary.Instance.SysDictionary["15"] = new StaticAudio("15", "sys");
            // The Date item reads this value through the {session.page_dob} placeholder, and MMDD
            // splits "0715" into the system recordings "07" and "15".
            VXMLData.Instance.setSessionData("page_dob", "0715");

            string page = PlayPromptPage(Item("StaticAudio", "page_hello"), Item("TTS", "Plain text"), Item("Date", "{session.page_dob}|MMDD")).ToVXML();

            // A static recording renders with src "<location>/<id>.wav", its text as content, and
            // lang en-US for English.
            Assert.Contains("<audio src=\"prompts/page_hello.wav\" lang=\"en-US\">Hello</audio>", page);
            Assert.Contains("<audio lang=\"en-US\">Plain text</audio>", page);
            int month = page.IndexOf("src=\"sys/07.wav\"");
            // The month audio must come before the day audio, and month > 0 also proves the month
            // element is there.
            Assert.True(month > 0 && page.IndexOf("src=\"sys/15.wav\"") > month);
        }

        [Fact]
        public void StaticAudioFollowsTheItemLanguage()
        {
            AddRecording("page_both", LanguageType.English, "Hello").AddTTS(LanguageType.Spanish, "Hola");
            AddRecording("page_english", LanguageType.English, "Only English");

            VXMLRoot root = PlayPromptPage(Item("StaticAudio", "page_missing"), Item("StaticAudio", "page_both", "Spanish"),
                Item("StaticAudio", "page_english", "Spanish"));
            root.AddProperty("bargein", "false");
            string page = root.ToVXML();

            // An unknown id gives an empty audio element that carries only the default language.
            Assert.Contains("<audio lang=\"en-US\" />", page);
            // A Spanish item picks the Spanish text and lang es-US from the same recording.
            Assert.Contains("<audio src=\"prompts/page_both.wav\" lang=\"es-US\">Hola</audio>", page);
            // A recording with no text in the item's language keeps its src and the item's lang
            // but has empty content.
            Assert.Contains("<audio src=\"prompts/page_english.wav\" lang=\"es-US\"></audio>", page);
            Assert.Contains("<property name=\"bargein\" value=\"false\" />", page);
        }

        [Fact]
        public void DialogPageHasPromptGrammarAndCatches()
        {
            DMConfig dmconfig = Serializer.Deserialize<DMConfig>("<dmconfig><audiogroups>"
                + "<audiogroup name='Init'>" + Item("TTS", "Press 1") + "</audiogroup>"
                + "<audiogroup name='Error01'>" + Item("TTS", "Try again") + "</audiogroup>"
                + "</audiogroups></dmconfig>");

            string page = new AppComponent(ComponentTypeEnum.Dialog, "Flow", "Menu").GenerateForm(dmconfig, VXMLData.Instance).ToVXML();

            XElement field = XDocument.Parse(page).Root.Element("form").Element("field");
            // The field's children appear in exactly this order. The Error01 group fills nomatch,
            // while noinput is still written, just without a prompt.
            Assert.Equal(new[] { "prompt", "grammar", "nomatch", "noinput", "filled" }, field.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("Press 1", field.Element("prompt").Value);
            Assert.Equal("Try again", field.Element("nomatch").Element("prompt").Value);
            Assert.Null(field.Element("noinput").Element("prompt"));
            // A Hangup step produces no page: GenerateForm returns null for it.
            Assert.Null(new AppComponent(ComponentTypeEnum.Hangup, "Flow", "End").GenerateForm(dmconfig, VXMLData.Instance));
        }
    }
}
