/*
 * Models one step of an IVR flow: a named, typed component linked to the steps that follow it
 * through exit-state keys, which can render itself into a VoiceXML document. Serializer builds the
 * graph in two stages, creating every component and then calling AddExitState, and getNextState
 * walks the graph by exit key, with "default" as the default key. GenerateForm chooses a renderer
 * by Type and turns the matching config object into AudioGroups placed in a VXMLRoot.
 * Per-component data is not held on the object but in the shared VXMLData singleton, under a key
 * built from the component's Name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using VXMLCoreLibrary.Data.VXMLModels;
using VXMLCoreLibrary.Data.Utils;

namespace VXMLCoreLibrary.Data.States
{
    public class AppComponent
    {
        [XmlAttribute("FlowName")]
        public string FlowName { get; set; }
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Type")]
        public ComponentTypeEnum Type { get; set; }
        [XmlAttribute("ClassName")]
        public string ClassName { get; set; }

        /// <summary>
        /// Flattens exit states to "exit:TargetName" strings for XML output, the same colon form
        /// that the state-definition loader parses; for example, key "default" pointing to a
        /// component named "Menu" gives "default:Menu". Returns null, so no elements are written,
        /// until an exit state has been added.
        /// </summary>
        [XmlElement(ElementName = "exitstate")]
        public List<string> exitstates_proxy
        {
            get
            {
                if (ExitStates == null) return null;
                List<string> exitstatenames = new List<string>();
                foreach (string key in ExitStates.Keys)
                {
                    // A null target, given to AddExitState, throws here.
                    exitstatenames.Add(key + ":" + ExitStates[key].Name);
                }
                return exitstatenames;
            }
            set
            {
                //stub 
            }
        }


        /// <summary>
        /// Maps an exit key to the next component; it is created on the first AddExitState call, so
        /// it stays null for a step with no exits.
        /// </summary>
        [XmlIgnore]
        private Dictionary<string, AppComponent> ExitStates { get; set; }

        public AppComponent()
        {
        
        }
        
        public AppComponent(ComponentTypeEnum compType, string flowName, string componentName) 
        {
            Type = compType;
            FlowName = flowName;
            Name = componentName;
        }

        /// <summary>
        /// Stores through VXMLData under "session.{Name}.{name}", so components that share a Name
        /// also share these values.
        /// </summary>
        public void addComponentData(String name,Object value)
        {
            VXMLData.Instance.setComponentData(Name, name, value);
        }
        /// <summary>
        /// Throws KeyNotFoundException from VXMLData when the value was never set.
        /// </summary>
        public Object getComponentData(String name)
        {
            return VXMLData.Instance.getComponentData(Name, name);
        }

        /// <summary>
        /// A repeated exit key throws ArgumentException from Dictionary.Add.
        /// </summary>
        public void AddExitState(string exitState, AppComponent appComponent)
        {
            if (ExitStates == null)
                ExitStates = new Dictionary<string, AppComponent>();
            ExitStates.Add(exitState, appComponent);
        }

        /// <summary>
        /// Joins the exit keys with single spaces, so keys "yes" and "no" give "yes no"; returns
        /// null when the dictionary holds no keys.
        /// </summary>
        public string getExitStateNames()
        {
            string names = null;

            foreach (string key in ExitStates.Keys)
            {
                if (names == null)
                    names = key;
                else
                    names += " " + key;
            }

            return names;
        }

        public AppComponent getNextState()
        {
            return getNextState("default");
           
        }

        /// <summary>
        /// Returns null both when the step has no exits and when the key is not among them.
        /// </summary>
        public AppComponent getNextState(string inputKey)
        {
            AppComponent appComponent = null;
            if (ExitStates != null)
            {
                ExitStates.TryGetValue(inputKey, out appComponent);
            }
            return appComponent;
        }       

        public Boolean containExitState(string inputKey)
        {
            return ExitStates.ContainsKey(inputKey);
        }


        /// <summary>
        /// PlayPrompt expects an AudioGroupConfig and Dialog expects a DMConfig; a mismatched
        /// object throws InvalidCastException, and any other Type returns null.
        /// </summary>
        public VXMLRoot GenerateForm(object configObj, VXMLData data = null)
        {
            VXMLRoot vxmlRoot = null;
            switch (Type)
            {
                case ComponentTypeEnum.PlayPrompt:
                    vxmlRoot = GeneratePlayPromptForm(configObj, data);
                    break;
                case ComponentTypeEnum.Dialog:
                    vxmlRoot = GenerateDialogForm(configObj, data);
                    break;
            }
            return vxmlRoot;
        }

        private VXMLRoot GeneratePlayPromptForm(object configObj, VXMLData data)
        {
            AudioGroupConfig ppconfig = (AudioGroupConfig)configObj;

            AudioGroup audiogroup = new AudioGroup(Name, LanguageType.English);
            audiogroup.GetAudioItems(ppconfig, data);

            VXMLRoot vxmlRoot = new VXMLRoot(Name);
            vxmlRoot.SetPlayPromptForm(audiogroup);

            return vxmlRoot;
        }
        /// <summary>
        /// The DMConfig must hold Init and Error01 groups, because GetAudioItems reads the item
        /// list of each config it receives; the Error01 prompt goes to nomatch, and noinput is left
        /// without a prompt.
        /// </summary>
        private VXMLRoot GenerateDialogForm(object configObj, VXMLData data)
        {
            DMConfig dmconfig = (DMConfig)configObj;
            
            AudioGroupConfig firstconfig = dmconfig.GetAudioGroupConfig(AudioGroupTypeEnum.Init);
            AudioGroup init = new AudioGroup(Name + "_init", LanguageType.English);
            init.GetAudioItems(firstconfig, data);

            AudioGroupConfig error1config = dmconfig.GetAudioGroupConfig(AudioGroupTypeEnum.Error01);
            AudioGroup error1 = new AudioGroup(Name + "_error1", LanguageType.English);
            error1.GetAudioItems(error1config, data);

            VXMLRoot vxmlRoot = new VXMLRoot(Name);
            vxmlRoot.SetDialogForm(init, error1, null);
            
            vxmlRoot.VxmlForm.DialogField.TheGrammar = new VXMLGrammar();

            return vxmlRoot;
        }
        

    }
}
