using System;
using System.Linq;
using EvviBex.Models;
using EvviBex.Node.Base;

namespace EvviBex.Node.UnifiedWriteFilter
{
    /// <summary>
    /// Configurator node for the Unified Write Filter: sets the overlay type and size and the file
    /// and registry exclusions through <see cref="UWFManager"/> (WMI), protects the system volume
    /// and turns the filter on for the next session; roll-back removes the exclusions and turns the
    /// filter off.
    /// </summary>
    public class UnifiedWriteFilterController : ConfiguratorControllerBase
    {
        // UWF_OverlayConfig.Type values.
        private const uint RamOverlayType = 0;
        private const uint DiskOverlayType = 1;

        private const uint BytesPerMegabyte = 1024 * 1024;

        private readonly UnifiedWriteFilterViewModel _vm;
        private readonly UWFManager _uwf = new UWFManager();

        public UnifiedWriteFilterController()
        {
            ModelType = Guid.Parse("0b5d3f51-d783-44fb-88e6-f2f9e4cc2b6d");
            _vm = new UnifiedWriteFilterViewModel();
        }

        public override bool Apply()
        {
            var data = (UnifiedWriteFilterData)SaveModelData();

            _uwf.UWF_Volume_Protect(Environment.GetEnvironmentVariable("SystemDrive") ?? "C:");

            if (data.FileBasedOverlay.HasValue)
            {
                _uwf.UWF_OverlayConfig_SetType(data.FileBasedOverlay.Value ? DiskOverlayType : RamOverlayType);
            }

            if (data.OverlaySize.HasValue)
            {
                // The model holds bytes, UWF takes megabytes.
                _uwf.UWF_OverlayConfig_SetMaximumSize(data.OverlaySize.Value / BytesPerMegabyte);
            }

            foreach (var exclusion in data.Exclusions)
            {
                Logger.Debug("Apply() - Adding {Type} exclusion {Path}", exclusion.ExclusionType, exclusion.Path);
                if (exclusion.ExclusionType == ExclusionType.Registry)
                    _uwf.UWF_RegistryFilter_AddExclusion(exclusion.Path);
                else
                    _uwf.UWF_Volume_AddExclusion(exclusion.Path);
            }

            _uwf.UWF_Filter_Enable();
            return true;
        }

        public override bool IsApplied()
        {
            var data = (UnifiedWriteFilterData)SaveModelData();

            if (data.FileBasedOverlay.HasValue &&
                _uwf.UWF_OverlayConfig_GetType() != (data.FileBasedOverlay.Value ? DiskOverlayType : RamOverlayType))
            {
                return false;
            }

            if (data.OverlaySize.HasValue && _uwf.UWF_OverlayConfig_GetMaximumSize() != data.OverlaySize.Value / BytesPerMegabyte)
            {
                return false;
            }

            return data.Exclusions.All(exclusion => exclusion.ExclusionType == ExclusionType.Registry
                ? _uwf.UWF_RegistryFilter_FindExclusion(exclusion.Path) == true
                : _uwf.UWF_Volume_FindExclusion(exclusion.Path) == true);
        }

        public override bool RollBack()
        {
            foreach (var exclusion in _vm.Exclusions)
            {
                if (exclusion.Type == ExclusionType.Registry)
                    _uwf.UWF_RegistryFilter_RemoveExclusion(exclusion.Path);
                else
                    _uwf.UWF_Volume_RemoveExclusion(exclusion.Path);
            }

            _uwf.UWF_Filter_Disable();
            return true;
        }

        public override bool ApplyUserConfiguration()
        {
            return true;
        }

        public override bool IsUserConfigurationApplied()
        {
            return true;
        }

        public override bool RollBackUserConfiguration()
        {
            return true;
        }

        public override void LoadModelData(IModelData data)
        {
            if (!(data is UnifiedWriteFilterData uwfData))
                return;

            _vm.RamOverlay = uwfData.FileBasedOverlay == false;
            _vm.HddOverlay = uwfData.FileBasedOverlay == true;
            _vm.OverlaySize = uwfData.OverlaySize?.ToString();

            _vm.Exclusions.Clear();
            foreach (var rule in uwfData.Exclusions ?? Enumerable.Empty<UnifiedWriteFilterExclusionRule>())
            {
                _vm.Exclusions.Add(new Exclusion { Type = rule.ExclusionType, Path = rule.Path });
            }
        }

        public override IModelData SaveModelData()
        {
            var data = new UnifiedWriteFilterData
            {
                FileBasedOverlay = _vm.HddOverlay ? true : _vm.RamOverlay ? false : (bool?)null,
                OverlaySize = uint.TryParse(_vm.OverlaySize, out var size) ? size : (uint?)null
            };

            foreach (var exclusion in _vm.Exclusions)
            {
                data.Exclusions.Add(new UnifiedWriteFilterExclusionRule { ExclusionType = exclusion.Type, Path = exclusion.Path });
            }

            return data;
        }

        public override void LoadUI()
        {
            Page = new UnifiedWriteFilterPage { DataContext = _vm };
            IsInputComplete = true;
        }
    }
}
