/*
 * Declares the licensing configuration page's view model: license status, last check time, a
 * message, credentials held as a username and SecureString, and commands to browse for, retrieve
 * and update a license.
 */
using System.Collections.ObjectModel;
using System.Security;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using System;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Licensing.DataStructures;
using Microsoft.Extensions.Options;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Licensing;

internal interface ILicensingViewModel : IObvilixConfigurationViewModel
{
    Command BrowseForLicense { get; set; }
    DateTimeOffset LastLicenseCheck { get; set; }
    ObservableCollection<LicenseStatusInfo> LicenseStatus { get; set; }
    string Message { get; set; }
    SecureString PasswordSecureString { get; set; }
    Command RetrieveLicense { get; set; }
    Command UpdateLicense { get; set; }
    string Username { get; set; }
}
