/*
 * Loads interceptor stats once on Start and shows the launched and kill counts as formatted
 * integers.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsInterceptors : MonoBehaviour 
{	
	[SerializeField] private Text mLaunched;
	[SerializeField] private Text mKills;

	private void Start()
	{
		StatisticsInterceptors stats = new StatisticsInterceptors();
		stats.Load();
		mLaunched.text = StringUtils.GetFormatedInt(stats.mLaunched);
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
	}
}
