using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    public class EdgeInputParameterTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EdgeInputParametersTemplate { get; set; }
        public DataTemplate PowerShellEdgeInputParametersTemplate { get; set; }
        public DataTemplate BuilderSavedActionInputParametersTemplate { get; set; }
        public DataTemplate WmiNamespacePickerInputParameter { get; set; }
        public DataTemplate WmiClassPickerInputParameter { get; set; }
        public DataTemplate WmiMethodPickerInputParameter { get; set; }
        public DataTemplate RegistryRootPickerInputParameter { get; set; }
        public DataTemplate BuilderActionPickerInputParameter { get; set; }
        public DataTemplate BuilderInputParameter { get; set; }
        public DataTemplate KeyValueListInputParameter { get; set; }
        public DataTemplate RegistryPathPickerInputParameter { get; set; }
        public DataTemplate RegistryValuePickerInputParameter { get; set; }
        public DataTemplate LabManagementProfileIdInputParameter { get; set; }
        public DataTemplate ServicePickerInputParameter { get; set; }
        public DataTemplate FileBrowserInputParameter { get; set; }


        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (!(item is InputParameterBuilder inputParameterBuilder))
                return null;

            if (inputParameterBuilder.Type == typeof(IEnumerable<KeyValuePair<string, object>>))
            {
                return KeyValueListInputParameter;
            }

            if (inputParameterBuilder.Plugin == "BuilderAction" && inputParameterBuilder.Name == "InputParameters")
            {
                return KeyValueListInputParameter;
            }

            if (inputParameterBuilder.Plugin == "PowerShell" && inputParameterBuilder.Name == "Script")
            {
                return PowerShellEdgeInputParametersTemplate;
            }

            if (inputParameterBuilder.Plugin == "WMI" && inputParameterBuilder.Name == "Namespace")
            {
                return WmiNamespacePickerInputParameter;
            }

            if (inputParameterBuilder.Plugin == "WMI" && inputParameterBuilder.Name == "ClassName")
            {
                return WmiClassPickerInputParameter;
            }

            if (inputParameterBuilder.Plugin == "WMI" && inputParameterBuilder.Name == "Method")
            {
                return WmiMethodPickerInputParameter;
            }

            if (inputParameterBuilder.Plugin == "Registry")
            {
                if (inputParameterBuilder.Name == "SubKey")
                {
                    return RegistryPathPickerInputParameter;
                }
                else if (inputParameterBuilder.Name == "ValueName")
                {
                    return RegistryValuePickerInputParameter;
                }
            }

            if (inputParameterBuilder.Plugin == "KioskManager" && inputParameterBuilder.Name == "ProfileName")
            {
                return LabManagementProfileIdInputParameter;
            }

            if (inputParameterBuilder.Plugin == "Services" && inputParameterBuilder.Name == "ServiceName")
            {
                return ServicePickerInputParameter;
            }

            if (inputParameterBuilder.Plugin == "Filesystem")
            {
                if (inputParameterBuilder.Name == "OldPath"
                    || inputParameterBuilder.Name == "NewPath"
                    || inputParameterBuilder.Name == "Path")
                {
                    return FileBrowserInputParameter;
                }
            }

            if (inputParameterBuilder.Plugin == "BuilderAction")
            {
                if (inputParameterBuilder.Name == "ActionGuid")
                {
                    return BuilderActionPickerInputParameter;
                }
            }


            return BuilderInputParameter;
        }
    }
}
