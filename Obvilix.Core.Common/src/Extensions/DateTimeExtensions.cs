/*
 * Date helpers for turning a value into a UTC offset and for snapping a time to the bounds of its
 * day.
 */
namespace Obvilix.Core.Common.Extensions;

public static class DateTimeExtensions
{
	public static DateTimeOffset ToDateTimeOffsetFromUtc(this DateTime time)
	{
		// Rebuilds the value with Kind Utc without shifting the clock, and drops any ticks finer
		// than one millisecond.
		var sinceUnixEpochIncludingMilliseconds = new DateTime(time.Year,
															   time.Month,
															   time.Day,
															   time.Hour,
															   time.Minute,
															   time.Second,
															   time.Millisecond,
															   DateTimeKind.Utc);


		return new DateTimeOffset(sinceUnixEpochIncludingMilliseconds);
	}

	public static DateTime FloorDay(this DateTime time) =>
		new(time.Year, time.Month, time.Day, 0, 0, 0, time.Kind);

	/// <summary>
	/// Midnight plus one day minus one tick, e.g. 2:15 PM becomes 23:59:59.9999999 of the same day,
	/// keeping the Kind.
	/// </summary>
	public static DateTime CeilingDay(this DateTime time) =>
		time.FloorDay().AddTicks(TimeSpan.TicksPerDay - 1);
}
