namespace Obvilix.Core.Plugins.PowerShell
{
    using System.Collections.Generic;
    using System.Management.Automation.Language;

    public class PowerShellFunction
    {
        public string Name { get; set; }
        public Dictionary<string, PowerShellParameter> Parameters { get; set; }
        public string Synopsis { get; set; }
        public string Description { get; set; }
        public string ScriptFile { get; set; }

        public PowerShellFunction(FunctionDefinitionAst definition, string fileName)
        {
            if (definition.GetHelpContent() != null)
            {
                Synopsis = definition.GetHelpContent().Synopsis;
                Description = definition.GetHelpContent().Description;
            }
            Name = definition.Name;
            ScriptFile = fileName;
            Parameters = new Dictionary<string, PowerShellParameter>();
            if (definition.Parameters != null)
            {
                foreach (var p in definition.Parameters)
                {                    
                    Parameters.Add($"{p.Name}", new PowerShellParameter(p));
                }
            }
            if (definition.Body.ParamBlock != null)
            {
                if (definition.Body.ParamBlock.Parameters != null)
                {
                    foreach (var p in definition.Body.ParamBlock.Parameters)
                    {
                        Parameters.Add($"{p.Name}", new PowerShellParameter(p));
                    }
                }
            }
        }

        public PowerShellFunction(PowerShellFunction function)
        {
            Parameters = new Dictionary<string, PowerShellParameter>();
            Name = function.Name;
            foreach (var key in function.Parameters.Keys)
            {
                Parameters.Add(key, function.Parameters[key]);
            }
            Synopsis = function.Synopsis;
            Description = function.Description;
            ScriptFile = function.ScriptFile;
        }
    }
}
