/*
 * Declares a single domain-name lookup for the computer.
 */
namespace Obvilix.PrivilegeManager.Agent
{
    public interface INetApi32
    {
        string GetComputerDomainName(bool forceHybridToAAD, bool returnDNSNameForAD);
    }
}
