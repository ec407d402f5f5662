using System;

namespace Obvilix.Core.Plugins.Base
{
    public static class JsonHelper
    {
        private static readonly Type[] _specialNumericTypes = new Type[]
        {
            typeof(ulong), typeof(uint), typeof(ushort), typeof(sbyte),
            typeof(long), typeof(int), typeof(short)
        };
    }
}
