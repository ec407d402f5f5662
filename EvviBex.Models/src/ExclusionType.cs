/*
 * Marks whether an exclusion targets a file or the registry.
 */
namespace EvviBex.Models
{
	public enum ExclusionType
	{
		File,
		Registry
	}
}
