using System;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Application IDs the licence managers pass on to the activation server.
    /// </summary>
    public static class ApplicationGUIDs
    {
        public static readonly Guid ObvilixRCT = new Guid("d6b41696-2af3-4f35-8015-4e65aa7470b5");
        public static readonly Guid ObvilixAgent = new Guid("0272f84f-2e60-4aa2-b1d8-8576e79e6230");
        public static readonly Guid EvviBex = new Guid("ab0ad686-3dc2-4800-be5f-d0d9219a30f4");
    }
}
