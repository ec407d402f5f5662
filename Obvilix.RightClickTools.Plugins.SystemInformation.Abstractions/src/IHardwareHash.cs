/*
 * Declares the SystemInformation plugin's server-side contract for the GetHardwareHash action. It
 * takes a list of computer names, returns a string-to-string dictionary, and is tagged with
 * LicenseType.Obvilix.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [Plugin("SystemInformation")]
    public interface IHardwareHash : IObvilixServerPluginInterface
    {
        [Action(LicenseType.Obvilix, Name = Actions.GetHardwareHash)]
        Dictionary<string, string> GetHardwareHashes([InputParameter("ComputerNames")] List<string> computerNames);
    }
}
