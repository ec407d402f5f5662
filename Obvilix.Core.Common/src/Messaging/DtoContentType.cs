namespace Obvilix.Core.Common.Messaging;

/// <summary>
/// Content type of the message carried in a <see cref="DtoWrapper"/>. No code in the suite names a
/// value yet, so none is declared.
/// </summary>
public enum DtoContentType
{
}
