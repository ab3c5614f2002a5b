/*
 * Loads skill stats once on Start and shows kill/death ratio, kills, deaths, damage and total
 * time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsSkill : MonoBehaviour 
{	
	[SerializeField] private Text mKDRatio;
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDeaths;
	[SerializeField] private Text mDamage;
	[SerializeField] private Text mTime;

	private void Start()
	{
		StatisticsSkill stats = new StatisticsSkill();
		stats.Load();

		// With zero deaths the ratio shows 1 rather than dividing by zero; otherwise, for example,
		// 12 kills and 4 deaths gives 3.
		float kdratio = stats.mDeaths == 0 ? 1.0f : (float)stats.mKills / stats.mDeaths;
		mKDRatio.text = StringUtils.GetFormatetFloat(kdratio);
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDeaths.text = StringUtils.GetFormatedInt(stats.mDeaths);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
		// mTime is read as seconds, since it fills the seconds argument of TimeSpan.
		mTime.text = StringUtils.GetFullFormatedTimeSpanWithDays(new TimeSpan(0, 0, stats.mTime));
	}
}
