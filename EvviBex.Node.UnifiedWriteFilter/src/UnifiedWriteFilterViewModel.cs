/*
 * Backs the exclusion editor: a list of exclusion sets to choose from, a working list of
 * exclusions, and overlay and state locker settings. AddExclusion copies the chosen set into the
 * working list and RemoveExclusion drops the chosen entry. Scalar setters raise PropertyChanged,
 * while the two lists report item changes through ObservableCollection.
 */
using EvviBex.Models;
using Obvilix.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace EvviBex.Node.UnifiedWriteFilter
{
    public class UnifiedWriteFilterViewModel : INotifyPropertyChanged
    {
        private ExclusionSet _selectedAvailableExclusion;
        private bool _enableStateLocker;
        /// <summary>
        /// RamOverlay and HddOverlay are independent flags; nothing in this class keeps them
        /// mutually exclusive.
        /// </summary>
        private bool _ramOverlay = false;
        private bool _hddOverlay = false;
        private string _overlaySize;
        private Exclusion _selectedExclusion;

        public UnifiedWriteFilterViewModel()
        {
            AvailableExclusions = new ObservableCollection<ExclusionSet>();

            Exclusions = new ObservableCollection<Exclusion>();

            // The collections are created before the commands, so the wrapped methods never see a
            // null list.
            AddExclusion = new Command(addExclusion, true);
            RemoveExclusion = new Command(removeExclusion, true);
        }

        /// <summary>
        /// This setter raises no PropertyChanged, so a replaced collection goes unseen by bound
        /// views; change its items instead.
        /// </summary>
        public ObservableCollection<ExclusionSet> AvailableExclusions { get; set; }

        public ExclusionSet SelectedAvailableExclusion
        {
            get { return _selectedAvailableExclusion; }
            set
            {
                _selectedAvailableExclusion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedAvailableExclusion)));
            }
        }

        public ObservableCollection<Exclusion> Exclusions { get; set; }

        public Exclusion SelectedExclusion
        {
            get { return _selectedExclusion; }
            set
            {
                _selectedExclusion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedExclusion)));
            }
        }

        public ICommand AddExclusion { get; set; }
        public ICommand RemoveExclusion { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Contains relies on Exclusion's default reference equality, because Exclusion does not
        /// override Equals. Adding the same set twice therefore adds nothing the second time, but a
        /// separate object with equal Type and Path is added again.
        /// </summary>
        private void addExclusion()
        {
            // With no set chosen, the command does nothing.
            if (SelectedAvailableExclusion is null)
                return;

            foreach(Exclusion exc in SelectedAvailableExclusion.Exclusions)
            {
                if (!Exclusions.Contains(exc))
                    Exclusions.Add(exc);
            }
        }

        public bool EnableStateLocker
        {
            get
            {
                return _enableStateLocker;
            }
            set
            {
                _enableStateLocker = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EnableStateLocker)));
            }
        }

        /// <summary>
        /// Remove also matches by reference. An absent item leaves the list unchanged, and
        /// SelectedExclusion keeps its value after removal.
        /// </summary>
        private void removeExclusion()
        {
            if (SelectedExclusion is null)
                return;

            Exclusions.Remove(SelectedExclusion);
        }

        public bool RamOverlay
        {
            get
            {
                return _ramOverlay;
            }
            set
            {
                _ramOverlay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RamOverlay)));
            }
        }

        public bool HddOverlay
        {
            get
            {
                return _hddOverlay;
            }
            set
            {
                _hddOverlay = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HddOverlay)));
            }
        }

        /// <summary>
        /// Kept as text; nothing here parses or checks it, so any string, including null or empty,
        /// is stored as given.
        /// </summary>
        public string OverlaySize
        {
            get
            {
                return _overlaySize;
            }
            set
            {
                _overlaySize = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverlaySize)));
            }
        }
    }
}
