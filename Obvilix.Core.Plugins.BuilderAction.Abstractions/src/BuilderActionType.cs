namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
	/// <summary>
	/// What a <see cref="BuilderAction"/> runs against, which decides the menus it shows in and the inputs it is given.
	/// </summary>
	/// <remarks>
	/// The builder saves the first names, the runner lists and runs by the *Action names: both name one value.
	/// </remarks>
	public enum BuilderActionType
	{
		Generic,
		Device,
		User,
		DeviceWithResourceID,
		UserWithResourceID,
		SavedDeviceCollection,

		GenericAction = Generic,
		DeviceAction = Device,
		UserAction = User,
		DeviceCollectionAction = DeviceWithResourceID,
		UserCollectionAction = UserWithResourceID
	}
}
