/*
 * Builds its items from scratch each time the menu opens, using a view model resolved from
 * StaticEntryPoint.ServiceProvider and chosen by MenuType. OnInitialized records whether the
 * designer is hosting the control and hooks Opened. The Opened handler fills an empty SiteCode or
 * SmsProvider from IConfigMgrConnectionInfo, validates the bound properties and clears the old
 * items. It then adds items for the Device or User view model. AddMenuItem recurses through
 * folders, and every item in the tree shares one InputParameters object that holds a parameter
 * dictionary per selected object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.ConsoleExtension.ViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.UserControls
{
	public class ConfigMgrContextMenu : ContextMenu
	{
		#region Attached Properties
		/// <summary>
		/// Defaults to an empty sequence, so an unbound menu fails validation as empty rather than
		/// hitting a null.
		/// </summary>
		public static readonly DependencyProperty ConfigMgrObjectsProperty = DependencyProperty.Register(
			nameof(ConfigMgrObjects), typeof(IEnumerable<object>),
			typeof(ConfigMgrContextMenu), new PropertyMetadata(Enumerable.Empty<object>()));


		/// <summary>
		/// Registered as nullable, with a null default, so ValidateProperties can tell that no
		/// value was set even though the CLR getter falls back to Device.
		/// </summary>
		public static readonly DependencyProperty MenuTypeProperty = DependencyProperty.Register(
			nameof(MenuType), typeof(ConfigMgrContextMenuType?),
			typeof(ConfigMgrContextMenu), new PropertyMetadata(null));

		/// <summary>
		/// An empty or whitespace value means unset, and it is filled from the connection info when
		/// the menu opens.
		/// </summary>
		public static readonly DependencyProperty SiteCodeProperty = DependencyProperty.Register(
			nameof(SiteCode), typeof(string),
			typeof(ConfigMgrContextMenu), new PropertyMetadata(string.Empty));

		public static readonly DependencyProperty SmsProviderProperty = DependencyProperty.Register(
			nameof(SmsProvider), typeof(string),
			typeof(ConfigMgrContextMenu), new PropertyMetadata(string.Empty));
		#endregion

		#region Public properties
		public IEnumerable<object> ConfigMgrObjects
		{
			get => (IEnumerable<object>)GetValue(ConfigMgrObjectsProperty);
			set
			{
				// Null is ignored and the previous value kept; bindings call SetValue directly and
				// do not pass through this setter.
				if (value == null) return;
				SetValue(ConfigMgrObjectsProperty, value);
			}
		}

		public ConfigMgrContextMenuType MenuType
		{
			get
			{
				var val = GetValue(MenuTypeProperty);
				// Reports Device when nothing is set, so callers of this getter never see null.
				if (!(val is ConfigMgrContextMenuType menuType)) return ConfigMgrContextMenuType.Device;
				return menuType;
			}
			set => SetValue(MenuTypeProperty, value);
		}

		public string SiteCode
		{
			get => (string)GetValue(SiteCodeProperty);
			set => SetValue(SiteCodeProperty, value);
		}

		public string SmsProvider
		{
			get => (string)GetValue(SmsProviderProperty);
			set => SetValue(SmsProviderProperty, value);
		}
		#endregion

		#region Overrides
		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
			// Until this runs, the field stays true and the Opened handler would do nothing.
			_isInDesignMode = DesignerProperties.GetIsInDesignMode(this);
			Opened += ConfigMgrContextMenu_Opened;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Folder and Plugin entries become a MenuItem whose DataContext is the view model and
		/// whose CommandParameter is the shared InputParameters. Children are added recursively
		/// into the item's own Items, and the item copies this menu's Background and Foreground.
		/// </summary>
		private void AddMenuItem(IMenuItemViewModel menuItemViewModel, ItemCollection items, InputParameters inputParameters, ILogger<ConfigMgrContextMenu> logger)
		{
			switch (menuItemViewModel.MenuItemType)
			{
				case MenuItemType.Folder:
				case MenuItemType.Plugin:
					var menuItem = new MenuItem()
					{
						DataContext = menuItemViewModel,
						CommandParameter = inputParameters,
						Header = menuItemViewModel.DisplayName,
						Icon = new Image() { Source = menuItemViewModel.IconImage },
						Background = Background,
						Foreground = Foreground
					};
					// The command is bound to the view model rather than copied once, so the item
					// follows Command changes the view model reports.
					var commandBinding = new Binding() { Source = menuItemViewModel, Path = new PropertyPath("Command") };
					menuItem.SetBinding(MenuItem.CommandProperty, commandBinding);

					// Load children
					foreach (var child in menuItemViewModel.Children)
					{
						// Children pass the same NestedTools check as top-level items, and HasFlag
						// is true for any visibility value that includes that bit.
						if (child.Visibility.HasFlag(MenuItemVisibility.NestedTools))
						{
							AddMenuItem(child, menuItem.Items, inputParameters, logger);
						}
						else
						{
							logger.LogDebug("Skipping child item {ChildDisplayName} under parent item {ParentDisplayName} because it is missing the NestedTools flag.", child.DisplayName, menuItemViewModel.DisplayName);
						}
					}

					items.Add(menuItem);

					break;
				case MenuItemType.Separator:
					items.Add(new Separator());
					break;
				// Unknown item types add nothing and are only logged.
				default:
					logger.LogWarning("Unrecognized menu item type ({type}) encountered while loading context menus in {class}.", menuItemViewModel.MenuItemType, nameof(ConfigMgrContextMenu));
					break;
			}
		}

		private void ConfigMgrContextMenu_Opened(object sender, RoutedEventArgs e)
		{
			if (_isInDesignMode) return;

			var sp = StaticEntryPoint.ServiceProvider;
			var logger = sp.GetRequiredService<ILogger<ConfigMgrContextMenu>>();
			var cmInfo = sp.GetRequiredService<IConfigMgrConnectionInfo>();
			var messageBox = sp.GetRequiredService<IMessageBoxService>();

			// These values are written back to the properties, so connection-info values fetched
			// on the first opening stay for later ones.
			if (string.IsNullOrWhiteSpace(SiteCode))
			{
				SiteCode = cmInfo.SiteCode;
			}
			if (string.IsNullOrWhiteSpace(SmsProvider))
			{
				SmsProvider = cmInfo.SmsProvider;
			}

			try
			{
				var isValid = ValidateProperties(messageBox, logger);
				if (!isValid)
				{
					// Validation failures close the menu at once; an empty selection closes it
					// without showing a message.
					e.Handled = true;
					IsOpen = false;
					return;
				}

				// Cleared on every opening, so items do not pile up when the menu is opened more
				// than once.
				Items.Clear();

				switch (MenuType)
				{
					case ConfigMgrContextMenuType.Device:
						LoadContextMenuViewModel<IDeviceContextMenuViewModel>(sp, logger);
						break;
					case ConfigMgrContextMenuType.User:
						LoadContextMenuViewModel<IUserContextMenuViewModel>(sp, logger);
						break;
					default:
						// Only reachable for a numeric enum value outside the named members; the
						// catch below turns it into a logged error and a message box.
						throw new ArgumentException($"Unknown menu type: {MenuType}");
				}
			}
			catch (Exception ex)
			{
				// Any failure while resolving services, validating or loading is logged and shown
				// as one generic message. Items added before the failure stay in the menu.
				logger.LogError(ex, "Error while loading {type}.", nameof(ConfigMgrContextMenu));
				messageBox.Show("An error occurred while trying to load the context menu.  See logs for details.", "Loading Error", true);
			}
		}

		/// <summary>
		/// Makes one dictionary per IConfigMgrObject, copying its Parameters and then setting
		/// ResourceID. For example, Parameters {Name: "PC1"} with ResourceID 42 gives {Name: "PC1",
		/// ResourceID: 42}.
		/// </summary>
		private InputParameters GetInputParameters()
		{
			var inputParameters = new InputParameters { SiteCode = SiteCode, SiteServer = SmsProvider };

			foreach (var item in ConfigMgrObjects.OfType<IConfigMgrObject>())
			{
				var parameters = item.Parameters.ToDictionary(x => x.Key, x => x.Value);
				// The indexer overwrites any ResourceID already present in Parameters instead of
				// throwing.
				parameters["ResourceID"] = item.ResourceID;
				inputParameters.Parameters.Add(parameters);
			}
			return inputParameters;
		}

		private void LoadContextMenuViewModel<T>(IServiceProvider services, ILogger<ConfigMgrContextMenu> logger) where T : IContextMenuViewModel
		{
			var contextMenuViewModel = services.GetRequiredService<T>();
			var inputParameters = GetInputParameters();
			foreach (var menuItemViewModel in contextMenuViewModel.MenuItems)
			{
				// Top-level items without the NestedTools flag are skipped, and so is their whole
				// subtree.
				if (menuItemViewModel.Visibility.HasFlag(MenuItemVisibility.NestedTools))
				{
					AddMenuItem(menuItemViewModel, Items, inputParameters, logger);
				}
				else
				{
					logger.LogDebug("Skipping menu item {DisplayName} because it is missing the NestedTools flag.", menuItemViewModel.DisplayName);
				}
			}
		}

		/// <summary>
		/// Runs the checks in order and stops at the first failure. Only the empty-selection case
		/// returns false without showing a message box.
		/// </summary>
		private bool ValidateProperties(IMessageBoxService messageBox, ILogger<ConfigMgrContextMenu> logger)
		{
			if (ConfigMgrObjects == null || !ConfigMgrObjects.Any())
			{
				logger.LogWarning("The {property} property is empty on {class}.  This could be a valid scenario (e.g. right-click a DataGrid when no items are selected), or it could indicate a data binding issue.   Make sure the property is bound to a collection of IConfigMgrObjects when this context menu opens.  These objects will be the target of the executed command.  For example, the property could be bound to same property as SelectedItems for a grid.", nameof(ConfigMgrObjects), nameof(ConfigMgrContextMenu));
				return false;
			}

			// Rejects the whole selection if any item is not an IConfigMgrObject, so the OfType
			// filter in GetInputParameters never drops an item.
			if (ConfigMgrObjects.Any(x => !(x is IConfigMgrObject)))
			{
				messageBox.Show("One or more of the objects in the ConfigMgrObjects property does not implement IConfigMgrObject. All data items bound to this collection must implement IConfigMgrObject.", "Invalid Data Type", true);
				logger.LogWarning("One or more of the objects in the {property} property on {class} does not implement IConfigMgrObject. All data items bound to this collection must implement IConfigMgrObject.", nameof(ConfigMgrObjects), nameof(ConfigMgrContextMenu));
				return false;
			}

			// Reads the raw dependency value because the MenuType getter would report Device here.
			if (GetValue(MenuTypeProperty) == null)
			{
				messageBox.Show($"The {nameof(MenuType)} property on {nameof(ConfigMgrContextMenu)} cannot be empty.", "Property Missing", true);
				logger.LogWarning("The {property} property must be specified on {class}.", nameof(MenuType), nameof(ConfigMgrContextMenu));
				return false;
			}

			// By this point an empty value was copied from the connection info, so this means both
			// sources were empty.
			if (string.IsNullOrWhiteSpace(SmsProvider))
			{
				messageBox.Show($"The {nameof(SmsProvider)} property is empty.  It couldn't be found on ConfigMgrConnectionInfo.", "SmsProvider Not Found", true);
				logger.LogWarning("The {property} property is empty.  It couldn't be found on {class}.", nameof(SmsProvider), "ConfigMgrConnectionInfo");
				return false;
			}

			if (string.IsNullOrWhiteSpace(SiteCode))
			{
				messageBox.Show($"The {nameof(SiteCode)} property is empty.  It couldn't be found on ConfigMgrConnectionInfo.", "SiteCode Not Found", true);
				logger.LogWarning("The {property} property is empty.  It couldn't be found on {class}.", nameof(SiteCode), "ConfigMgrConnectionInfo");
				return false;
			}

			return true;
		}
		#endregion

		#region Private Members

		private bool _isInDesignMode = true;

		#endregion
	}
}
