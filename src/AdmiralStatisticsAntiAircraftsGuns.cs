/*
 * Loads anti-aircraft gun stats once on Start and shows kills and damage, with damage cast to uint
 * before formatting.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsAntiAircraftsGuns : MonoBehaviour 
{	
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDamage;

	private void Start()
	{
		StatisticsAntiAircraftGuns stats = new StatisticsAntiAircraftGuns();
		stats.Load();
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
	}
}
