/*
 * Holds a Version fixed at construction and returns it unchanged.
 */
using System;

namespace Obvilix.Core.Common
{
    public class VersionProvider(Version version) : IVersionProvider
    {
        public Version Version { get; } = version;
    }
}
