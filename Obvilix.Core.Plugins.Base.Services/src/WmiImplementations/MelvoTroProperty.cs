/*
 * Wraps one WMI PropertyData and turns its raw value into the form callers work with. DateTime
 * strings become nullable DateTime values (a List<DateTime?> for arrays), embedded objects become
 * MelvoTroInstance wrappers (a list for arrays), and all other types pass through unchanged. The
 * System.Management CimType is mapped to ObvilixCimType at the same time. Callers may replace
 * Value; ToWMIValue then reverses the conversion using the original WMI type, and IsModified
 * compares Value against the value captured at the end of construction.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal class MelvoTroProperty : IObvilixCimProperty
    {

        /// <summary>
        /// Source property data, kept for Name and because ToWMIValue chooses its conversion by
        /// _data.Type and _data.IsArray rather than by CimType.
        /// </summary>
        PropertyData _data;


        private MelvoTroProperty()
        {

        }

        /// <summary>
        /// The value recorded at the end of the constructor, after any conversion, which IsModified
        /// compares against.
        /// </summary>
        private object originalValue;

        /// <summary>
        /// Every branch sets Value and CimType together. An unmatched type reaches a default branch
        /// that sets neither, leaving Value null and CimType at its default.
        /// </summary>
        public MelvoTroProperty(PropertyData data)
        {
            this._data = data;

            if (data.IsArray)
            {
                switch (data.Type)
                {
                    case System.Management.CimType.Boolean:
                        Value = data.Value;
                        CimType = ObvilixCimType.BooleanArray;
                        break;
                    case System.Management.CimType.Char16:
                        Value = data.Value;
                        CimType = ObvilixCimType.CharArray;
                        break;
                    case System.Management.CimType.SInt16:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt16Array;
                        break;
                    case System.Management.CimType.SInt32:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt32Array;
                        break;
                    case System.Management.CimType.Real32:
                        Value = data.Value;
                        CimType = ObvilixCimType.RealArray;
                        break;
                    case System.Management.CimType.Real64:
                        Value = data.Value;
                        CimType = ObvilixCimType.DoubleArray;
                        break;
                    case System.Management.CimType.String:
                        Value = data.Value;
                        CimType = ObvilixCimType.StringArray;
                        break;
                    case System.Management.CimType.SInt8:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt8Array;
                        break;
                    case System.Management.CimType.UInt8:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt8Array;
                        break;
                    case System.Management.CimType.UInt16:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt16Array;
                        break;
                    case System.Management.CimType.UInt32:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt32Array;
                        break;
                    case System.Management.CimType.SInt64:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt64Array;
                        break;
                    case System.Management.CimType.UInt64:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt64Array;
                        break;
                    case System.Management.CimType.Reference:
                        Value = data.Value;
                        CimType = ObvilixCimType.ReferenceArray;
                        break;

                    // None passes the value through unchanged, as the other simple types do.
                    case System.Management.CimType.None:
                        Value = data.Value;
                        CimType = ObvilixCimType.None;
                        break;
                    case System.Management.CimType.DateTime:
                        // Only a string[] is converted; any other value, null included, leaves
                        // Value null while CimType is still set to DateTimeArray.
                        if (data.Value is string[])
                        {
                            List<DateTime?> items = new List<DateTime?>();
                            foreach (string m in (data.Value as string[]))
                            {
                                // Each element is converted on its own, so the list keeps the
                                // array's length and order, with null where a string could not be
                                // parsed.
                                DateTime? d = ConvertWmiDateTime(m); 
                                items.Add(d);
                            }
                            Value = items;
                        }
                        else
                        {
                            Value = null;
                        }
                        CimType = ObvilixCimType.DateTimeArray;
                        break;
                    case System.Management.CimType.Object:
                        // Unlike the DateTime case, a missing or non-array value gives an empty
                        // list rather than null.
                        List<IObvilixCimInstance> instances = new List<IObvilixCimInstance>();
                        if (data.Value is ManagementBaseObject[])
                        {
                            foreach (ManagementBaseObject o in (data.Value as ManagementBaseObject[]))
                            {
                                // Nested instances are always created with clientOnly false,
                                // whatever the parent's setting, and each one recursively wraps
                                // its own properties.
                                instances.Add(new MelvoTroInstance(o, false));
                            }
                        }
                        Value = instances;
                        CimType = ObvilixCimType.InstanceArray;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (data.Type)
                {
                    case System.Management.CimType.Boolean:
                        Value = data.Value;
                        CimType = ObvilixCimType.Boolean;
                        break;
                    case System.Management.CimType.Char16:
                        Value = data.Value;
                        CimType = ObvilixCimType.Char;
                        break;
                    case System.Management.CimType.None:
                        Value = data.Value;
                        CimType = ObvilixCimType.None;
                        break;
                    case System.Management.CimType.DateTime:
                        // A null WMI value becomes null through the null-conditional call, and the
                        // converter returns null for it.
                        Value = ConvertWmiDateTime(data.Value?.ToString());
                        CimType = ObvilixCimType.DateTime;
                        break;
                    case System.Management.CimType.Object:
                        // An embedded object is wrapped so callers see IObvilixCimInstance;
                        // ToWMIValue unwraps it back to the ManagementBaseObject.
                        ManagementBaseObject embedded = data.Value as ManagementBaseObject;
                        Value = embedded != null ? new MelvoTroInstance(embedded, false) : null;
                        CimType = ObvilixCimType.Instance;
                        break;
                    case System.Management.CimType.Real32:
                        Value = data.Value;
                        CimType = ObvilixCimType.Real;
                        break;
                    case System.Management.CimType.Real64:
                        Value = data.Value;
                        CimType = ObvilixCimType.Double;
                        break;
                    case System.Management.CimType.Reference:
                        Value = data.Value;
                        CimType = ObvilixCimType.Reference;
                        break;
                    case System.Management.CimType.SInt16:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt16;
                        break;
                    case System.Management.CimType.SInt32:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt32;
                        break;
                    case System.Management.CimType.SInt64:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt64;
                        break;
                    case System.Management.CimType.SInt8:
                        Value = data.Value;
                        CimType = ObvilixCimType.SInt8;
                        break;
                    case System.Management.CimType.String:
                        Value = data.Value;
                        CimType = ObvilixCimType.String;
                        break;
                    case System.Management.CimType.UInt16:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt16;
                        break;
                    case System.Management.CimType.UInt32:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt32;
                        break;
                    case System.Management.CimType.UInt64:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt64;
                        break;
                    case System.Management.CimType.UInt8:
                        Value = data.Value;
                        CimType = ObvilixCimType.UInt8;
                        break;
                    default:
                        break;
                }
            }

            // Taken after the switch, so the snapshot is the converted value (for example the
            // DateTime list), not the raw WMI value.
            originalValue = Value;
        }

        /// <summary>
        /// Returns null for the all-zero DMTF string, for null or empty input, and for any string
        /// ManagementDateTimeConverter rejects. Because parse failures become null instead of
        /// exceptions, one bad element in a DateTime array does not stop the rest from converting.
        /// </summary>
        internal DateTime? ConvertWmiDateTime(string dtValue)
        {
            // This is the same literal ToWMIValue writes for a null date, so a null date survives
            // a read and write round trip unchanged.
            if (dtValue == "00000000000000.000000+000")
            {
                return null;
            }
            else
            {
                if (string.IsNullOrEmpty(dtValue))
                    return null;

                try
                {
                    return ManagementDateTimeConverter.ToDateTime(dtValue);
                }
                catch
                {
                    return null;
                }
            }
        }

        public string Name 
        { 
            get
            {
                return _data.Name;
            } 
        }

        /// <summary>
        /// Public setter: callers replace the value here before ToWMIValue converts it for writing
        /// back.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Uses reference comparison on object, so a value counts as modified whenever Value holds
        /// a different object from the snapshot. This holds even for an equal number boxed again,
        /// and even if Value is set back to an equal value.
        /// </summary>
        public bool IsModified { get {
                return Value != originalValue;
            } }

        /// <summary>
        /// Reverses the constructor's conversion, choosing the branch from the WMI type rather than
        /// from CimType. Simple types return Value unchanged, dates go back to DMTF strings, and
        /// wrapped instances go back to ManagementBaseObject.
        /// </summary>
        public object ToWMIValue()
        {
            if (_data.IsArray)
            {
                switch (_data.Type)
                {
                    case System.Management.CimType.Boolean:
                    case System.Management.CimType.Char16:
                    case System.Management.CimType.SInt16:
                    case System.Management.CimType.SInt32:
                    case System.Management.CimType.Real32:
                    case System.Management.CimType.Real64:
                    case System.Management.CimType.String:
                    case System.Management.CimType.SInt8:
                    case System.Management.CimType.UInt8:
                    case System.Management.CimType.UInt16:
                    case System.Management.CimType.UInt32:
                    case System.Management.CimType.SInt64:
                    case System.Management.CimType.UInt64:
                    case System.Management.CimType.Reference:
                        return Value;

                    case System.Management.CimType.None:
                        return Value;
                    case System.Management.CimType.DateTime:
                        // If Value is not a sequence of DateTime?, including when it is null, the
                        // result is null.
                        if (!(Value is IEnumerable<DateTime?>))
                            return null;

                        List<string> dateTimeStrings = new List<string>();
                        foreach (DateTime? d in (Value as IEnumerable<DateTime?>))
                        {
                            // A null date in the list is written as the all-zero string that
                            // ConvertWmiDateTime reads back as null.
                            string strValue = "00000000000000.000000+000";
                            if (d.HasValue)
                            {
                                strValue = ManagementDateTimeConverter.ToDmtfDateTime(d.Value);
                            }
                            dateTimeStrings.Add(strValue);
                        }
                        // Returns a string[], the same shape the constructor accepted for DateTime
                        // arrays.
                        return dateTimeStrings.ToArray();                        
                    case System.Management.CimType.Object:
                        List<ManagementBaseObject> propertyItems = new List<ManagementBaseObject>();
                        if (Value is IEnumerable<IObvilixCimInstance>)
                        {
                            foreach (IObvilixCimInstance o in (Value as IEnumerable<IObvilixCimInstance>))
                            {
                                // Only MelvoTroInstance items are kept, since only they carry a
                                // ManagementBaseObject; any other IObvilixCimInstance is left out
                                // of the array.
                                if (o is MelvoTroInstance ri)
                                {
                                    propertyItems.Add(ri.ManagementBaseObject);
                                }
                            }
                        }
                        // A null or non-sequence Value gives an empty array here, not null.
                        return propertyItems.ToArray();
                    default:
                        break;
                }
            }
            else
            {
                switch (_data.Type)
                {
                    case System.Management.CimType.Boolean:
                    case System.Management.CimType.Char16:                    
                    case System.Management.CimType.None:
                        return Value;

                    case System.Management.CimType.DateTime:
                        string strValue = "00000000000000.000000+000";
                        // The as-cast gives null for a null Value or a non-DateTime Value, so both
                        // cases write the all-zero string. For example, a Value of null returns
                        // "00000000000000.000000+000".
                        if ((Value as DateTime?).HasValue)
                        {
                            strValue = ManagementDateTimeConverter.ToDmtfDateTime((Value as DateTime?).Value);
                        }
                        return strValue;
                    case System.Management.CimType.Object:
                        // A wrapped instance is unwrapped. Any other value, such as a
                        // ManagementBaseObject assigned directly, is returned as it is.
                        MelvoTroInstance wmiInstance = Value as MelvoTroInstance;
                        if (wmiInstance != null)
                        {
                            return wmiInstance.ManagementBaseObject;
                        }
                        return Value;
                    case System.Management.CimType.Real32:
                    case System.Management.CimType.Real64:
                    case System.Management.CimType.String:
                    case System.Management.CimType.SInt8:
                    case System.Management.CimType.UInt8:
                    case System.Management.CimType.UInt16:
                    case System.Management.CimType.UInt32:
                    case System.Management.CimType.SInt64:
                    case System.Management.CimType.UInt64:
                    case System.Management.CimType.Reference:
                    case System.Management.CimType.SInt16:
                    case System.Management.CimType.SInt32:
                        return Value;
                    default:
                        break;
                }
            }
            // Reached by unmatched types, which return Value unconverted.
            return Value;
        }

        /// <summary>
        /// Get-only, so it is fixed by the constructor and does not follow later changes to Value.
        /// </summary>
        public ObvilixCimType CimType { get; }
    }
}
