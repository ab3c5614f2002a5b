/*
 * Loads dive bomber stats once on Start and fills six labels, including a hit accuracy percentage
 * derived from the counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsDiveBombers : MonoBehaviour 
{	
	[SerializeField] private Text mLaunched;
	[SerializeField] private Text mLost;
	[SerializeField] private Text mThrew;
	[SerializeField] private Text mAccuracy;
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDamage;

	private void Start()
	{
		StatisticsDiveBombers stats = new StatisticsDiveBombers();
		stats.Load();
		// Accuracy is hits over bombs thrown, as a percentage; the float cast avoids integer
		// division. For example, 30 hits of 120 thrown gives 25. With nothing thrown it shows 0
		// instead of dividing by zero.
		float accuracy = stats.mThrew == 0 ? 0.0f : ((float)stats.mHits / stats.mThrew) * 100f;
		mLaunched.text = StringUtils.GetFormatedInt(stats.mLaunched);
		mLost.text = StringUtils.GetFormatedInt(stats.mLost);
		mThrew.text = StringUtils.GetFormatedInt(stats.mThrew);
		mAccuracy.text = StringUtils.GetFormatetFloat(accuracy) + "%";
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
	}
}
