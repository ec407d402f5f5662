/*
 * Plain data shapes for a deployments view. Deployment holds one record as string fields plus a
 * creation time. DeploymentsViewModel groups a list of deployment names with three device
 * collections.
 */
using System;
using System.Collections.ObjectModel;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.Deployments
{
    public class Deployment
    {
        public string Software { get; set; }
        public string Collection { get; set; }
        public string CollectionId { get; set; }
        public string Purpose { get; set; }
        public string Action { get; set; }
        public string FeatureType { get; set; }
        public DateTime Created { get; set; }
    }
    public class DeploymentsViewModel
    {
        /// <summary>
        /// None of these have initializers, so each collection is null until it is assigned.
        /// </summary>
        public ObservableCollection<string> Deployments { get; set; }
        public ObservableCollection<Device> Devices { get; set; }
        public ObservableCollection<Device> FilteredDevices { get; set; }
        public ObservableCollection<Device> SelectedDevices { get; set; }
    }
}
