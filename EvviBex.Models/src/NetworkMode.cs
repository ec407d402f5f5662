/*
 * Selects between DHCP and static addressing for network settings.
 */
namespace EvviBex.Models
{
	public enum NetworkMode
	{
		Dhcp,
		Static
	}
}
