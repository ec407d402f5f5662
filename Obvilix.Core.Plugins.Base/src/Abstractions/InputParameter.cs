using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Describes an input parameters for an action
    /// </summary>
    [DataContract]
    public partial class InputParameter
    {
        public InputParameter(string name, SanitizedType sanitizedType)
        {
            this.Name = name;
            this.SanitizedType = sanitizedType;
        }

        /// <summary>
        /// A default value for the input parameter
        /// </summary>
        [DataMember]
        public object DefaultValue { get; set; }

        /// <summary>
        /// Whether or not to mask the input from the user (passwords, etc)
        /// </summary>
        [DataMember]
        public bool Mask { get; set; }

        /// <summary>
        /// The name of the input parameter
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The type of the input parameter
        /// </summary>
        [IgnoreDataMember]
        public Type Type
        {
            get
            {
                if (this._type == null)
                {
                    this._type = this.SanitizedType.ToType();
                }

                return this._type;
            }
            set
            {
                this._type = value;
            }
        }
        Type _type;

        /// <summary>
        /// The type of the input parameter
        /// </summary>
        [DataMember]
        public SanitizedType SanitizedType { get; set; }
    }

    /// <summary>
    /// An attribute that can be applied to actions for input parameters
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    public class InputParameterAttribute : Attribute
    {
        public InputParameterAttribute(string name)
        {
            Name = name;
            Mask = false;
        }

        public InputParameterAttribute(string name, bool mask)
        {
            Name = name;
            Mask = mask;
        }

        /// <summary>
        /// The name of the parameter
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Whether or not to mask the parameter
        /// </summary>
        public bool Mask { get; set; }
    }

    /// <summary>
    /// A scoped device holding simple properties for a device.
    /// </summary>
    /// <seealso cref="IScopedDevice"/>
    public class ScopedDevice : IScopedDevice
    {
        public string ComputerName { get; set; }

        public string SID { get; set; }

        public string ResourceID { get; set; }
    }

    /// <summary>
    /// A scoped user holding simple properties for a user.
    /// </summary>
    /// <seealso cref="IScopedUser"/>
    public class ScopedUser : IScopedUser
    {
        public string UserName { get; set; }

        public string SID { get; set; }

        public string ResourceID { get; set; }
    }

    /// <summary>
    /// A scoped group holding simple properties for a group.
    /// </summary>
    /// <seealso cref="IScopedGroup"/>
    public class ScopedGroup : IScopedGroup
    {
        public string GroupName { get; set; }

        public string SID { get; set; }

        public string ResourceID { get; set; }
    }

    /// <summary>
    /// A scoped Organizational Unit holding simple properties for a user.
    /// </summary>
    /// <seealso cref="IScopedOU"/>
    public class ScopedOU : IScopedOU
    {
        public string DistinguishedName { get; set; }
    }

    /// <summary>
    /// A scoped collection holding simple properties for a collection.
    /// </summary>
    /// <seealso cref="IScopedCollection"/>
    public class ScopedCollection : IScopedCollection
    {
        public string CollectionName { get; set; }
        public string CollectionID { get; set; }
        public string CollectionType { get; set; }
    }

    public static class MethodInfoExtensions
    {
        /// <summary>
        /// Returns the input parameters for a particular method, represented as a dictionary. The dictionary Key is the paramater name, and the value is its type
        /// </summary>
        public static Dictionary<string, Type> GetInputParameters(this MethodInfo method)
        {
            var inputParameters = new Dictionary<string, Type>();

            foreach (var parameter in method.GetParameters())
            {
                if (typeof(IReadOnlyPluginSettingProvider).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IGenericCallback).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IUserPermissions).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IObvilixCimSessionProvider).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IRegistrySessionProvider).IsAssignableFrom(parameter.ParameterType))
                {
                    // This is a reserved parameter, so nothing to do here.
                    continue;
                }

                var attributes = parameter.GetCustomAttributes(typeof(InputParameterAttribute), false);

                var paramName = parameter.Name;

                // Only one attribute per parameter allowed
                if (attributes.Length == 1)
                {
                    paramName = ((InputParameterAttribute)attributes[0]).Name;
                }

                if (inputParameters.ContainsKey(paramName))
                {
                    throw new ArgumentException($"Duplicate input specified in method {method.Name}", paramName);
                }

                inputParameters.Add(paramName, parameter.ParameterType);
            }

            return inputParameters;
        }

        /// <summary>
        /// Returns the input parameters for a particular method, represented as a list of SanitizedTypes
        /// </summary>
        public static List<InputParameter> GetSanitizedInputParameters(this MethodInfo method)
        {
            var inputParameters = new List<InputParameter>();

            foreach (var parameter in method.GetParameters())
            {
                if (typeof(IReadOnlyPluginSettingProvider).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IGenericCallback).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IUserPermissions).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IObvilixCimSessionProvider).IsAssignableFrom(parameter.ParameterType) ||
                    typeof(IRegistrySessionProvider).IsAssignableFrom(parameter.ParameterType))
                {
                    // This is a reserved parameter, so nothing to do here.
                    continue;
                }

                var attributes = parameter.GetCustomAttributes(typeof(InputParameterAttribute), false);

                var inputName = parameter.Name;

                // Only one attribute per parameter allowed
                if (attributes.Length == 1)
                {
                    inputName = ((InputParameterAttribute)attributes[0]).Name;
                }

                // Doing it this way prevents from casting twice and allows for the catch
                var attribute = attributes.Length == 1 ? ((InputParameterAttribute)attributes[0]) : null;

                if (inputParameters.Where(i => i.Name == inputName).Count() != 0)
                {
                    throw new ArgumentException($"Duplicate input specified in method {method.Name}", inputName);
                }

                inputParameters.Add
                    (
                        new InputParameter
                        (
                            inputName,
                            new SanitizedType(parameter.ParameterType)
                        )
                        {
                            // Do it this way as to avoid casting twice plus the concern for a catch
                            // Mask setting
                            Mask = attribute != null ? attribute.Mask : false,

                            // Default Value
                            DefaultValue = attribute != null && parameter.HasDefaultValue && parameter.DefaultValue != null ? parameter.DefaultValue : null
                        }
                    );
            }

            return inputParameters;
        }

        /// <summary>
        /// Returns whether or not a MethodInfo has input parameters that require scope.
        /// </summary>
        public static bool HasIScopableInputParameter(this MethodInfo method)
        {
            foreach (var parameterType in method.GetParameters().Select(parameter => parameter.ParameterType))
            {
                // If it's a exact scoped item or scoped item enumerable...it's scopable 
                if (typeof(IScopable).IsAssignableFrom(parameterType))
                {
                    return true;
                }

                // Check if the type is an IEnumerable<IScopable>
                if (parameterType.GetInterfaces().Any(i => i.IsGenericType &&
                    i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) ||
                    typeof(IEnumerable).IsAssignableFrom(parameterType))
                {
                    var innerType = parameterType.GenericTypeArguments.FirstOrDefault();

                    if (innerType != null &&
                        typeof(IScopable).IsAssignableFrom(innerType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the outputs for a particular method.
        /// </summary>
        /// <remarks>
        /// Note about invocation the names when parameter are used as HTTP Requests Querystrings.
        /// 
        /// When an object is returned, property names are flattened out.
        /// For instance: The return type Task&lt;PlatformInfoResult1&gt; is a
        /// class defined in PlatformInfoResult1 as:
        /// 
        /// [DataType]
        /// public class PlatformInfoResult1
        /// {
        ///     public string OSPlatform { get; set; }
        ///     public string SubType { get; set; }
        ///     public Version Version { get; set; }
        /// }
        /// 
        /// 
        /// The output names become: 
        /// OSPlatform
        /// SubType
        /// Version.Major
        /// Version.MajorRevision
        /// Version.Minor
        /// Verison.MinorRevision
        /// Version.Revision
        /// 
        /// Their value is the type that the property names would be, so they can be rebuilt
        /// from their original structure.
        /// </remarks>
        public static Dictionary<string, SanitizedType> GetSanitizedOutputParameters(this MethodInfo method)
        {
            var d = new Dictionary<string, SanitizedType>();

            foreach (var x in method.GetOutputParameters())
            {
                d.Add(x.Key, new SanitizedType(x.Value));
            }

            return d;
        }

        /// <summary>
        /// Returns the outputs for a particular method.
        /// </summary>
        /// <remarks>
        /// Note about invocation the names when parameter are used as HTTP Requests Querystrings.
        /// 
        /// When an object is returned, property names are flattened out.
        /// For instance: The return type Task&lt;PlatformInfoResult1&gt; is a
        /// class defined in PlatformInfoResult1 as:
        /// 
        /// [DataType]
        /// public class PlatformInfoResult1
        /// {
        ///     public string OSPlatform { get; set; }
        ///     public string SubType { get; set; }
        ///     public Version Version { get; set; }
        /// }
        /// 
        /// 
        /// The output names become: 
        /// OSPlatform
        /// SubType
        /// Version.Major
        /// Version.MajorRevision
        /// Version.Minor
        /// Verison.MinorRevision
        /// Version.Revision
        /// 
        /// Their value is the type that the property names would be, so they can be rebuilt
        /// from their original structure.
        /// </remarks>
        public static Dictionary<string, Type> GetOutputParameters(this MethodInfo method)
        {
            if (method.ReturnType == typeof(void) ||
                (typeof(Task).IsAssignableFrom(method.ReturnType) && method.ReturnType.GetGenericArguments().Count() == 0))
            {
                // Likely a null deferral, so we need to look at the attributes
                var outputParameters = new Dictionary<string, Type>();

                var outputAttributes = method.GetCustomAttributes(typeof(OutputParameterAttribute), false);

                foreach (OutputParameterAttribute outputAttribute in outputAttributes)
                {
                    outputParameters.Add(outputAttribute.Name, outputAttribute.Type);
                }

                return outputParameters;
            }

            return method.ToTypeDictionary();
        }

        /// <summary>
        /// Returns a dictionary of the top-level properties of the object, plus all of the flattened out properties of the sub-objects.
        /// The value is the type of the property
        /// </summary>
        public static Dictionary<string, Type> ToTypeDictionary(this MethodInfo m, int maxDepth = 10)
        {
            return ToTypeDictionaryInternal(m.ReturnType, "", 0, maxDepth, m);
        }

        /// <summary>
        /// Returns a dictionary of the top-level properties of the object, plus all of the flattened out properties of the sub-objects.
        /// The value is the type of the property
        /// </summary>
        public static Dictionary<string, Type> ToTypeDictionary(this object o, int maxDepth = 10)
        {
            return ToTypeDictionaryInternal(o, "", 0, maxDepth);
        }

        /// <summary>
        /// Returns a dictionary of the top-level properties of the object, plus all of the flattened out properties of the sub-objects.
        /// The value is the type of the property
        /// </summary>
        public static Dictionary<string, Type> ToTypeDictionary(this Type t, int maxDepth = 10)
        {
            return ToTypeDictionaryInternal(t, "", 0, maxDepth);
        }

        private static Dictionary<string, Type> ToTypeDictionaryInternal(object o, string prefix, int depth, int maxDepth)
        {
            var returnValue = new Dictionary<string, Type>();

            // Get all properties in the class
            foreach (PropertyInfo prop in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // ValueTypes and Strings are primitive
                if (prop.PropertyType.IsValueType)
                {
                    returnValue.Add(prefix + prop.Name, prop.PropertyType);
                }
                else if (prop.PropertyType == typeof(string))
                {
                    returnValue.Add(prefix + prop.Name, prop.PropertyType);
                }
                else
                {
                    returnValue.Add(prefix + prop.Name, prop.PropertyType);

                    if (prop.GetIndexParameters().Length == 0 && prop.GetValue(o) != null && depth < maxDepth)
                    {
                        foreach (var dr in ToTypeDictionaryInternal(prop.GetValue(o), prefix + prop.Name + ".", depth + 1, maxDepth))
                        {
                            returnValue.Add(dr.Key, dr.Value);
                        }
                    }
                }
            }

            return returnValue;
        }

        private static Dictionary<string, Type> ToTypeDictionaryInternal(Type t, string prefix, int depth, int maxDepth, MethodInfo m = null)
        {
            var returnValue = new Dictionary<string, Type>();

            t = SanitizeType(t);

            if (t.IsValueType || t == typeof(string) || t == typeof(Type) || depth >= maxDepth)
            {
                return returnValue;
            }

            // Collections may not implement IEnumerable, but they should expose an Indexer
            // https://learn.microsoft.com/en-us/dotnet/api/system.reflection.defaultmemberattribute
            var dictionaryType = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IDictionary<,>) ? t : t.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            if (dictionaryType != null)
            {
                // https://learn.microsoft.com/en-us/dotnet/csharp/programming-guide/types/how-to-identify-a-generic-type
                // Make sure we account for all IDictionary implementations
                var keyType = SanitizeType(dictionaryType.GenericTypeArguments[0]);
                var valueType = SanitizeType(dictionaryType.GenericTypeArguments[1]);

                var tName = "IDictionary<" + SanitizeTypeName(keyType.Name) + "," + SanitizeTypeName(valueType.Name) + ">";

                // Add Item
                returnValue.Add(prefix + tName, t);

                // Do the item's T
                prefix = prefix + tName + ".";

                t = valueType;

                var innerDictionary = ToTypeDictionaryInternal(t, prefix, depth + 1, maxDepth);

                if (innerDictionary.Count > 0)
                {
                    innerDictionary.ToList().ForEach(x => returnValue[x.Key] = x.Value);
                }
                else if (!returnValue.ContainsKey(prefix + SanitizeTypeName(t.Name)))
                {
                    returnValue.Add(prefix + SanitizeTypeName(t.Name), t);
                }
            }
            else if (typeof(IEnumerable).IsAssignableFrom(t))
            {
                // We don't do anything with IEnumerable<T> because it's listed
                // prior to IEnumerable<T>
                // Note that IAsyncEnumerable does not implement IEnumerable or IEnumerable<T>
                if (t.IsGenericType)
                {
                    t = t.GenericTypeArguments.FirstOrDefault();
                }
                else
                {
                    t = t.GetElementType();
                }

                if (t == null)
                {
                    return returnValue;
                }

                t = SanitizeType(t);

                var tName = "IEnumerable<" + SanitizeTypeName(t.Name) + ">";

                // Add Item
                returnValue.Add(prefix + tName, t);

                // Do the item's T
                prefix = prefix + tName + ".";

                ToTypeDictionaryInternal(t, prefix, depth + 1, maxDepth).ToList().ForEach(x => returnValue[x.Key] = x.Value);

                returnValue[prefix + "Count"] = typeof(int);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IAsyncEnumerable<>))
            {
                t = t.GenericTypeArguments.FirstOrDefault();

                if (t == null)
                {
                    return returnValue;
                }

                t = SanitizeType(t);

                var tName = "IAsyncEnumerable<" + SanitizeTypeName(t.Name) + ">";

                // Add Item
                returnValue.Add(prefix + tName, t);

                // Do the item's T
                prefix = prefix + tName + ".";

                ToTypeDictionaryInternal(t, prefix, depth + 1, maxDepth).ToList().ForEach(x => returnValue[x.Key] = x.Value);

                returnValue[prefix + "Count"] = typeof(int);
            }
            else if (!typeof(Task).IsAssignableFrom(t))
            {
                // Get all of the properties of the class
                // Add them to the list.
                foreach (var p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public).ToList())
                {
                    var propertyDictionary = ToTypeDictionaryInternal(p.PropertyType, prefix + SanitizeTypeName(p.Name) + ".", depth + 1, maxDepth);

                    if (propertyDictionary.Count > 0)
                    {
                        propertyDictionary.ToList().ForEach(x => returnValue[x.Key] = x.Value);
                    }
                    else if (!returnValue.ContainsKey(prefix + SanitizeTypeName(p.Name)))
                    {
                        returnValue.Add(prefix + SanitizeTypeName(p.Name), p.PropertyType);
                    }
                }
            }

            return returnValue;
        }

        private static Type SanitizeType(Type t)
        {
            if (typeof(ObvilixResult).IsAssignableFrom(t) && t.GenericTypeArguments.Count() == 1)
            {
                t = SanitizeType(t.GenericTypeArguments.First());
            }
            else if (typeof(Task).IsAssignableFrom(t) && t.GenericTypeArguments.Count() == 1)
            {
                t = SanitizeType(t.GenericTypeArguments.First());
            }
            else if (t.IsArray)
            {
                var underlyingType = Nullable.GetUnderlyingType(t.GetElementType());

                if (underlyingType != null)
                {
                    t = Array.CreateInstance(underlyingType, 0).GetType();
                }
            }

            return t;
        }

        private static string SanitizeTypeName(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return s;
            }

            var p = s.LastIndexOf("`");

            if (p > 0)
            {
                s = s.Substring(0, p);
            }

            return s;
        }
    }
}
