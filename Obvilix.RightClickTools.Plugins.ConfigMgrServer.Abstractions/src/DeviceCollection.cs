using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A device collection with its folder, collection variables, maintenance windows and power plans.
    /// </summary>
    [DataContract]
    public class DeviceCollection : Collection
    {
        [DataMember]
        public string FolderPath { get; set; }
        [DataMember]
        public List<CollectionVariable> Variables { get; set; }
        [DataMember]
        public List<MaintenanceWindow> MaintenanceWindows { get; set; }
        [DataMember]
        public List<PowerPlan> PowerPlan { get; set; }
    }
}
