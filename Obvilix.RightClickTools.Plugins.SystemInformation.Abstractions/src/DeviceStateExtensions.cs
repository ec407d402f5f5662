/*
 * Turns a DeviceState into readable text by reading each member's Description attribute once into
 * a static map and looking values up there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    public static class DeviceStateExtensions
    {
        private static readonly Dictionary<DeviceState, string> Descriptions = CreateDescriptions();

        public static string GetDescription(this DeviceState ds)
        {
            // Example: (DeviceState)22 finds "This device is disabled". Only a number with no enum
            // member misses the map and falls back to Enum.GetName.
            return Descriptions.TryGetValue(ds, out string description) ? description : Enum.GetName(typeof(DeviceState), ds);
        }

        private static Dictionary<DeviceState, string> CreateDescriptions()
        {
            var result = new Dictionary<DeviceState, string>();
            // The public static fields of an enum are exactly its members.
            foreach (var field in typeof(DeviceState).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                var value = (DeviceState)field.GetValue(null);
                var attr = field.GetCustomAttribute<DescriptionAttribute>();
                var description = attr?.Description;
                result[value] = description;
            }
            return result;
        }
    }
}
