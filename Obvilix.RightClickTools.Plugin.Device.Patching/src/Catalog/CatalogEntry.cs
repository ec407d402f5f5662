using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;

namespace Obvilix.RightClickTools.Plugin.Device.Patching.Catalog
{
    /// <summary>
    /// A row of the RCT Patching Catalog tab.
    /// </summary>
    public class CatalogEntry : ExpandableBase
    {
        public CatalogEntry(IExpandableView parentView) : base(parentView)
        {
            EnableItemNesting = false;
        }

        [ColumnDisplay(DisplayName = "Name")]
        public string Name { get; set; }

        [ColumnDisplay(DisplayName = "Publisher")]
        public string Publisher { get; set; }

        [ColumnDisplay(DisplayName = "Latest Version")]
        public string LatestVersion { get; set; }

        [ColumnDisplay(DisplayName = "Created")]
        public DateTime Created { get; set; }

        [ColumnDisplay(DisplayName = "Architecture")]
        public string Architecture { get; set; }

        [ColumnDisplay(DisplayName = "Supported Integrations")]
        public string SupportedIntegrations { get; set; }

        [ColumnDisplay(DisplayName = "Language")]
        public string Language { get; set; }

        public string LatestVersionId { get; set; }

        [ColumnDisplay(DisplayName = "Custom Application")]
        public string IsCustomApplication { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
