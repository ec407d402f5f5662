using System.Net;

namespace Obvilix.Core.ConsoleExtension.Services
{
    public interface IDnsUtility
    {
        IPHostEntry GetDnsResults(string hostName);
    }
}
