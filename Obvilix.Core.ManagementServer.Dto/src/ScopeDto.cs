/*
 * Defines a scope: its type and class, a plugin action with its input and output parameter names,
 * a maximum age, and inputs.
 */
using System.Collections.Generic;

namespace Obvilix.Core.ManagementServer.Dto
{
    public class ScopeDto
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }
        public string Plugin { get; set; }
        public string ActionName { get; set; }
        public int MaxAgeInMinutes { get; set; }
        public string ActionInputParameter { get; set; }
        public string ScopeOutputParameter { get; set; }
        public ScopeType ScopeType { get; set; }
        public ScopeClassDto ScopeClass { get; set; }
        /// <summary>
        /// Starts as an empty list, so inputs can be added without a null check.
        /// </summary>
        public List<ScopeInputDto> Inputs { get; set; } = new List<ScopeInputDto>();
    }
}
