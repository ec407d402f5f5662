namespace Obvilix.Core.Plugins.PowerShell
{
    using System.Management.Automation.Language;

    public class PowerShellParameter
    {
        public string Name { get; set; }
        public System.Type Type { get; set; }
        public object Value { get; set; }
        public PowerShellParameter(ParameterAst param)
        {
            Name = $"{param.Name}";
            Type = param.StaticType;
            Value = param.DefaultValue;
        }
    }
}
