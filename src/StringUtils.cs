using System;
using System.Globalization;

/// <summary>Numbers are shown the same whatever the machine's culture: 12,345 and 2.5.</summary>
public static class StringUtils
{
	public static string GetFormatedInt(int value)
	{
		return GetFormatedLong(value);
	}

	public static string GetFormatedLong(long value)
	{
		return value.ToString("N0", CultureInfo.InvariantCulture);
	}

	/// <summary>At most two decimals: 2.5, 0.75, 25.</summary>
	public static string GetFormatetFloat(float value)
	{
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	public static string GetFullFormatedTimeSpanWithDays(TimeSpan time)
	{
		return string.Format("{0}d {1}h {2}m {3}s", time.Days, time.Hours, time.Minutes, time.Seconds);
	}
}
