/*
 * Empty marker attribute that declares no members, so only its presence can carry meaning.
 */
using System;

namespace Obvilix.Core.DataStructures
{
    public class ConfigMgrAttribute : Attribute
    {
    }
}
