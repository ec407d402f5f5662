using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.Utilities;
using System;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obvilix.Core.ConsoleExtension.Menu
{
    /// <summary>
    ///     Handles menu item for both the administration and console.
    /// </summary>
    public class MenuItemViewModel : ObservableObject, IMenuItemViewModel
    {
        private readonly RelayCommand<InputParameters> _command;
        private readonly IPlugin _plugin = null;
        private readonly IPluginExecutor _pluginExecutor = null;

        private BitmapImage _iconImage = null;
        private bool _userHasPermission = false;

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuItemViewModel" /> class.
        /// </summary>
        private MenuItemViewModel()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="MenuItemViewModel" /> class.
        /// </summary>
        /// <param name="pluginExecutor"></param>
        /// <param name="plugin"></param>
        private MenuItemViewModel(IPluginExecutor pluginExecutor, IPlugin plugin)
        {
            _pluginExecutor = pluginExecutor;
            _plugin = plugin;
            _command = new RelayCommand<InputParameters>(args =>
                {
                    _pluginExecutor.Start(PluginType, args);
                },
                args => UserHasPermission);

            _plugin.UserHasPermission()
                .ContinueWith(x => UserHasPermission = x.Result);
        }

        #endregion

        #region IMenuItemViewModel Implmentation

        /// <summary>
        ///     Gets or sets the plugin command to execute when selected.
        /// </summary>
        public RelayCommand<InputParameters> Command => _command;

        /// <summary>
        ///     Gets or sets the collection of submenu items.
        /// </summary>
        public ObservableCollection<IMenuItemViewModel> Children { get; } = new ObservableCollection<IMenuItemViewModel>();

        /// <summary>
        ///     Gets or sets the menu item display name.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether the menu item has an icon.
        /// </summary>
        public bool HasIcon => IconResourceType != null && !string.IsNullOrWhiteSpace(IconResourceName);

        /// <summary>
        ///     Gets the image source for the image associated with the handler icon resource name.
        /// </summary>
        public ImageSource IconImage
        {
            get
            {
                if (IconResourceType == null || string.IsNullOrWhiteSpace(IconResourceName))
                {
                    return null;
                }

                if (_iconImage == null)
                {
                    try
                    {
                        var iconProperty = IconResourceType.GetProperty(IconResourceName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                        var iconResourceValue = iconProperty?.GetValue(IconResourceType);
                        var bitmap = (iconResourceValue as System.Drawing.Icon)?.ToBitmap();

                        if (bitmap == null)
                        {
                            return null;
                        }

                        using (bitmap)
                        {
                            var icon = ImageHelper.ConvertBitmapToImage(bitmap, ImageFormat.Png);

                            _iconImage = icon;
                        }
                    }
                    catch
                    {
                    }
                }

                return _iconImage;
            }
        }

        /// <summary>
        ///     Gets the name of the icon resource.
        /// </summary>
        public string IconResourceName { get; private set; }

        /// <summary>
        ///     Gets the type of the icon resource.
        /// </summary>
        public Type IconResourceType { get; private set; }

        /// <summary>
        ///     Gets the type of the menu item.
        /// </summary>
        /// <remarks>Identifies the type of menu item folder, plugin, separator.</remarks>
        public MenuItemType MenuItemType { get; private set; }

        /// <summary>
        ///     Gets the <see cref="MenuType" /> defining OBVILIX! Administration or OBVILIX! Console.
        /// </summary>
        public MenuType MenuType { get; private set; }

        /// <summary>
        ///     Gets the metadata to pass to plugin.
        /// </summary>
        public string Metadata { get; private set; }

        /// <summary>
        ///     Gets the associated plugin type.
        /// </summary>
        public Type PluginType { get; private set; }

        /// <summary>
        ///     Gets a value indicating whether the current user has the required permission.
        /// </summary>
        public bool UserHasPermission
        {
            get => _userHasPermission;
            set
            {
                SetProperty(ref _userHasPermission, value);
                _command.NotifyCanExecuteChanged();
            }
        }

        /// <summary>
        ///     Gets the visibility option for the menu item.
        /// </summary>
        public MenuItemVisibility Visibility { get; private set; }

        #endregion

        #region Always available

        /// <summary>
        ///     Creates a menu item representing a folder.
        /// </summary>
        /// <param name="menuType">Menu type of Administration or Console.</param>
        /// <param name="displayName">Menu item display name.</param>
        /// <param name="visibility">Menu item visibility.</param>
        /// <param name="iconResourceType">Resource type associated with icon.</param>
        /// <param name="iconResourceName">Name of icon within resource type.</param>
        /// <returns>Menu item.</returns>
        public static MenuItemViewModel CreateFolder(MenuType menuType, string displayName, MenuItemVisibility visibility, Type iconResourceType = null, string iconResourceName = null)
        {
            return new MenuItemViewModel()
            {
                MenuType = menuType,
                MenuItemType = MenuItemType.Folder,
                DisplayName = displayName,
                Visibility = visibility,
                IconResourceType = iconResourceType,
                IconResourceName = iconResourceName
            };
        }

        /// <summary>
        ///     Creates a menu item representing a plugin.
        /// </summary>
        /// <param name="menuType">Menu type of Administration or Console.</param>
        /// <param name="plugin">Plugin associated with menu item.</param>
        /// <param name="pluginExecutor">Mechanism for executing plugins.</param>
        /// <param name="visibility">Menu item visibility.</param>
        /// <param name="displayName">Menu item display name.</param>
        /// <param name="metadata">Custom metadata for the plugin.</param>
        /// <param name="iconResourceType">Resource type associated with icon.</param>
        /// <param name="iconResourceName">Name of icon within resource type.</param>
        /// <returns>Menu item.</returns>
        public static MenuItemViewModel CreatePlugin(MenuType menuType, IPlugin plugin, IPluginExecutor pluginExecutor, MenuItemVisibility visibility, string displayName = null, string metadata = null, Type iconResourceType = null, string iconResourceName = null)
        {
            return new MenuItemViewModel(pluginExecutor, plugin)
            {
                MenuType = menuType,
                MenuItemType = MenuItemType.Plugin,
                DisplayName = string.IsNullOrWhiteSpace(displayName) ? plugin.DisplayName : displayName,
                PluginType = plugin.GetType(),
                Visibility = visibility,
                Metadata = metadata,
                IconResourceType = iconResourceType,
                IconResourceName = iconResourceName
            };
        }

        /// <summary>
        ///     Creates a menu item representing a separator.
        /// </summary>
        /// <param name="menuType">Menu type of Administration or Console.</param>
        /// <param name="visibility">Menu item visibility.</param>
        /// <returns>Menu item.</returns>
        public static MenuItemViewModel CreateSeparator(MenuType menuType, MenuItemVisibility visibility)
        {
            return new MenuItemViewModel()
            {
                MenuType = menuType,
                MenuItemType = MenuItemType.Separator,
                Visibility = visibility
            };
        }

        #endregion
    }
}
