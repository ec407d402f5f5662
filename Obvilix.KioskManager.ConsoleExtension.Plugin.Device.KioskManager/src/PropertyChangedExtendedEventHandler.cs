/*
 * Handler signature for that extended event: the sender plus event arguments generic over T.
 */
namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
	public delegate void PropertyChangedExtendedEventHandler<T>(object sender, PropertyChangedExtendedEventArgs<T> e);
}
