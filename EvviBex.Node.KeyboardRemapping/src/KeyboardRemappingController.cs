/*
 * Writes the user's key remaps into the machine-wide Windows "Scancode Map" registry value, and
 * checks or deletes that value. The view model's Mappings list is the shared state: LoadModelData
 * fills it, the page edits it, and SaveModelData, Apply and IsApplied read it. Apply and IsApplied
 * build their bytes from that list with the same converter. The per-user methods do nothing and
 * report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using EvviBex.Models;
using EvviBex.Node.Base;

namespace EvviBex.Node.KeyboardRemapping
{
    public class KeyboardRemappingController : ConfiguratorControllerBase
    {
        /// <summary>
        /// The page created in LoadUI gets this same instance as its DataContext, so edits made
        /// there are what Apply writes.
        /// </summary>
        private readonly KeyboardRemappingViewModel _vm;

        public KeyboardRemappingController()
        {
            ModelType = new Guid("A9C7CDCC-A378-4177-85DC-9B5DF3DC9437");
            _vm = new KeyboardRemappingViewModel();
        }

        public override bool Apply()
        {
            // The whole value is overwritten, so remaps set outside this list are dropped; an
            // empty list writes a 16-byte map that holds only the terminator.
            var codeMappings = KeyMappingToScanCode(_vm.Mappings);
            using (var localkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)) using(var key = localkey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Keyboard Layout", true)) {
                key.SetValue("Scancode Map", codeMappings, RegistryValueKind.Binary);
            }
            return true;
        }

        public override bool ApplyUserConfiguration()
        {
            return true;
        }

        public override bool IsApplied()
        {
            var codeMappings = KeyMappingToScanCode(_vm.Mappings);
            using (var localkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)) using (var key = localkey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Keyboard Layout", true)) {
                // A missing value reads as null, which means nothing was written or RollBack
                // deleted it, so it counts as not applied.
                var mappings = (byte[])key.GetValue("Scancode Map", null);
                if (mappings == null) {
                    return false;
                }
                // The check passes only when the stored bytes match what Apply would write now,
                // byte for byte, including entry order.
                if (codeMappings.SequenceEqual(mappings)) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        public override bool IsUserConfigurationApplied()
        {
            return true;
        }

        public override void LoadModelData(IModelData data)
        {
            var remappingData = data as KeyboardRemappingData;

            if (remappingData == null)
                return;

            // Clearing first makes the loaded list replace the current one; duplicate sources in
            // the data are kept here and dropped only when bytes are built.
            _vm.Mappings.Clear();
            foreach(var mapping in remappingData.Mappings) {
                _vm.Mappings.Add(mapping);
            }
        }

        public override void LoadUI()
        {
            Page = new KeyboardRemappingPage { DataContext = _vm };
            // Input counts as complete at once, so an empty mapping list is also accepted.
            IsInputComplete = true;
        }

        public override void NavigateAway()
        {
        }

        public override void NavigateTo()
        {
        }

        public override bool RollBack()
        {
            using (var localkey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (var key = localkey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Keyboard Layout", true)) {
                // Passing false means an absent value raises no error, so RollBack succeeds even
                // if Apply never ran.
                key.DeleteValue("Scancode Map", false);
            }
            return true;
        }

        public override bool RollBackUserConfiguration()
        {
            return true;
        }

        public override IModelData SaveModelData()
        {
            var data = new KeyboardRemappingData();
            foreach (var mapping in _vm.Mappings) {
                data.Mappings.Add(mapping);
            }
            return data;
        }

        /// <summary>
        /// Converts Obvilix key mappings to Windows scancode as a byte array.
        /// </summary>
        private byte[] KeyMappingToScanCode(IList<Tuple<ScancodeKey, ScancodeKey>> codeMappings)
        {
            // Keyed by source scan code, so when a source appears twice the first pair in list
            // order wins: [(Escape→Tab), (Escape→F1)] gives {1: 15}.
            var uniqueRemaps = new Dictionary<ushort, ushort>();
            foreach(var mapping in codeMappings) {
                // if we already have this key remapped to something, ignore this remapping
                if(!uniqueRemaps.ContainsKey(mapping.Item1.ScanCode)) {
                    uniqueRemaps.Add(mapping.Item1.ScanCode, mapping.Item2.ScanCode);
                }
            }

            return KeyMappingToScanCode(uniqueRemaps);
        }
        /// <summary>
        /// Converts Obvilix key mappings to Windows scancode as a byte array.
        /// </summary>
        private byte[] KeyMappingToScanCode(Dictionary<ushort, ushort> codeMappings)
        {
            // Layout: 8 zero header bytes, a 4-byte entry count, 4 bytes per entry, then 4 zero
            // bytes. Two mappings give 12 + 8 + 4 = 24 bytes.
            int mapCount = codeMappings.Count;
            // header + mappings + terminator
            byte[] rawkeyMap = new byte[12 + mapCount * 4 + 4];

            // The count includes the terminating entry, so two mappings store 3 at offsets 8 to
            // 11, low byte first on a little-endian machine.
            byte[] countBytes = BitConverter.GetBytes(mapCount + 1);
            int dest = 8;
            foreach (byte countByte in countBytes)
            {
                rawkeyMap[dest] = countByte;
                dest++;
            }

            dest = 12;

            foreach (var mapping in codeMappings)
            {
                // Each entry holds the target code first and the source code second, two bytes
                // each, so Escape→Tab (1→15) becomes 0F 00 01 00. A target of 0 (Disable) turns
                // the source key off.
                foreach (byte targetByte in BitConverter.GetBytes(mapping.Value))
                {
                    rawkeyMap[dest] = targetByte;
                    dest++;
                }
                foreach (byte sourceByte in BitConverter.GetBytes(mapping.Key))
                {
                    rawkeyMap[dest] = sourceByte;
                    dest++;
                }
            }

            // The last four bytes are never written, so they stay zero and form the terminator.
            return rawkeyMap;
        }

    }
}
