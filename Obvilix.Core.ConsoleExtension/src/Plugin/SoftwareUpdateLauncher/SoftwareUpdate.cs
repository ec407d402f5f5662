/*
 * Carries one update's CI_ID and display name for the launcher window.
 */
namespace Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateLauncher
{
	public class SoftwareUpdate
	{
		public string CI_ID { get; set; }
		public string LocalizedDisplayName { get; set; }
	}
}
