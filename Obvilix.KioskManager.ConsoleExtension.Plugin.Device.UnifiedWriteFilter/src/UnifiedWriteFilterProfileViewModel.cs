/*
 * Backs an editor for one write-filter profile: it holds the profile's name, identifier, overlay
 * type and overlay size, plus a bindable list of file and registry exclusions, and turns them back
 * into a UnifiedWriteFilterProfile through ToProfile. Either constructor loads a fresh copy of the
 * built-in preset exclusion sets and preselects the first one. The profile constructor then copies
 * the stored values and expands the profile's two string lists into typed Exclusion entries. The
 * AddExclusion and RemoveExclusion commands change the Exclusions collection from the selected
 * preset or the selected entry. Setters notify bound views through PropertyChanged, except Name,
 * which raises PropertyChangedExtended; the event-args class at the end of the file carries its
 * old and new values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    /// <summary>
    /// Each setter here except Name assigns the field and then raises PropertyChanged
    /// unconditionally, even when the new value equals the old one, so bound views refresh on every
    /// assignment.
    /// </summary>
    public class UnifiedWriteFilterProfileViewModel : INotifyPropertyChanged
    {
        [SuppressMessage("Performance", "CA1823:Avoid unused private fields", Justification = "This field may be useful in the future")]
        private readonly ILogger<UnifiedWriteFilterProfileViewModel> _logger;

        /// <summary>
        /// Preset chosen in the picker, whose entries AddExclusion copies into Exclusions; the
        /// constructor sets it to the first preset, so it is only null if something assigns null
        /// later.
        /// </summary>
        private ExclusionSet _selectedAvailableExclusion;

        /// <summary>
        /// Entry selected in the Exclusions list and the one RemoveExclusion takes out; while it is
        /// null that command does nothing.
        /// </summary>
        private Exclusion _selectedExclusion;

        private string _name;

        private OverlayType _overlayType;

        /// <summary>
        /// Stored and handed to ToProfile without any range check, so zero or any other uint value
        /// passes through exactly as given.
        /// </summary>
        private uint _overlaySize;

        /// <summary>
        /// Filled by the constructor from GetExclusionSets, so every instance owns its own preset
        /// objects; the setter is public, raises no notification, and replacing the collection does
        /// not reset SelectedAvailableExclusion.
        /// </summary>
        public ObservableCollection<ExclusionSet> AvailableExclusions { get; set; }

        public ExclusionSet SelectedAvailableExclusion
        {
            get => _selectedAvailableExclusion;
            set
            {
                _selectedAvailableExclusion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedAvailableExclusion)));
            }
        }

        public Exclusion SelectedExclusion
        {
            get => _selectedExclusion;
            set
            {
                _selectedExclusion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedExclusion)));
            }
        }

        /// <summary>
        /// Both commands are created in the constructor and bound to ExecuteAddExclusion and
        /// ExecuteRemoveExclusion, which read the current selections at the moment they run rather
        /// than when the command was built.
        /// </summary>
        public ICommand AddExclusion { get; set; }

        public ICommand RemoveExclusion { get; set; }

        /// <summary>
        /// Carried through unchanged from the source profile into ToProfile; the logger-only
        /// constructor leaves it at Guid.Empty because nothing assigns it.
        /// </summary>
        public Guid Guid { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                // The previous value is captured before assignment so the extended event can
                // report both: renaming from "A" to "B" raises PropertyChangedExtended with old
                // "A" and new "B". No plain PropertyChanged is raised for Name, so bindings that
                // listen only to that event do not see renames.
                string currentValue = _name;
                _name = value;
                OnPropertyChangedExtended(nameof(Name), currentValue, _name);
            }
        }

        public OverlayType OverlayType
        {
            get => _overlayType;
            set
            {
                _overlayType = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverlayType)));
            }
        }

        public uint OverlaySize
        {
            get => _overlaySize;
            set
            {
                _overlaySize = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverlaySize)));
            }
        }

        /// <summary>
        /// Initialized inline, so it already exists before either constructor body runs. It can
        /// hold entries from several presets as well as those loaded from a profile, and ToProfile
        /// later splits it by type.
        /// </summary>
        public ObservableCollection<Exclusion> Exclusions { get; set; } = new ObservableCollection<Exclusion>();

        /// <summary>
        /// Loads the presets before selecting index 0, which is the first of the five sets
        /// GetExclusionSets returns; the selection setter raises PropertyChanged at a point where
        /// no outside handler can be attached yet.
        /// </summary>
        public UnifiedWriteFilterProfileViewModel(ILogger<UnifiedWriteFilterProfileViewModel> logger)
        {
            AvailableExclusions = GetExclusionSets();
            SelectedAvailableExclusion = AvailableExclusions[0];
            AddExclusion = new Command(ExecuteAddExclusion, true);
            RemoveExclusion = new Command(ExecuteRemoveExclusion, true);
            _logger = logger;
        }

        /// <summary>
        /// Chains to the logger constructor first, so presets and commands exist before the profile
        /// values are copied in. Name goes through its setter and therefore raises
        /// PropertyChangedExtended with a null old value, since the field has not been set before.
        /// </summary>
        public UnifiedWriteFilterProfileViewModel(UnifiedWriteFilterProfile profile, ILogger<UnifiedWriteFilterProfileViewModel> logger)
            : this(logger)
        {
            Name = profile.Name;
            Guid = profile.Guid;
            OverlaySize = profile.OverlaySize;
            OverlayType = profile.OverlayType;
            // A null list is skipped and an empty one adds nothing. File entries are added before
            // registry entries, so Exclusions starts as all file paths followed by all registry
            // paths, each group in the profile's own order.
            if (profile.FileExclusions != null)
                foreach (string fileExclusion in profile.FileExclusions)
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        Exclusions.Add(new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = fileExclusion
                        });
                    });
            if (profile.RegistryExclusions != null)
                foreach (string registryExclusion in profile.RegistryExclusions)
                    System.Windows.Application.Current.Dispatcher.Invoke(delegate
                    {
                        Exclusions.Add(new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = registryExclusion
                        });
                    });
        }

        /// <summary>
        /// Appends those entries of the selected preset that Contains does not find already, in the
        /// preset's order, so running it twice for the same preset adds nothing the second time.
        /// Whether an equal path coming from another preset counts as already present depends on
        /// the equality Exclusion defines.
        /// </summary>
        private void ExecuteAddExclusion()
        {
            if (SelectedAvailableExclusion == null)
                return;
            foreach (Exclusion exclusion in SelectedAvailableExclusion.Exclusions)
                if (!Exclusions.Contains(exclusion))
                    Exclusions.Add(exclusion);
        }

        /// <summary>
        /// Collection Remove deletes only the first entry equal to the selection and returns false
        /// without effect if none is found; a null selection is ignored before Remove is reached.
        /// </summary>
        private void ExecuteRemoveExclusion()
        {
            if (SelectedExclusion != null)
                Exclusions.Remove(SelectedExclusion);
        }

        /// <summary>
        /// Builds a new profile with fresh lists from the current state, so later edits to this
        /// view model do not change a profile already returned. Any entry whose Type is not File
        /// goes to RegistryExclusions. Example: entries File C:\a, Registry HKLM\x, File C:\b give
        /// FileExclusions [C:\a, C:\b] and RegistryExclusions [HKLM\x].
        /// </summary>
        public UnifiedWriteFilterProfile ToProfile()
        {
            UnifiedWriteFilterProfile unifiedWriteFilterProfile = new UnifiedWriteFilterProfile
            {
                Guid = Guid,
                Name = Name,
                OverlaySize = OverlaySize,
                OverlayType = OverlayType,
                FileExclusions = new List<string>(),
                RegistryExclusions = new List<string>()
            };
            foreach (Exclusion exclusion in Exclusions)
                if (exclusion.Type == ExclusionType.File)
                    unifiedWriteFilterProfile.FileExclusions.Add(exclusion.Path);
                else
                    unifiedWriteFilterProfile.RegistryExclusions.Add(exclusion.Path);
            return unifiedWriteFilterProfile;
        }

        /// <summary>
        /// Returns a newly built collection on each call, holding five named sets of file and
        /// registry paths in a fixed order; the constructor depends on that order when it selects
        /// index 0. Some paths appear in more than one set, sometimes with different letter case,
        /// so adding several sets can produce entries that differ only in case.
        /// </summary>
        public ObservableCollection<ExclusionSet> GetExclusionSets()
        {
            return new ObservableCollection<ExclusionSet>
            {
                new ExclusionSet
                {
                    // Paths are stored as literal strings and are not checked here; the file paths
                    // are fixed to drive C:, and the registry paths are written with the HKLM
                    // prefix.
                    Name = "ConfigMgr Client",
                    Exclusions = new List<Exclusion>
                    {
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\ComplRelayStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\StateMessageStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\CcmStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\InventoryStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\ClientEvents.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\DDMCache.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\UserAffinityStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\CertEnrollmentStore.sdf"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\CCM\\ServiceData"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\System32\\Microsoft\\Protect"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\Crypto"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Microsoft\\CCM\\StateSystem"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\Software\\Microsoft\\SystemCertificates\\SMS\\Certificates"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program Files\\Microsoft Security Client"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\Windowsupdate.log"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\Temp\\Mpcmdrun.log"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\Microsoft Antimalware"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Microsoft\\Microsoft Antimalware"
                        }
                    }
                },
                new ExclusionSet
                {
                    Name = "Windows Defender",
                    Exclusions = new List<Exclusion>
                    {
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program Files\\Windows Defender"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\Windows Defender"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\WindowsUpdate.log"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\Temp\\MpCmdRun.log"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Microsoft\\Windows Defender"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services\\WdBoot"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services\\WdFilter"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services\\WdNisSvc"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services\\WdNisDrv"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services\\WinDefend"
                        }
                    }
                },
                new ExclusionSet
                {
                    Name = "Windows",
                    Exclusions = new List<Exclusion>
                    {
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\WindowsUpdate.log"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\logs\\WindowsUpdate"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Policies\\Microsoft\\Windows\\WiredL2\\GP_Policy"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Microsoft\\dot3svc"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\dot3svc\\Profiles\\Interfaces"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Time Zones"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Control\\TimeZoneInformation"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\Network\\Downloader"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\Software\\Microsoft\\Windows\\CurrentVersion\\BITS\\StateIndex"
                        }
                    }
                },
                new ExclusionSet
                {
                    Name = "Symantec",
                    Exclusions = new List<Exclusion>
                    {
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Symantec"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Users\\All Users\\Symantec"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program files\\Symantec"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program files\\common files\\Symantec Shared"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program files(x86)\\Symantec"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program files(x86)\\common files\\Symantec"
                        }
                    }
                },
                new ExclusionSet
                {
                    Name = "Trend Micro",
                    Exclusions = new List<Exclusion>
                    {
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program Files(x86)\\Trend Micro\\OfficeScan Client"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Program Files\\Trend Micro\\OfficeScan Client"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Trend Micro OfficeScan Client"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Trend Micro Endpoint"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\System32\\dgagent"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\System32\\drivers\\sakfile.sys"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.File,
                            Path = "C:\\Windows\\System32\\drivers\\sakcd.sys"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\TrendMicro"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SOFTWARE\\Wow6432Node\\TrendMicro\\PC-cillinNTCorp"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\OfficeScanNT"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Run"
                        },
                        new Exclusion
                        {
                            Type = ExclusionType.Registry,
                            Path = "HKLM\\SYSTEM\\CurrentControlSet\\Services"
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Raised only through OnPropertyChangedExtended, which the Name setter calls; handlers
        /// receive the property name together with the old and new string values.
        /// </summary>
        public event PropertyChangedExtendedEventHandler<string> PropertyChangedExtended;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Being public, it can also be called from outside the class. It wraps the three arguments
        /// in PropertyChangedExtendedEventArgs and does nothing when no handler is attached.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "This is following the convention used in PropertyChanged")]
        public void OnPropertyChangedExtended(string property, string oldValue, string newValue)
        {
            PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs<string>(property, oldValue, newValue));
        }
    }
    /// <summary>
    /// Derives from PropertyChangedEventArgs, so a handler expecting ordinary property-change
    /// arguments can still read PropertyName. OldValue and NewValue are fixed at construction
    /// because their setters are private, though the virtual getters can be overridden.
    /// </summary>
    public class PropertyChangedExtendedEventArgs<T> : PropertyChangedEventArgs
    {
        public virtual T OldValue { get; private set; }

        public virtual T NewValue { get; private set; }

        public PropertyChangedExtendedEventArgs(string propertyName, T oldValue, T newValue) : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
