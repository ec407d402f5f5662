/*
 * Contract for types that expose a property-change event whose handler and arguments are generic
 * over T.
 */
namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
	public interface INotifyPropertyChangedExtended<T>
	{
		event PropertyChangedExtendedEventHandler<T> PropertyChangedExtended;
	}
}
