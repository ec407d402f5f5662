using System;

namespace Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;

// The values are those of the .NET registry and access control enums, which the implementation
// casts these to.

public enum ObvilixRegistryHive
{
    LocalMachine = unchecked((int)0x80000002),
    HKEY_LOCAL_MACHINE = LocalMachine
}

public enum ObvilixRegistryView
{
    Default = 0,
    Registry64 = 0x100
}

public enum ObvilixRegistryValueKind
{
    String = 1,
    DWord = 4
}

[Flags]
public enum ObvilixRegistryValueOptions
{
    None = 0,
    DoNotExpandEnvironmentNames = 1
}

[Flags]
public enum ObvilixRegistryRights
{
    ReadKey = 0x20019
}

public enum ObvilixAccessControlType
{
    Allow = 0
}

[Flags]
public enum ObvilixInheritanceFlags
{
    None = 0
}

[Flags]
public enum ObvilixPropagationFlags
{
    None = 0
}
