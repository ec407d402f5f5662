/*
 * Lists the five registry hive names in full and in abbreviated form, and maps each abbreviation
 * to its full name. The two arrays are in different orders, so equal indexes do not pair a short
 * name with its full name.
 */
using System;

namespace Obvilix.Odyssey.Common;

public static class RegistryExtensions
{
    public static readonly string[] HiveFullNames = new[]
    {
        "HKEY_CLASSES_ROOT",
        "HKEY_CURRENT_USER",
        "HKEY_LOCAL_MACHINE",
        "HKEY_USERS",
        "HKEY_CURRENT_CONFIG"
    };

    public static readonly string[] HiveShortName = new[]
    {
        "HKLM",
        "HKCU",
        "HKCR",
        "HKU",
        "HKCC",
    };

    public static string ConvertShortNameToFullName(string shortName) => shortName switch
    {
        "HKLM" => "HKEY_LOCAL_MACHINE",
        "HKCU" => "HKEY_CURRENT_USER",
        "HKCR" => "HKEY_CLASSES_ROOT",
        "HKU" => "HKEY_USERS",
        "HKCC" => "HKEY_CURRENT_CONFIG",
        _ => throw new ArgumentException("Invalid short hive name.", nameof(shortName))
    };
}
