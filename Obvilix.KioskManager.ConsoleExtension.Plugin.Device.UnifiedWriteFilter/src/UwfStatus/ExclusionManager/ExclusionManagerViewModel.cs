/*
 * Holds the choices for the exclusion dialog: the selected premade set, the typed custom
 * exclusion, and which button was pressed. The constructor fills five fixed set names.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.UwfStatus.ExclusionManager
{
    public class ExclusionManagerViewModel
    {
        public enum Add_Clicked
        {
            [Display(Name = "Premade")]
            Premade,
            [Display(Name = "Custom")]
            Custom,
            [Display(Name = "None")]
            None
        }

        public string SelectedExclusionSet { get; set; }

        public string CustomExclusion { get; set; }

        public ObservableCollection<string> PremadeExclusionSets { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// Until a button handler sets it, this holds the enum's default, Premade, since that
        /// member has value zero.
        /// </summary>
        public Add_Clicked Clicked { get; set; }

        public ExclusionManagerViewModel()
        {
            Populate();
        }

        private void Populate()
        {
            PremadeExclusionSets.Add("ConfigMgr Client");
            PremadeExclusionSets.Add("Windows Defender");
            PremadeExclusionSets.Add("Windows");
            PremadeExclusionSets.Add("Symantec");
            PremadeExclusionSets.Add("Trend Micro");
        }
    }
}
