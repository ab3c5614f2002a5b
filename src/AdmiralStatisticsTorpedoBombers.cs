/*
 * Loads torpedo bomber stats once on Start and fills six labels, including a hit accuracy
 * percentage derived from the counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsTorpedoBombers : MonoBehaviour 
{	
	[SerializeField] private Text mLaunched;
	[SerializeField] private Text mLost;
	[SerializeField] private Text mThrew;
	[SerializeField] private Text mAccuracy;
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDamage;

	private void Start()
	{
		StatisticsTorpedoBombers stats = new StatisticsTorpedoBombers();
		stats.Load();
		// Hits over torpedoes dropped, as a percentage: 9 hits of 36 gives 25. A count of zero
		// shows 0 instead of dividing by zero.
		float accuracy = stats.mThrew == 0 ? 0.0f : ((float)stats.mHits / stats.mThrew) * 100f;
		mLaunched.text = StringUtils.GetFormatedInt(stats.mLaunched);
		mLost.text = StringUtils.GetFormatedInt(stats.mLost);
		mThrew.text = StringUtils.GetFormatedInt(stats.mThrew);
		mAccuracy.text = StringUtils.GetFormatetFloat(accuracy) + "%";
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
	}
}
