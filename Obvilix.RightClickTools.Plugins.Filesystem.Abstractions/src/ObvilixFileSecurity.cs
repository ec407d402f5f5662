/*
 * Returned by GetSecurity and GetSecurityByName: attribute flags plus raw descriptor bytes.
 */
using System;

namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    public class ObvilixFileSecurity
    {
        public UInt32 Attributes { get; set; }
        public byte[] SecurityDescriptor { get; set; }
    }
}
