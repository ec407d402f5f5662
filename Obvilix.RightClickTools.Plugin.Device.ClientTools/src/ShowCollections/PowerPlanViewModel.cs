/*
 * Copies a PowerPlan's schedule and collection fields into one object of settable strings, and
 * adds a folder name passed in by the caller.
 */
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections
{
    public class PowerPlanViewModel
    {
        public string PeakName { get; set; }
        public string PeakDuration { get; set; }
        public string PeakEnd { get; set; }
        public string PeakStart { get; set; }
        public string ApplySettings { get; set; }
        public string NonPeakName { get; set; }
        public string WakeTime { get; set; }
        public string CollectionID { get; set; }
        public string CollectionName { get; set; }
        public string CollectionFolder { get; set; }

        /// <summary>
        /// Each value is copied once, here; later changes to powerPlan do not reach this object. A
        /// null powerPlan throws a NullReferenceException at the first read.
        /// </summary>
        public PowerPlanViewModel(PowerPlan powerPlan, string collectionFolder)
    {
            PeakDuration = powerPlan.PeakDuration;
            PeakName = powerPlan.PeakName;
            PeakEnd = powerPlan.PeakEnd;
            PeakStart = powerPlan.PeakStart;
            ApplySettings = powerPlan.ApplySettings;
            NonPeakName = powerPlan.NonPeakName;
            WakeTime = powerPlan.WakeTime;
            CollectionID = powerPlan.CollectionID;
            CollectionName = powerPlan.CollectionName;
            // Stored as passed, with no check, so it may be null or empty.
            CollectionFolder = collectionFolder;
        }
    }
}
