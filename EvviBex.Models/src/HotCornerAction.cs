/*
 * Actions a hot corner can trigger, including four numbered URL slots.
 */
namespace EvviBex.Models
{
	public enum HotCornerAction
	{
		None, Reload, RefreshConfig, Configuration, LoadURL1, LoadURL2, LoadURL3, LoadURL4,
	}
}
