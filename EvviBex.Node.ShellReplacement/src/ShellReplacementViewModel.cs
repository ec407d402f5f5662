/*
 * Holds the editable state of the shell replacement page and raises PropertyChanged from each
 * scalar setter. AvailableShells is a catalogue of shell templates. AddShell clones the selected
 * template into Shells, the configured list that the controller saves and applies, and RemoveShell
 * deletes the selected configured shell and moves the selection to a neighbour. The UWP template
 * is created only on OS version 6.2 or later, and UseExplorer adds it to or removes it from the
 * catalogue.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using EvviBex.Models;
using Obvilix.Windows.Input;
using System;

namespace EvviBex.Node.ShellReplacement
{
    public class ShellReplacementViewModel : INotifyPropertyChanged
    {
        private IShell _selectedAvailableShell;
        private IShell _selectedShell;
        /// <summary>
        /// Created once in the constructor, or left null on older OS versions. UseExplorer adds and
        /// removes this same instance.
        /// </summary>
        private readonly IShell _uwpShell;
        private ShellReplacementData.WindowStyle _selectedWindowStyle;
        private string _path;
        private bool _useExplorer;
        private bool _stickyKeys;
        private bool _tileWindows;
        private bool _removeWindowBorders;

        public IShell SelectedAvailableShell
        {
            get => _selectedAvailableShell;
            set
            {
                _selectedAvailableShell = value;
                OnPropertyChanged(nameof(SelectedAvailableShell));
            }
        }

        public IShell SelectedShell
        {
            get => _selectedShell; 
            set
            {
                _selectedShell = value;
                OnPropertyChanged(nameof(SelectedShell));
            }
        }

        public ShellReplacementData.WindowStyle SelectedWindowStyle
        {
            get => _selectedWindowStyle; 
            set
            {
                _selectedWindowStyle = value;
                OnPropertyChanged(nameof(SelectedWindowStyle));
            }
        }

        public ObservableCollection<IShell> AvailableShells { get; set; } = new ObservableCollection<IShell>();

        public ObservableCollection<IShell> Shells { get; set; } = new ObservableCollection<IShell>();

        /// <summary>
        /// Names of every WindowStyle value, ordered by numeric value and filled once in the
        /// constructor.
        /// </summary>
        public ObservableCollection<string> Styles { get;  set; }

        public string Path 
        { 
            get => _path; 
            set
            {
                _path = value;
                OnPropertyChanged(nameof(Path));
            }
        }

        public bool UseExplorer 
        { 
            get => _useExplorer;
            set
            {
                _useExplorer = value;

                // Each true assignment appends the template, so repeated true assignments add it
                // more than once, while each false assignment removes one occurrence.
                // LoadModelData sets this property, so loading data also changes the catalogue.
                if(_useExplorer && _uwpShell != null)
                {
                    AvailableShells.Add(_uwpShell);
                }
                else if(!_useExplorer && _uwpShell != null)
                {
                    AvailableShells.Remove(_uwpShell);
                }

                OnPropertyChanged(nameof(UseExplorer));
            }
        }

        public bool StickyKeys
        {
            get => _stickyKeys; 
            set
            {
                _stickyKeys = value;
                OnPropertyChanged(nameof(StickyKeys));
            }
        }

        public bool TileWindows
        {
            get => _tileWindows;
            set
            {
                _tileWindows = value;
                OnPropertyChanged(nameof(TileWindows));
            }
        }

        public bool RemoveWindowBorders
        {
            get => _removeWindowBorders; 
            set
            {
                _removeWindowBorders = value;
                OnPropertyChanged(nameof(RemoveWindowBorders));
            }
        }

        public Command AddShell { get; set; }
        public Command RemoveShell { get; set; }

        public ShellReplacementViewModel()
        {
            Styles = new ObservableCollection<string>();

            // Sorting by the underlying int keeps Styles in enum value order, whatever order
            // GetValues would give.
            foreach (ShellReplacementData.WindowStyle style in Enum.GetValues(typeof(ShellReplacementData.WindowStyle)).Cast<ShellReplacementData.WindowStyle>().OrderBy(x => (int)x).ToList())
            {
                Styles.Add(style.ToString());
            }
            SelectedWindowStyle = ShellReplacementData.WindowStyle.Normal;

            AddShell = new Command(ExecuteAddShell, true);
            RemoveShell = new Command(ExecuteRemoveShell, true);

            AvailableShells.Add(new GoogleChromeShell());
            AvailableShells.Add(new GoogleChrome64BitShell());
            AvailableShells.Add(new InternetExplorerShell());
            AvailableShells.Add(new MozillaFirefoxShell());
            AvailableShells.Add(new MicrosoftEdgeShell());

            // The UWP template is created but not added to AvailableShells here; it appears only
            // once UseExplorer is set to true.
            if (System.Environment.OSVersion.Version >= System.Version.Parse("6.2"))
            {
                _uwpShell = new UwpShell
                {
                    DisplayName = "UWP Application"
                };
            }

            AvailableShells.Add(new GenericShell { DisplayName = "Win32 Application" });
            
            // The catalogue always holds at least the browser and Win32 entries, so index 0
            // exists.
            SelectedAvailableShell = AvailableShells[0];
        }

        private void ExecuteAddShell()
        {
            if (SelectedAvailableShell == null)
            {
                return;
            }

            // Adds Clone() rather than the template instance itself, so the same template can be
            // added several times as separate entries.
            Shells.Add(SelectedAvailableShell.Clone());
        }

        private void ExecuteRemoveShell()
        {
            if (SelectedShell == null)
            {
                return;
            }

            // If SelectedShell is not in Shells, IndexOf gives -1 and Remove does nothing, so the
            // clamp below selects Shells[0].
            int index = Shells.IndexOf(SelectedShell);
            Shells.Remove(SelectedShell);

            // Keeps the selection at the removed item's position, clamped to the new last index.
            // Removing index 2 of three items selects the new index 1. Removing the only item
            // leaves SelectedShell pointing at the removed shell, because Count is 0.
            index = Math.Min(index, Shells.Count - 1);
            index = Math.Max(0, index);

            if (Shells.Count > 0)
            {
                SelectedShell = Shells[index];
            }
        }

        #region PropertyChanged Implementation

        /// <summary>
        /// Occurs when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Notifies the viewmodel's subscribers when a model property has changed.
        /// </summary>
        /// <param name="property">The name of the viewmodel property.</param>
        private void OnPropertyChanged(string property)
        {
            // The null-conditional invoke makes raising the event with no subscribers a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
