/*
 * Holds parameter names; Criteria labels each action's criteria input.
 */
namespace Obvilix.RightClickTools.Plugins.WUA.Abstractions
{
    public static class Parameters
    {
        public const string Criteria = "Criteria";
        public const string Updates = "updates";
    }
}
