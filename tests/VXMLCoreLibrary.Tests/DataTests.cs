/*
 * Tests the config and data classes: first-match lookups in DMConfig, the optional integer order
 * attribute, name-keyed session and step data in VXMLData, XML text without schema namespaces from
 * the serializer helpers, and log formatting in BusinessComponent. Session keys here carry a
 * "data_" prefix, apart from the "page_" keys in PageTests, because every test writes the same
 * process-wide store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Config;
using VXMLCoreLibrary.Compoments;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.Utils;
using VXMLCoreLibrary.Data.VXMLModels;
using Xunit;

namespace VXMLCoreLibrary.Tests
{
    public class DataTests
    {
        [Fact]
        public void DialogSettingsGiveTheFirstMatchOrNull()
        {
            DMConfig dmconfig = Serializer.Deserialize<DMConfig>("<dmconfig><audiogroups><audiogroup name='Init' order='1' />"
                + "<audiogroup name='Init' order='2' /></audiogroups><settings><setting name='timeout' value='5s' />"
                + "<setting name='timeout' value='9s' /></settings></dmconfig>");

            // With two Init groups the lookup returns the first one, order 1, and a group type
            // missing from the file gives null instead of throwing. Settings follow the same rule,
            // so "5s" wins over "9s".
            Assert.Equal(1, dmconfig.GetAudioGroupConfig(AudioGroupTypeEnum.Init).AudioGroupOrder);
            Assert.Null(dmconfig.GetAudioGroupConfig(AudioGroupTypeEnum.Error02));
            Assert.Equal("5s", dmconfig.GetConfigSetting("timeout"));
            Assert.Null(dmconfig.GetConfigSetting("bargein"));

            // The group's own name "custom" plays no part in the lookup, which goes by the type it
            // was added under.
            AudioGroupConfig confirm = new AudioGroupConfig("custom");
            dmconfig.AddAudioGroupConfig(AudioGroupTypeEnum.Confirm, confirm);
            Assert.Same(confirm, dmconfig.GetAudioGroupConfig(AudioGroupTypeEnum.Confirm));
        }

        [Fact]
        public void OrderAttributeIsOptionalAndMustBeAnInteger()
        {
            AudioGroupConfig unordered = Serializer.Deserialize<AudioGroupConfig>("<ppconfig name='a' />");

            // AudioGroupOrder is nullable: a missing attribute reads as null, and null is left out
            // when the config is written.
            Assert.Null(unordered.AudioGroupOrder);
            Assert.DoesNotContain("order", Serializer.Serialize(unordered));
            Assert.Equal(3, Serializer.Deserialize<AudioGroupConfig>("<ppconfig order='3' />").AudioGroupOrder);
            // A non-integer order makes the whole deserialize fail, not only that field.
            Assert.Throws<InvalidOperationException>(() => Serializer.Deserialize<AudioGroupConfig>("<ppconfig order='first' />"));
        }

        [Fact]
        public void SessionAndComponentDataAreKeptByName()
        {
            VXMLData data = VXMLData.Instance;
            data.setSessionData("data_balance", "10");
            // Setting a key a second time replaces its value, so the later "20" is what is read
            // back.
            data.setSessionData("data_balance", "20");
            AppComponent step = new AppComponent(ComponentTypeEnum.Dialog, "Flow", "DataStep");
            step.addComponentData("tries", 2);

            Assert.Equal("20", data.getSessionData("data_balance"));
            Assert.Equal(2, step.getComponentData("tries"));
            // Step data is also reachable through VXMLData under "session.<step name>.<key>". The
            // path uses the step Name "DataStep", not "Flow".
            Assert.Equal(2, data.getData("session.DataStep.tries"));
            // Reading a session key that was never set throws rather than returning null.
            Assert.Throws<KeyNotFoundException>(() => data.getSessionData("data_never_set"));

            // Calls share the store, so sets from many threads at once must all be kept.
            System.Threading.Tasks.Parallel.For(0, 20000, i => data.setSessionData("data_call" + i, i));
            // Each of the 20000 keys must come back holding its own index. A write lost during the
            // parallel sets shows up here as a KeyNotFoundException or a wrong value.
            Assert.All(Enumerable.Range(0, 20000), i => Assert.Equal(i, data.getSessionData("data_call" + i)));
        }

        [Fact]
        public void XmlTextHasNoSchemaNamespaces()
        {
            DMSetting setting = new DMSetting("timeout", "5s");
            string xml = Serializer.Serialize(setting);

            // Serialize writes a UTF-8 XML declaration and leaves out the xsi and xsd namespace
            // declarations.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
            Assert.DoesNotContain("xmlns:xsi", xml);
            Assert.DoesNotContain("xmlns:xsd", xml);
            // StringSerialize and CommonUtil.ObjToXML both put the element on its own line after
            // the declaration.
            Assert.EndsWith("\n<DMSetting name=\"timeout\" value=\"5s\" />", Serializer.StringSerialize(setting));
            Assert.EndsWith("\n<DMSetting name=\"timeout\" value=\"5s\" />", CommonUtil.ObjToXML(setting));
        }

        /// <summary>
        /// A minimal BusinessComponent whose only work is one formatted log call.
        /// </summary>
        private class NoteTaker : BusinessComponent
        {
            public override void ExecuteBusinessLogic()
            {
                ivrLogger.Info("{0} noted {1}", "NoteTaker", "0715");
            }
        }

        [Fact]
        public void BusinessStepLogsFormattedText()
        {
            MemoryAppender appender = new MemoryAppender();
            // Points log4net at an in-memory appender in the repository of the library assembly,
            // where ivrLogger writes, so rendered messages can be read back.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(BusinessComponent).Assembly), appender);

            new NoteTaker().ExecuteBusinessLogic();

            // RenderedMessage is the text after {0} and {1} have been filled in.
            Assert.Contains("NoteTaker noted 0715", appender.GetEvents().Select(e => e.RenderedMessage));
        }
    }
}
