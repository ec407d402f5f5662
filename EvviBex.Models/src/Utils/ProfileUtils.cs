/*
 * Converts a profile saved by the older product by plain text replacement over the whole
 * serialized string, without parsing it; a false result with null output comes only from a thrown
 * exception.
 */
using System.Text;

namespace EvviBex.Models.Utils
{
	public static class ProfileUtils
	{
		public static bool TryConvertV4KioskProfile(string v4SerializedProfile, out string convertedProfile)
		{
			try
			{
				// A null input gives an empty builder, so the method returns true with an empty
				// string.
				StringBuilder sb = new StringBuilder(v4SerializedProfile);

				//Replace Namespacse and usage
				sb.Replace("RalmeNia.Configurator.Models.Data", "EvviBex.Models");
				// Matches this literal anywhere in the text, not only as an attribute.
				sb.Replace("i:nil=\"true\"", string.Empty);

				// Convert encryption pass phrase
				sb.Replace("OLD_PASSPHRASE_PLACEHOLDER", "NEW_PASSPHRASE_PLACEHOLDER");

				convertedProfile = sb.ToString();
				return true;
			}
			catch
			{
				convertedProfile = null;
				return false;
			}
		}
	}
}
