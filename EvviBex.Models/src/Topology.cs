/*
 * Lists the display topology modes a profile can select.
 */
namespace EvviBex.Models
{
	public enum Topology
	{
		Internal,
		Clone,
		Extend,
		External,
		Force
	}
}
