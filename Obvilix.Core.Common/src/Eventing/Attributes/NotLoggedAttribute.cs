using System;

namespace Obvilix.Core.Common.Eventing.Attributes
{
    /// <summary>
    /// Is used to decorate an event, telling the event publisher not to log the event arguments.
    /// </summary>
    public class NotLoggedAttribute : Attribute
    {
    }
}
