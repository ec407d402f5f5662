/*
 * Holds the state behind the remapping page: the chosen source/target pairs, the two key lists the
 * user picks from, the current picks, and the add and remove commands. The controller loads, saves
 * and converts Mappings. No other member here is read outside this class. Adding uses the current
 * From and To picks. Removing uses the selected rows that the page passes as the command
 * parameter. Both key lists come from one fixed table, and Disable is offered only as a target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using EvviBex.Models;
using Obvilix.Windows.Input;


namespace EvviBex.Node.KeyboardRemapping
{
    public class KeyboardRemappingViewModel
    {
        public ICommand AddMapping { get; set; }
        public ICommand RemoveMapping { get; set; }

        /// <summary>
        /// Neither command reads this; removal works on the items passed to the command instead.
        /// </summary>
        public Tuple<ScancodeKey, ScancodeKey> SelectedMapping { get; set; }

        public IList<ScancodeKey> FromMappings { get; set; }
        public IList<ScancodeKey> ToMappings { get; set; }

        public ScancodeKey SelectedFromMapping { get; set; }
        public ScancodeKey SelectedToMapping { get; set; }

        /// <summary>
        /// An ObservableCollection, so the page sees additions and removals without a manual
        /// refresh. Sources are unique only for pairs added through ExecuteAddMapping, not for
        /// pairs the controller loads.
        /// </summary>
        public ObservableCollection<Tuple<ScancodeKey, ScancodeKey>> Mappings { get; set; }

        public KeyboardRemappingViewModel()
        {
            Mappings = new ObservableCollection<Tuple<ScancodeKey, ScancodeKey>>();
            // GetScancodeKeys builds a new collection on each call, so the two lists are separate,
            // and removing an item from one leaves the other intact.
            FromMappings = GetScancodeKeys();
            ToMappings = GetScancodeKeys();
            // Disable is index 0 of the table, so a key can be remapped to nothing, but nothing
            // can be chosen as a source.
            FromMappings.RemoveAt(0);   // Can't remap from Disable
            // The target starts as Disable and the source as Escape, which is the first entry left
            // after the removal.
            SelectedToMapping = ToMappings[0];
            SelectedFromMapping = FromMappings[0];
            // The add handler takes no argument, while the remove handler takes the selection
            // passed from the page.
            AddMapping = new Command(ExecuteAddMapping, true);
            RemoveMapping = new Command(ExecuteRemoveMapping, true);
        }

        /// <summary>
        /// Entries appear in both lists in this order. Disable must stay first because the
        /// constructor removes index 0 from the source list.
        /// </summary>
        private ObservableCollection<ScancodeKey> GetScancodeKeys()
        {
            // Scancode map: https://msdn.microsoft.com/en-us/library/windows/hardware/ms724872.aspx 
            return new ObservableCollection<ScancodeKey> {
                new ScancodeKey { DisplayName = "Disable", ScanCode = 0},
                new ScancodeKey { DisplayName="Escape", ScanCode=1 },
                new ScancodeKey { DisplayName="Tab", ScanCode=15 },
                new ScancodeKey { DisplayName="Left Control", ScanCode=29 },
                new ScancodeKey { DisplayName="Right Control", ScanCode=57373 },
                new ScancodeKey { DisplayName="Left Alt", ScanCode=56 },
                new ScancodeKey { DisplayName="Right Alt", ScanCode=57400 },
                new ScancodeKey { DisplayName="Delete", ScanCode=57427},
                new ScancodeKey { DisplayName="F1", ScanCode=59 },
                new ScancodeKey { DisplayName="F2", ScanCode=60 },
                new ScancodeKey { DisplayName="F3", ScanCode=61 },
                new ScancodeKey { DisplayName="F4", ScanCode=62 },
                new ScancodeKey { DisplayName="F5", ScanCode=63 },
                new ScancodeKey { DisplayName="F6", ScanCode=64 },
                new ScancodeKey { DisplayName="F7", ScanCode=65 },
                new ScancodeKey { DisplayName="F8", ScanCode=66 },
                new ScancodeKey { DisplayName="F9", ScanCode=67 },
                new ScancodeKey { DisplayName="F10", ScanCode=68 },
                new ScancodeKey { DisplayName="F11", ScanCode=87 },
                new ScancodeKey { DisplayName="F12", ScanCode=88 },
                new ScancodeKey { DisplayName="F13", ScanCode=124 },
                new ScancodeKey { DisplayName="F14", ScanCode=125 },
                new ScancodeKey { DisplayName="F15", ScanCode=126 },
                new ScancodeKey { DisplayName="F16", ScanCode=127 },
                new ScancodeKey { DisplayName="F17", ScanCode=128 },
                new ScancodeKey { DisplayName="F18", ScanCode=129 },
                new ScancodeKey { DisplayName="F19", ScanCode=130 },
                new ScancodeKey { DisplayName="F20", ScanCode=131 },
                new ScancodeKey { DisplayName="F21", ScanCode=132 },
                new ScancodeKey { DisplayName="F22", ScanCode=133 },
                new ScancodeKey { DisplayName="F23", ScanCode=134 },
                new ScancodeKey { DisplayName="F24", ScanCode=135 },
                new ScancodeKey { DisplayName="Num 0", ScanCode=82 },
                new ScancodeKey { DisplayName="Num 1", ScanCode=79 },
                new ScancodeKey { DisplayName="Num 2", ScanCode=80 },
                new ScancodeKey { DisplayName="Num 3", ScanCode=81 },
                new ScancodeKey { DisplayName="Num 4", ScanCode=75 },
                new ScancodeKey { DisplayName="Num 5", ScanCode=76 },
                new ScancodeKey { DisplayName="Num 6", ScanCode=77 },
                new ScancodeKey { DisplayName="Num 7", ScanCode=71 },
                new ScancodeKey { DisplayName="Num 8", ScanCode=72 },
                new ScancodeKey { DisplayName="Num 9", ScanCode=73 },
                new ScancodeKey { DisplayName="Num -", ScanCode=74 },
                new ScancodeKey { DisplayName="Num +", ScanCode=78 },
                new ScancodeKey { DisplayName="Num Del", ScanCode=83 },
                new ScancodeKey { DisplayName="Mute", ScanCode=57376 },
                new ScancodeKey { DisplayName="Left Windows", ScanCode=57435 },
                new ScancodeKey { DisplayName="Right Windows", ScanCode=57436 },
                new ScancodeKey { DisplayName="Windows Menu", ScanCode=57437 }
            };
        }
          
        private void ExecuteAddMapping()
        {
            // Either pick can be null when nothing is selected in its list; adding then does
            // nothing.
            if (SelectedFromMapping == null || SelectedToMapping == null)
                return;

            // Duplicates are matched by scan code, not by object, so a pair loaded from saved data
            // still blocks a new pair with the same source. A second pick for an existing source
            // is ignored without notice until the first pair is removed. Mapping a key to itself
            // is allowed.
            foreach(var mapping in Mappings) {
                if (mapping.Item1.ScanCode == SelectedFromMapping.ScanCode)
                    return;
            }
            
            Mappings.Add(new Tuple<ScancodeKey, ScancodeKey>(SelectedFromMapping, SelectedToMapping));
        }

        private void ExecuteRemoveMapping(object obj)
        {
            // Anything other than a list, or an empty selection, does nothing.
            var selectedItems = obj as IList;
            if (selectedItems == null || selectedItems.Count == 0)
                return;

            // The items are copied out first: if the passed list follows the page's selection, it
            // can change as rows leave Mappings, and enumerating a list while it changes throws.
            IList<Tuple<ScancodeKey, ScancodeKey>> removeList = new List<Tuple<ScancodeKey, ScancodeKey>>();
            foreach (var item in selectedItems) {
                // Entries that are not pairs become null, and removing null from Mappings finds
                // nothing.
                removeList.Add(item as Tuple<ScancodeKey, ScancodeKey>);
            }

            foreach (var item in removeList) {
                Mappings.Remove(item);
            }
        }
    }
}
