using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services.Settings
{
    /// <summary>
    /// Console-side global settings.
    /// </summary>
    public interface ISettingProvider
    {
        Task<bool> IsAnalyticsEnabled();

        Task<bool> UseFqdn();

        Task<bool> UseIP();
    }
}
