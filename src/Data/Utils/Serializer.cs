/*
 * XML helpers: generic XmlSerializer round trips, plus a loader that turns a flow-definition
 * element into a graph of AppComponent objects. The loader reads the child elements twice, first
 * creating every component keyed by its Name and then wiring the exit states, so a step may name a
 * target that is defined later in the file. The serializing methods differ in the writer they use,
 * and therefore in the encoding their XML declaration names.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Collections.Generic;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.VXMLModels;

namespace VXMLCoreLibrary.Data.Utils
{
    public class Serializer
    {
        public static T Deserialize<T>(string input) where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        /// <summary>
        /// Returns a Dictionary&lt;string, AppComponent&gt; typed as object, so callers must cast
        /// it. Each child needs Name and Type attributes: a missing one throws
        /// NullReferenceException, a Type value that Enum.Parse cannot read throws
        /// ArgumentException, and a repeated Name throws ArgumentException. ClassName is optional.
        /// </summary>
        public static object DeserializeIVRStatesDefinition<T>(XElement configFile) where T : class
        {
            Dictionary<string, AppComponent> componentList = new Dictionary<string, AppComponent>();

            IEnumerable<XElement> fragments = configFile.Elements();

            foreach (XElement fragment in fragments)
            {
                XAttribute nameattr = fragment.Attribute("Name");
                XAttribute typeattr = fragment.Attribute("Type");
                XAttribute classnameattr = fragment.Attribute("ClassName");

                AppComponent component = new AppComponent();
                component.Name = nameattr.Value;
                component.Type = (ComponentTypeEnum)Enum.Parse(typeof(ComponentTypeEnum),typeattr.Value);
                if (classnameattr != null)
                {
                    component.ClassName = classnameattr.Value;
                }
                componentList.Add(component.Name, component);
            }

            // Second pass over the same elements, now that every name resolves.
            foreach (XElement fragment in fragments)
            {
                XAttribute sourceNameattr = fragment.Attribute("Name");

                if (fragment.HasElements)
                {
                    AppComponent sourceState;
                    string sourceStateName = sourceNameattr.Value;
                    componentList.TryGetValue(sourceStateName, out sourceState);

                    foreach (XElement element in fragment.Elements())
                    {
                        // Each child's text has the form "exit:Target" and is split at the first
                        // colon, so "default:Menu" adds exit "default" pointing to Menu; text with
                        // no colon, or text starting with one, is skipped.
                        string str = element.Value;
                        int index = str.IndexOf(":");
                        if (index > 0)
                        {
                            string stateExit = str.Substring(0, index);
                            string destStateName = str.Substring(index + 1);

                            // A target not in the list, such as a misspelled step name, throws
                            // KeyNotFoundException.
                            AppComponent destState = componentList[destStateName];

                            sourceState.AddExitState(stateExit, destState);
                        }
                    }
                }
            }

            return componentList;
        }

        /// <summary>
        /// StringWriterUtf8 makes the declaration read utf-8 instead of StringWriter's UTF-16, and
        /// the empty namespace mapping drops the xsi and xsd declarations.
        /// </summary>
        public static String Serialize<T>(T ObjectToSerialize)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            //Add an empty namespace and empty value
            ns.Add("", "");

            XmlSerializer serializer = new XmlSerializer(ObjectToSerialize.GetType());
            using (StringWriterUtf8 textWriter = new StringWriterUtf8())
            {
                serializer.Serialize(textWriter, ObjectToSerialize, ns);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// Uses a plain StringWriter, so the declaration names UTF-16; the writer is returned to
        /// the caller, who is responsible for closing it.
        /// </summary>
        private static TextWriter WriterSerialize<T>(T ObjectToSerialize)
        {
            //Create our own namespaces for the output
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            //Add an empty namespace and empty value
            ns.Add("", "");
            XmlSerializer mySerializer = new XmlSerializer(ObjectToSerialize.GetType());
            TextWriter output = new StringWriter();

            mySerializer.Serialize(output, ObjectToSerialize, ns);
            output.Flush();
            return output;
        }
        /// <summary>
        /// Closes the writer only after reading its text, and trims whitespace from both ends of
        /// the result.
        /// </summary>
        public static String StringSerialize<T>(T rootclass)
        {
            TextWriter tw = WriterSerialize<T>(rootclass);
            String ret = tw.ToString();
            tw.Close();
            return ret.Trim();
        }
    }
}
