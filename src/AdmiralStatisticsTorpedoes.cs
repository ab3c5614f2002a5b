/*
 * Loads torpedo stats once on Start and shows launches, accuracy, kills and damage.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsTorpedoes : MonoBehaviour 
{	
	[SerializeField] private Text mLaunched;
	[SerializeField] private Text mAccuracy;
	[SerializeField] private Text mKills;
	[SerializeField] private Text mDamage;

	private void Start()
	{
		StatisticsTorpedoes stats = new StatisticsTorpedoes();
		stats.Load();

		// Accuracy here divides hits by torpedoes launched: 5 hits of 20 gives 25. Zero launched
		// shows 0.
		float accuracy = stats.mLaunched == 0 ? 0.0f : ((float)stats.mHits / stats.mLaunched) * 100f;
		mLaunched.text = StringUtils.GetFormatedInt(stats.mLaunched);
		mAccuracy.text = StringUtils.GetFormatetFloat(accuracy) + "%";
		mKills.text = StringUtils.GetFormatedInt(stats.mKills);
		mDamage.text = StringUtils.GetFormatedLong((uint)stats.mDamage);
	}
}
