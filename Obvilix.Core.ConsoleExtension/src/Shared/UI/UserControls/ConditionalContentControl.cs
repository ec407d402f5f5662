using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
	public class ConditionalContentControl : ContentControl
	{
		#region Attached Properties

		/// <summary>
		/// This is the value that is compared against ConditionSource. The Content will be set to the
		/// value of ConditionalContent only if the value of ConditionSource and ConditionValue are equal.
		/// Use this property to set the value using ElementName, e.g. bind a CheckBox IsChecked property to this property.
		/// </summary>
		public static DependencyProperty ConditionSourceProperty = DependencyProperty.Register("ConditionSource", typeof(bool?), typeof(ConditionalContentControl),
			new PropertyMetadata(new PropertyChangedCallback(ConditionSourceChanged)));

		/// <summary>
		/// This is the value that is compared against ConditionValue. The Content will be set to the
		/// value of ConditionalContent only if the value of ConditionSource and ConditionValue are equal.
		/// Use this property to set the value using code behind.
		/// </summary>
		public static DependencyProperty ConditionValueProperty = DependencyProperty.Register("ConditionValue", typeof(bool?), typeof(ConditionalContentControl),
			new PropertyMetadata(new PropertyChangedCallback(ConditionValueChanged)));

		/// <summary>
		/// This property is the content that will be placed in the Content property when ConditionSource and
		/// ConditionValue are equal.  Use this property to set the value in XAML.
		/// </summary>
		public static DependencyProperty ConditionalContentProperty = DependencyProperty.Register("ConditionalContent", typeof(object), typeof(ConditionalContentControl),
			new PropertyMetadata(new PropertyChangedCallback(ConditionalContentChanged)));

		/// <summary>
		/// This is the value that is compared against ConditionSource. The Content will be set to the
		/// value of ConditionalContent only if the value of ConditionSource and ConditionValue are equal.
		/// Use this property to set the value using ElementName, e.g. bind a CheckBox IsChecked property to this property.
		/// </summary>
		public bool? ConditionSource
		{
			get { return (bool?)GetValue(ConditionSourceProperty); }
			set { SetValue(ConditionSourceProperty, value); }
		}

		/// <summary>
		/// This is the value that is compared against ConditionValue. The Content will be set to the
		/// value of ConditionalContent only if the value of ConditionSource and ConditionValue are equal.
		/// Use this property to set the value using code behind.
		/// </summary>
		public bool? ConditionValue
		{
			get { return (bool?)GetValue(ConditionValueProperty); }
			set { SetValue(ConditionValueProperty, value); }
		}

		/// <summary>
		/// This property is the content that will be placed in the Content property when ConditionSource and
		/// ConditionValue are equal.  Use this property to set the value in XAML.
		/// </summary>
		public object ConditionalContent
		{
			get { return GetValue(ConditionalContentProperty); }
			set { SetValue(ConditionalContentProperty, value); }
		}

		#endregion Attached Properties

		#region Events;

		/// <summary>
		/// if the value of ConditionSource and ConditionValue are equal at the time this is changed, the Content property will be set to the value.
		/// </summary>
		/// <param name="d">The dependency object for this event.</param>
		/// <param name="e">The event's arguments.</param>
		private static void ConditionSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConditionalContentControl cc = (ConditionalContentControl)d;
			bool? source = (bool?)cc.GetValue(ConditionSourceProperty);
			bool? value = (bool?)cc.GetValue(ConditionValueProperty);

			cc.Content = source == value && cc._conditionalContent != null ? cc._conditionalContent : null;
		}

		/// <summary>
		/// If the value of ConditionSource and ConditionValue are equal at the time this is changed, the Content property will be set to the value.
		/// </summary>
		/// <param name="d">The dependency object for this event.</param>
		/// <param name="e">The event's arguments.</param>
		private static void ConditionValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConditionalContentControl cc = (ConditionalContentControl)d;
			bool? source = (bool?)cc.GetValue(ConditionSourceProperty);
			bool? value = (bool?)cc.GetValue(ConditionValueProperty);
			cc.Content = source == value && cc._conditionalContent != null ? cc._conditionalContent : null;
		}

		/// <summary>
		/// This saves the value of the ConditionalContent property.  It will also set the Content property if ConditionSource and ConditionValue are equal.
		/// </summary>
		/// <param name="d">The dependency object for this event.</param>
		/// <param name="e">The event's arguments.</param>
		private static void ConditionalContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ConditionalContentControl cc = (ConditionalContentControl)d;
			cc._conditionalContent = e.NewValue;
			bool? source = (bool?)cc.GetValue(ConditionSourceProperty);
			bool? value = (bool?)cc.GetValue(ConditionValueProperty);
			if (source == value)
			{
				cc.Content = cc._conditionalContent;
			}
		}

		#endregion Events;

		#region Private Members

		private object _conditionalContent;

		#endregion Private Members
	}
}
