/*
 * Tests how Serializer builds the step graph from flow XML. They cover exits read from
 * "name:target" text, the rejection of duplicate names, unknown types and undeclared targets, and
 * writing a step out and reading it back. Each test builds its own flow through ReadFlow, so no
 * graph is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using VXMLCoreLibrary.Data.States;
using VXMLCoreLibrary.Data.Utils;
using Xunit;

// VXMLData and StaticAudioDictionary are process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VXMLCoreLibrary.Tests
{
    public class CallFlowTests
    {
        private static Dictionary<string, AppComponent> ReadFlow(string steps)
        {
            // The given AppComponent elements are wrapped in a <flow> root because the
            // deserializer takes the steps from the root's child elements; the result is keyed by
            // step Name.
            return (Dictionary<string, AppComponent>)Serializer.DeserializeIVRStatesDefinition<AppComponent>(XElement.Parse("<flow>" + steps + "</flow>"));
        }

        [Fact]
        public void FlowDefinitionBuildsTheGraphWithForwardExits()
        {
            Dictionary<string, AppComponent> steps = ReadFlow(
                "<AppComponent Name='Menu' Type='Dialog'><exitstate>default:Help</exitstate><exitstate>2:End</exitstate></AppComponent>"
                + "<AppComponent Name='Help' Type='PlayPrompt' /><AppComponent Name='End' Type='Hangup' />");

            AppComponent menu = steps["Menu"];
            Assert.Equal(ComponentTypeEnum.Dialog, menu.Type);
            // An exit name that was never declared gives null rather than throwing.
            Assert.Same(steps["Help"], menu.getNextState());
            Assert.Same(steps["End"], menu.getNextState("2"));
            Assert.Null(menu.getNextState("9"));
            // Exit names come back space-separated in the order they were declared.
            Assert.Equal("default 2", menu.getExitStateNames());
        }

        [Fact]
        public void MalformedExitsAreSkippedAndUndeclaredTargetsThrow()
        {
            // "nocolon" has no separator and ":A" has an empty name, so both are dropped without
            // error. Only "self" remains, and an exit may point back at its own step.
            AppComponent step = ReadFlow(
                "<AppComponent Name='A' Type='PlayPrompt'><exitstate>nocolon</exitstate><exitstate>:A</exitstate>"
                + "<exitstate>self:A</exitstate></AppComponent>")["A"];

            Assert.Equal("self", step.getExitStateNames());
            Assert.True(step.containExitState("self"));
            // A target that names no declared step throws while the flow is being read, not later
            // when the exit is followed.
            Assert.Throws<KeyNotFoundException>(() => ReadFlow("<AppComponent Name='A' Type='PlayPrompt'><exitstate>lost:Nowhere</exitstate></AppComponent>"));
        }

        [Fact]
        public void DuplicateNamesAndUnknownTypesThrow()
        {
            Assert.Throws<ArgumentException>(() => ReadFlow("<AppComponent Name='A' Type='Dialog' /><AppComponent Name='A' Type='Hangup' />"));
            // A Type value that is not a ComponentTypeEnum name is rejected with the same
            // exception type as a duplicate name.
            Assert.Throws<ArgumentException>(() => ReadFlow("<AppComponent Name='A' Type='Transfer' />"));
        }

        [Fact]
        public void SerializedStepIsReadBack()
        {
            AppComponent action = new AppComponent(ComponentTypeEnum.Action, null, "LookUp");
            action.ClassName = "Host.LookUp";
            action.AddExitState("default", new AppComponent(ComponentTypeEnum.Hangup, null, "End"));

            XElement written = XElement.Parse(Serializer.Serialize(action));

            Assert.Equal("LookUp", (string)written.Attribute("Name"));
            Assert.Equal("Action", (string)written.Attribute("Type"));
            Assert.Equal("Host.LookUp", (string)written.Attribute("ClassName"));
            // Exits are written in the same "name:target" text they are read from, with the target
            // given by its Name.
            Assert.Equal("default:End", (string)written.Element("exitstate"));

            // The End step is added beside the written element because reading fails on a target
            // that is not declared.
            Dictionary<string, AppComponent> steps = ReadFlow(written.ToString() + "<AppComponent Name='End' Type='Hangup' />");
            Assert.Equal("Host.LookUp", steps["LookUp"].ClassName);
            Assert.Same(steps["End"], steps["LookUp"].getNextState());
        }
    }
}
