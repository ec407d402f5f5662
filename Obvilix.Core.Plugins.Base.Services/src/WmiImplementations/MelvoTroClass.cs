/*
 * Reads a System.Management ManagementClass into the plugin-facing class description. It takes the
 * class name from the __Class system property, each method with its qualifiers and input
 * parameters, and each property with its type. All reading happens in the constructor, and
 * afterwards the dictionaries are only exposed through IObvilixCimClass. convertCimType maps every
 * WMI CimType, together with its array flag, to one ObvilixCimType.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System.Collections.Generic;
using System.Management;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal class MelvoTroClass : IObvilixCimClass
    {
        /// <summary>
        /// Keyed by property name; Add throws on a repeated name, which would abort construction.
        /// </summary>
        public Dictionary<string, ObvilixCimPropertyDeclaration> Properties { get; private set; } = [];
        /// <summary>
        /// Keyed by method name, each entry carrying its qualifiers and input parameters.
        /// </summary>
        public Dictionary<string, ObvilixCimMethodDeclaration> Methods { get; private set; } = [];

        public MelvoTroClass (ManagementClass result)
        {
            // __Class is the WMI system property naming the class, e.g. Win32_Process; it must be
            // present or ToString throws.
            Name = result["__Class"].ToString();

            // Methods are read first, then properties; each goes into its own dictionary, so the
            // order does not affect the result.
            foreach(MethodData method in result.Methods)
            {
                ObvilixCimMethodDeclaration methodDeclaration = new ObvilixCimMethodDeclaration();
                methodDeclaration.Name = method.Name;
                foreach(QualifierData methodQualifier in method.Qualifiers)
                {
                    // Qualifiers are stored by name with WMI's raw value object, not converted.
                    methodDeclaration.Qualifiers.Add(methodQualifier.Name, new ObvilixCimQualifier { Name = methodQualifier.Name, Value = methodQualifier.Value });
                }
                
                // InParameters may be null for methods without input parameters, hence the guard;
                // output parameters are not read at all.
                if(method?.InParameters?.Properties != null)
                {
                    foreach (PropertyData parameter in method.InParameters.Properties)
                    {
                        // Parameter types go through the same mapping as properties, so an array
                        // of uint32 becomes UInt32Array.
                        ObvilixCimMethodParameterDeclaration param = new ObvilixCimMethodParameterDeclaration()
                        {
                            Name = parameter.Name,
                            CimType = convertCimType(parameter.Type, parameter.IsArray)
                        };
                        foreach (QualifierData paramQualifier in parameter.Qualifiers)
                        {
                            param.Qualifiers.Add(paramQualifier.Name, new ObvilixCimQualifier { Name = paramQualifier.Name, Value = paramQualifier.Value });
                        }
                        methodDeclaration.Parameters.Add(parameter.Name, param);
                    }
                }
                Methods.Add(methodDeclaration.Name, methodDeclaration);
            }

            // Properties holds only non-system properties, so __Class and the other
            // double-underscore properties are not listed, and property qualifiers are not copied.
            foreach(PropertyData property in result.Properties)
            {
                Properties.Add(property.Name, new ObvilixCimPropertyDeclaration
                {
                    Name = property.Name,
                    CimType = convertCimType(property.Type, property.IsArray),
                });
            }

            
            
        }
        /// <summary>
        /// The array flag picks the branch and the base type picks the case: UInt32 with isArray
        /// true gives UInt32Array, and with false gives UInt32. None and any unlisted type give
        /// None in both branches, so an array of None is reported as plain None.
        /// </summary>
        private ObvilixCimType convertCimType(CimType type, bool isArray)
        {
            /* Section 2.2.8.6 */
            if(isArray)
            {
                switch (type)
                {
                    case CimType.DateTime:
                        return ObvilixCimType.DateTimeArray;
                    case CimType.Reference:
                        return ObvilixCimType.ReferenceArray;
                    case CimType.Object:
                        return ObvilixCimType.ObjectArray;
                    case CimType.Boolean:
                        return ObvilixCimType.BooleanArray;
                    case CimType.Char16:
                        return ObvilixCimType.Char16Array;
                    case CimType.None:
                        return ObvilixCimType.None;
                    case CimType.Real32:
                        return ObvilixCimType.Real32Array;
                    case CimType.Real64:
                        return ObvilixCimType.Real64Array;
                    case CimType.SInt16:
                        return ObvilixCimType.SInt16Array;
                    case CimType.SInt32:
                        return ObvilixCimType.SInt32Array;
                    case CimType.SInt64:
                        return ObvilixCimType.SInt64Array;
                    case CimType.SInt8:
                        return ObvilixCimType.SInt8Array;
                    case CimType.String:
                        return ObvilixCimType.StringArray;
                    case CimType.UInt16:
                        return ObvilixCimType.UInt16Array;
                    case CimType.UInt32:
                        return ObvilixCimType.UInt32Array;
                    case CimType.UInt64:
                        return ObvilixCimType.UInt64Array;
                    case CimType.UInt8:
                        return ObvilixCimType.UInt8Array;
                    default:
                        return ObvilixCimType.None;
                }
            }
            else
            {
                switch (type)
                {
                    case CimType.DateTime:
                        return ObvilixCimType.DateTime;
                    case CimType.Reference:
                        return ObvilixCimType.Reference;
                    case CimType.Object:
                        return ObvilixCimType.Object;
                    case CimType.Boolean:
                        return ObvilixCimType.Boolean;
                    case CimType.Char16:
                        return ObvilixCimType.Char16;
                    case CimType.None:
                        return ObvilixCimType.None;
                    case CimType.Real32:
                        return ObvilixCimType.Real32;
                    case CimType.Real64:
                        return ObvilixCimType.Real64;
                    case CimType.SInt16:
                        return ObvilixCimType.SInt16;
                    case CimType.SInt32:
                        return ObvilixCimType.SInt32;
                    case CimType.SInt64:
                        return ObvilixCimType.SInt64;
                    case CimType.SInt8:
                        return ObvilixCimType.SInt8;
                    case CimType.String:
                        return ObvilixCimType.String;
                    case CimType.UInt16:
                        return ObvilixCimType.UInt16;
                    case CimType.UInt32:
                        return ObvilixCimType.UInt32;
                    case CimType.UInt64:
                        return ObvilixCimType.UInt64;
                    case CimType.UInt8:
                        return ObvilixCimType.UInt8;
                    default:
                        return ObvilixCimType.None;
                }
            }
        }

        /// <summary>
        /// Set once in the constructor from __Class; the private setter keeps it read-only outside.
        /// </summary>
        public string Name { get; private set; }
    }
}
