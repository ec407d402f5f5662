using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using EvviBex.Models;
using Serilog;
using System.Runtime.Serialization;

namespace EvviBex.Node.Base
{
    /// <summary>
    /// Contract for a wizard node that can apply and undo configuration in two parallel sets, one
    /// for the base configuration and one for user configuration; each set has an apply step, a
    /// roll back step and an applied check, all returning a bool.
    /// </summary>
    public interface IConfiguratorController : Obvilix.WPF.Wizard.IWizardNodeController
    {
        bool Apply();
        bool RollBack();
        bool IsApplied();
        bool ApplyUserConfiguration();
        bool RollBackUserConfiguration();
        bool IsUserConfigurationApplied();

        /// <summary>
        /// ModelType, LoadModelData and SaveModelData let a node restore its state from an
        /// IModelData object and export it back to one.
        /// </summary>
        Guid ModelType { get; }
        void LoadModelData(IModelData data);
        IModelData SaveModelData();

        void LoadUI();
    }

    public abstract class ConfiguratorControllerBase : Obvilix.WPF.Wizard.WizardNodeControllerBase, IConfiguratorController
    {
        /// <summary>
        /// Backing field for IsInputComplete; assign through the property so the change
        /// notification is raised.
        /// </summary>
        private bool _isInputComplete;

        public abstract bool Apply();
        public abstract bool ApplyUserConfiguration();
        public abstract bool IsApplied();
        public abstract bool IsUserConfigurationApplied();
        public abstract bool RollBack();
        public abstract bool RollBackUserConfiguration();
        public abstract void LoadModelData(IModelData data);
        public abstract IModelData SaveModelData();
        public abstract void LoadUI();
        public bool IsInputComplete
        {
            get => _isInputComplete;
            set
            {
                _isInputComplete = value;
                // Raises the notification on every assignment, even when the new value equals the
                // old one.
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }
        /// <summary>
        /// Only derived classes can set ModelType.
        /// </summary>
        public Guid ModelType { get; protected set; }
        protected ILogger Logger => Log.Logger;

        /// <summary>
        /// Serializes the configurator controller into XML.
        /// </summary>
        public string Serialize(IEnumerable<Type> knownTypes = null)
        {
            var xml = "";

            using (var ms = new MemoryStream())
            using (var streamReader = new StreamReader(ms))
            {
                // The root contract is the abstract base type, so each concrete derived controller
                // must be passed in knownTypes or DataContractSerializer rejects it.
                DataContractSerializer serializer = null;
                if (knownTypes != null)
                {
                    serializer = new DataContractSerializer(typeof(ConfiguratorControllerBase), knownTypes);
                }
                else
                {
                    serializer = new DataContractSerializer(typeof(ConfiguratorControllerBase));
                }
                serializer.WriteObject(ms, this);
                // Rewinds the stream after writing so the reader starts at the beginning of the
                // XML.
                ms.Position = 0;

                xml = streamReader.ReadToEnd();
            }

            return xml;
        }

        /// <summary>
        /// Deserializes the XML into a configurator controller instance.
        /// </summary>
        public static ConfiguratorControllerBase Deserialize(string xml, IEnumerable<Type> knownTypes = null)
        {
            ConfiguratorControllerBase configuratorController = null;
            // Null or empty XML returns null instead of throwing.
            if (!string.IsNullOrEmpty(xml))
            {
                using (var sr = new StringReader(xml))
                using (var xr = XmlReader.Create(sr))
                {
                    DataContractSerializer serializer = null;
                    if (knownTypes != null)
                    {
                        serializer = new DataContractSerializer(typeof(ConfiguratorControllerBase), knownTypes);
                    }
                    else
                    {
                        serializer = new DataContractSerializer(typeof(ConfiguratorControllerBase));
                    }

                    // Passing false skips checking the root element name against the expected
                    // contract.
                    configuratorController = (ConfiguratorControllerBase)serializer.ReadObject(xr, false);
                }
            }

            return configuratorController;
        }
        /// <summary>
        /// Gets the string representation of the configurator controller.
        /// Removes namespace info and the word "Controller" if it is contained in the type name.
        /// </summary>
        public override string ToString()
        {
            // Keeps only the text after the last dot; with no dot, LastIndexOf returns -1, so the
            // whole string is kept.
            string typeName = base.ToString().Substring(base.ToString().LastIndexOf(".") + 1);
            try
            {
                // Removes every "Controller" occurrence, so "NetworkConfiguratorController"
                // becomes "NetworkConfigurator"; the pattern's empty matches replace nothing.
                typeName = Regex.Replace(typeName, "(Controller)?", "", RegexOptions.RightToLeft);
            }
            catch (Exception)
            {
                //intentionally swallow -- the show must go on...
            }

            return typeName;
        }
    }
}
