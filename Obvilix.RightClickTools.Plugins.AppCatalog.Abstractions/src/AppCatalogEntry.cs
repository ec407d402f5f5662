/*
 * Describes one catalog application: publisher, name, architecture, language and latest-version
 * data. Equality and the hash code both use only Id, so entries with the same Id match in sets and
 * dictionaries whatever their other fields hold.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions
{
    public class AppCatalogEntry : IEquatable<AppCatalogEntry>
    {
        public Guid Id { get; set; }
        [Required]
        public string Publisher { get; set; }
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Computed from Publisher and Name, so JSON leaves it out; Publisher "A" with Name "B"
        /// gives "A B".
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public string FullName => $"{Publisher} {Name}";
        public string Architecture { get; set; }
        public string SupportedIntegrations { get; set; }
        public string Language { get; set; }
        public string LatestVersion { get; set; }
        public Guid? LatestVersionId { get; set; }
        public DateTime? LatestVersionPublishDate { get; set; }
        public DateTime Created { get; set; }
        public string IconUrl { get; set; }

        public bool IsCustomApplication { get; set; }

        public virtual bool Equals(AppCatalogEntry other)
        {
            // A null argument gives a null Guid?, which never equals Id, so the result is false.
            return Id == other?.Id;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as AppCatalogEntry);
        }
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        public override string ToString()
        {
            return $"{FullName} {Language} {Architecture}";
        }
    }

}
