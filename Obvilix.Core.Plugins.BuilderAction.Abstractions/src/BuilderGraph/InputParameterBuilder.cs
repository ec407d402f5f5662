/*
 * Describes one input parameter of a builder action: Action and Plugin strings, its type, a mask
 * flag, the value provider that supplies its value and the providers that may be chosen instead.
 * Changes inside the current provider are re-raised as this object's PropertyChanged events, each
 * followed by a "Save" notice, so a bound view can react to them.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    /// <summary>
    /// KnownType lists the concrete provider types the DataContractSerializer may meet behind the
    /// IInputValueProvider members.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CustomBoolParameterValueProvider))]
    [KnownType(typeof(CustomDateTimeParameterValueProvider))]
    [KnownType(typeof(CustomIntegerParameterValueProvider))]
    [KnownType(typeof(CustomStringParameterValueProvider))]
    [KnownType(typeof(CustomStringListParameterValueProvider))]
    [KnownType(typeof(CustomStringListParameterItem))]
    [KnownType(typeof(CustomTimeSpanParameterValueProvider))]
    [KnownType(typeof(OutputParameterMappingValueProvider))]
    [KnownType(typeof(ConstantParameterValueProvider))]
    [KnownType(typeof(BuilderInputParameterListValueProvider))]
    [KnownType(typeof(InputValueProviderBase))]
    public class InputParameterBuilder : INotifyPropertyChanged
	{
		[DataMember]
		public string Action { get; set; }

		[DataMember]
		public ObservableCollection<IInputValueProvider> AllowedValueProviders { get; set; }

		private string _name;

		private IInputValueProvider _valueProvider = new ConstantParameterValueProvider();
		[DataMember]
    public IInputValueProvider ValueProvider
		{
			get => _valueProvider;
			// Moves the PropertyChanged handler from the old provider to the new one, so only the
			// current provider forwards events; null is allowed on either side.
			set
			{
				if (_valueProvider != null)
					_valueProvider.PropertyChanged -= _valueProvider_PropertyChanged;
				_valueProvider = value;
				if (_valueProvider != null)
					_valueProvider.PropertyChanged += _valueProvider_PropertyChanged;

				OnPropertyChanged(nameof(ValueProvider));
			}
		}

		[DataMember]
		public bool Mask { get; set; }

		[DataMember]
		public string Name
		{
			get => _name;
			set
			{
				_name = value;
				OnPropertyChanged(nameof(Name));
			}
		}

		[DataMember]
		public string Plugin { get; set; }

		[DataMember]
		public bool Custom { get; set; }

		[DataMember]
		public SanitizedType SanitizedType { get; set; }

    /// <summary>
    /// Not serialized itself; reads and writes go through SanitizedType, which is the serialized
    /// form of the type.
    /// </summary>
    [IgnoreDataMember]
		public Type Type
		{
			get => SanitizedType.ToType();
			set => SanitizedType = new SanitizedType(value);
		}

		/// <summary>
		/// Whether the value provider holds a valid value.
		/// </summary>
		[IgnoreDataMember]
		public bool IsValid => ValueProvider?.IsValid ?? true;

		/// <summary>
		/// The value the provider gives without a previous node's output.
		/// </summary>
		[IgnoreDataMember]
		public object Value => ValueProvider?.GetValue(null);

		/// <summary>
		/// Re-raises the provider's property name on this object and then raises "Save", so a
		/// listener sees two events for each provider change.
		/// </summary>
		private void _valueProvider_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged(e.PropertyName);
			OnPropertyChanged("Save");
		}

		private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged("Save");
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}

		/// <summary>
		/// Builds an independent copy: providers are cloned through their own Copy methods, a null
		/// ValueProvider stays null, and a null AllowedValueProviders stays null rather than
		/// becoming empty. Event subscribers are not carried over.
		/// </summary>
		public InputParameterBuilder Copy()
		{
			var parameter = new InputParameterBuilder();
			parameter.Action = Action;
			parameter.Custom = Custom;
			parameter.Mask = Mask;
			parameter.Name = Name;
			parameter.Plugin = Plugin;
			parameter.Type = Type;
			// Assigning through the setter attaches the copy's handler to the cloned provider.
			parameter.ValueProvider = ValueProvider?.Copy();
			if (AllowedValueProviders != null)
			{
				parameter.AllowedValueProviders = new ObservableCollection<IInputValueProvider>();
				foreach (var provider in AllowedValueProviders)
				{
					parameter.AllowedValueProviders.Add(provider.Copy());
				}
			}
			return parameter;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
