/*
 * Two kinds of exclusion, file or registry, each with a display name for UI.
 */
using System.ComponentModel.DataAnnotations;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
	public enum ExclusionType
	{
		[Display(Name = "File")]
		File,
		[Display(Name = "Registry")]
		Registry
	}
}
