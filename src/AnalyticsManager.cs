/*
 * Sends custom analytics events through Unity Analytics from a singleton that is created on first
 * use.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public class AnalyticsManager
{
	private static AnalyticsManager sInstance = null;

	public static AnalyticsManager Instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new AnalyticsManager();
			}
			return sInstance;
		}
	}

	public void TwoParameterEvent(string eventName, string name1, object value1, string name2, object value2)
	{
		// Two equal parameter names make this initializer throw, since its Add calls reject a
		// duplicate key.
		Analytics.CustomEvent(eventName, new Dictionary<string, object> { { name1, value1 }, { name2, value2 } });
	}
}
