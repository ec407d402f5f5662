namespace Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

/// <summary>
/// The type of a CIM property or parameter. The numbers are those of the MI API's CimType (None is
/// its Unknown); the WMI implementation names some types differently, those names share the value.
/// </summary>
public enum ObvilixCimType
{
    None = 0,
    Boolean = 1,
    UInt8 = 2,
    SInt8 = 3,
    UInt16 = 4,
    SInt16 = 5,
    UInt32 = 6,
    SInt32 = 7,
    UInt64 = 8,
    SInt64 = 9,
    Real32 = 10,
    Real = Real32,
    Real64 = 11,
    Double = Real64,
    Char16 = 12,
    Char = Char16,
    DateTime = 13,
    String = 14,
    Reference = 15,
    Instance = 16,
    Object = Instance,
    BooleanArray = 17,
    UInt8Array = 18,
    SInt8Array = 19,
    UInt16Array = 20,
    SInt16Array = 21,
    UInt32Array = 22,
    SInt32Array = 23,
    UInt64Array = 24,
    SInt64Array = 25,
    Real32Array = 26,
    RealArray = Real32Array,
    Real64Array = 27,
    DoubleArray = Real64Array,
    Char16Array = 28,
    CharArray = Char16Array,
    DateTimeArray = 29,
    StringArray = 30,
    ReferenceArray = 31,
    InstanceArray = 32,
    ObjectArray = InstanceArray
}
