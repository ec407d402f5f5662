/*
 * Kinds of count recorded as a trend data point.
 */
namespace Obvilix.RightClickTools.Dto
{
    public enum TrendDataPointType
    {
        NumberCompliant,
        NumberNonCompliant,
        NumberTotal
    }
}
