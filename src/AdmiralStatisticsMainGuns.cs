/*
 * Loads main gun stats once on Start and shows shots, kills and damage, with damage cast to uint
 * before long formatting.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsMainGuns : MonoBehaviour 
{	
	[SerializeField] private Text mShots;
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDamage;

	private void Start()
	{
		StatisticsMainGuns stats = new StatisticsMainGuns();
		stats.Load();

		mShots.text = StringUtils.GetFormatedInt(stats.mShots);
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
	}
}
