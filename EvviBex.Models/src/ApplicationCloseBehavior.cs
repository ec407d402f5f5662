/*
 * Lists what happens when a shell application exits, as IShell.CloseBehavior.
 */
namespace EvviBex.Models
{
	public enum ApplicationCloseBehavior
	{
		DoNothing,
		Relaunch,
		RestartComputer,
		ShutdownComputer
	}
}
