/*
 * One named input value of a scope, with its own id.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public class ScopeInputDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
