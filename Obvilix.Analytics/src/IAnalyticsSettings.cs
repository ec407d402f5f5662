/*
 * Gate checked before each report; a false result makes the gated clients send nothing.
 */
using System.Threading.Tasks;

namespace Obvilix.Analytics
{
    public interface IAnalyticsSettings
    {
        Task<bool> IsAnalyticsEnabled();
    }
}
