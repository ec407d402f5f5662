/*
 * TryGetValue for DirectoryEntry and PropertyCollection, as Obvilix.Core.Plugins.ActiveDirectory's ResultPropertyCollectionExtensions
 * has it for search results, in the same namespace.
 */
using System.DirectoryServices;

namespace Obvilix.Core.Plugins.Base.Extensions
{
	public static class DirectoryEntryExtensions
	{
		public static bool TryGetValue<T>(this PropertyCollection collection, string key, out T result, int index = 0)
		{
			try
			{
				if (collection[key].Count > index)
				{
					result = (T)collection[key][index];
					return true;
				}
			}
			catch { }
			result = default;
			return false;
		}

		public static bool TryGetValue<T>(this DirectoryEntry entry, string key, out T result, int index = 0)
		{
			return entry.Properties.TryGetValue(key, out result, index);
		}
	}
}
