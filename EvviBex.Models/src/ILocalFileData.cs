/*
 * Exposes a display name alongside a name for local file entries.
 */
namespace EvviBex.Models
{
	public interface ILocalFileData
	{
		string DisplayName { get; set; }

		string Name { get; set; }
	}
}
