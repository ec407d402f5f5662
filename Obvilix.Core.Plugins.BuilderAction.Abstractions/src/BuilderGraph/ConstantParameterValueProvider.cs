/*
 * Supplies a fixed value chosen when the graph is built, ignoring the output chain passed to
 * GetValue. The KnownType attributes let the data contract serializer restore the listed array
 * types from the object-typed Value. The empty subclasses add only distinct types and reuse this
 * behavior unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    [KnownType(typeof(string[]))]
    [KnownType(typeof(short[]))]
    [KnownType(typeof(byte[]))]
    [KnownType(typeof(int[]))]
    [KnownType(typeof(uint[]))]
    [KnownType(typeof(ushort[]))]
    [KnownType(typeof(long[]))]
    [KnownType(typeof(ulong[]))]
    public class ConstantParameterValueProvider : InputValueProviderBase {
        private object _value;

        [DataMember]
        public object Value {
            get {
                return _value;
            }
            set {
                _value = value;
                // IsValid is constant, so only Value is announced.
                OnPropertyChanged("Value");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid { get => true; }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            return Value;
        }

        public override IInputValueProvider Copy()
        {
            // Value is assigned by reference, so a stored array is shared between the original and
            // the copy; the copy is a plain ConstantParameterValueProvider whatever the runtime
            // subtype.
            return new ConstantParameterValueProvider()
            {
                Name = Name,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            ConstantParameterValueProvider o = obj as ConstantParameterValueProvider;
            if (o == null) return false;
            if (obj.Name != Name) return false;

            // Two null values are equal; one null against a value is not.
            if (Value == null || o.Value == null) return Value == o.Value;

            // Uses the runtime type's Equals, so arrays compare by reference: two separate int[]
            // {1, 2} are not equal, and a boxed int 1 does not equal a boxed long 1.
            return Value.Equals(o.Value);
        }
    }

    /// <summary>
    /// AreEqual casts to ConstantParameterValueProvider, so instances of different subtypes with
    /// the same Name and Value compare equal.
    /// </summary>
    public class PowerShellInputParameter : ConstantParameterValueProvider
    {
    }

    #region WMI

    public class WmiNamespacePickerInputParameter : ConstantParameterValueProvider
    {
    }

    public class WmiClassPickerInputParameter : ConstantParameterValueProvider
    {
    }
    
    public class WmiMethodPickerInputParameter : ConstantParameterValueProvider
    {
    }
    
    public class WmiMethodInputListInputParameter : ConstantParameterValueProvider
    {
    }
    
    #endregion WMI

    public class TaskSchedulerScheduledTaskPickerInputParameter : ConstantParameterValueProvider
    {
    }

    #region REGISTRY

    public class RegistryRootPickerInputParameter : ConstantParameterValueProvider
    {
    }

    public class RegistryPathPickerInputParameter : ConstantParameterValueProvider
    {
    }

    public class RegistryValuePickerInputParameter : ConstantParameterValueProvider
    {
    }

    #endregion REGISTRY

    public class LabManagementProfileIdInputParameter : ConstantParameterValueProvider
    {
    }

    public class ServicePickerInputParameter : ConstantParameterValueProvider
    {
    }

    public class FileBrowserInputParameter : ConstantParameterValueProvider
    {
    }

    public class BuilderActionPickerInputParameter : ConstantParameterValueProvider
    {
    }
}
