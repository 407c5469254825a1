/*
 * Runs one simulated call. It loads the step graph from flow.xml and fills the shared prompt
 * dictionaries, then starts at the first declared step and prints each generated VoiceXML page.
 * Command-line arguments act as the caller's answers, and Dialog steps use them up in order.
 * Action steps create a host class by name and run it. Any other step type ends the call. Each
 * step reads its settings from an XML file named after it, and LookUpDueDate leaves a session
 * value in VXMLData for later steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VXMLCoreLibrary.Compoments;
using VXMLCoreLibrary.Data.Services;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.Utils;
using VXMLCoreLibrary.Data.VXMLModels;
using VXMLCoreLibrary.States;

namespace VXMLCoreLibrary.Example
{
    /// <summary>
    /// Does the host's part for one call: walks flow.xml from its first step, prints each page and
    /// takes the caller's answers from the command line.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string folder = AppContext.BaseDirectory;
            XElement flow = XElement.Load(Path.Combine(folder, "flow.xml"));
            // The cast relies on the deserializer returning a dictionary keyed by step Name. As
            // CallFlowTests show, duplicate names or an unknown Type throw ArgumentException, and
            // exits to undeclared steps throw KeyNotFoundException, so a bad flow.xml fails here
            // before any page is printed.
            Dictionary<string, AppComponent> steps = (Dictionary<string, AppComponent>)Serializer.DeserializeIVRStatesDefinition<AppComponent>(flow);

            // Fills the shared TtsDictionary that StaticAudio items resolve their ids against.
            new StaticAudioService().ReadTTSDefinition(Path.Combine(folder, "prompts.en.txt"), LanguageType.English);
            // The library has no loader for system audio, so the host puts in the recordings that
            // a date is read with.
            for (int number = 1; number <= 31; number++)
            {
                // Ids are two-digit, "01" to "31", which is the form a Date item looks up:
                // PageTests show "0715" read with MMDD pulling system recordings "07" and "15".
                StaticAudio sysAudio = new StaticAudio(number.ToString("00"), "prompts/sys");
                sysAudio.AddTTS(LanguageType.English, number.ToString());
                StaticAudioDictionary.Instance.SysDictionary[sysAudio.Id] = sysAudio;
            }

            // Answers are used first in, first out, one per Dialog step: args "1 2" answer the
            // first dialog with "1" and the second with "2".
            Queue<string> answers = new Queue<string>(args);
            // The first child element of the flow is the start step, and its Name attribute is the
            // dictionary key.
            AppComponent step = steps[flow.Elements().First().Attribute("Name").Value];
            // The loop stops when getNextState finds no matching exit and returns null, or when
            // the default branch sets null.
            while (step != null)
            {
                Console.WriteLine("--- " + step.Name + " (" + step.Type + ")");
                switch (step.Type)
                {
                    case ComponentTypeEnum.PlayPrompt:
                        AudioGroupConfig ppconfig = Serializer.Deserialize<AudioGroupConfig>(ReadSettings(folder, step));
                        Console.WriteLine(step.GenerateForm(ppconfig, VXMLData.Instance).ToVXML());
                        // With no argument, getNextState follows the "default" exit, as
                        // CallFlowTests show.
                        step = step.getNextState();
                        break;
                    case ComponentTypeEnum.Dialog:
                        DMConfig dmconfig = Serializer.Deserialize<DMConfig>(ReadSettings(folder, step));
                        Console.WriteLine(step.GenerateForm(dmconfig, VXMLData.Instance).ToVXML());
                        // Having no answer left uses return, not break, so the loop is left at
                        // once.
                        if (answers.Count == 0)
                        {
                            Console.WriteLine("No answer left: the call ends.");
                            return;
                        }
                        VXMLPostData post = new VXMLPostData();
                        post.ComponentName = step.Name;
                        post.Interpretation = answers.Dequeue();
                        // The posted name is this same step, and the answer text must name one of
                        // its exits, for example "2" for an exit written "2:End".
                        step = steps[post.ComponentName].getNextState(post.Interpretation);
                        if (step == null)
                        {
                            Console.WriteLine("\"" + post.Interpretation + "\" is no exit of " + post.ComponentName + ": the call ends.");
                        }
                        break;
                    case ComponentTypeEnum.Action:
                        // ClassName must be a name Type.GetType can resolve, such as an
                        // assembly-qualified name or a type in this assembly. The class also needs
                        // a public parameterless constructor, and the cast throws unless it
                        // derives from BusinessComponent.
                        BusinessComponent business = (BusinessComponent)Activator.CreateInstance(Type.GetType(step.ClassName));
                        business.ExecuteBusinessLogic();
                        step = step.getNextState();
                        break;
                    default:
                        // Hangup and every other type not handled above ends up here.
                        Console.WriteLine("The call ends.");
                        step = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Step "Menu" reads Menu.xml from the given folder; a missing file throws and stops the
        /// run.
        /// </summary>
        private static string ReadSettings(string folder, AppComponent step)
        {
            return File.ReadAllText(Path.Combine(folder, step.Name + ".xml"));
        }
    }

    /// <summary>
    /// The Action step LookUpDueDate: where a host would ask its own systems, it stores a fixed due
    /// date for the DueDate step to read.
    /// </summary>
    public class LookUpDueDate : BusinessComponent
    {
        public override void ExecuteBusinessLogic()
        {
            // The four-digit month-day form is what a Date item with format MMDD splits, here into
            // month 07 and day 15.
            VXMLData.Instance.setSessionData("due", "0715");
            // The arguments fill {0} and {1}, giving "LookUpDueDate stored the due date 0715".
            ivrLogger.Info("{0} stored the due date {1}", "LookUpDueDate", "0715");
        }
    }
}
