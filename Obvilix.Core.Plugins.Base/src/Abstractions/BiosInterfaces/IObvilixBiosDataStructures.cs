/*
 * Declares an empty internal class that has no members and holds no state.
 */
namespace Obvilix.Core.Plugins.Base.Abstractions.BiosInterfaces;
internal class IObvilixBiosDataStructures
{
}
