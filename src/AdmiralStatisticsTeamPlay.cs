/*
 * Loads team play stats once on Start and shows victories, defeats and the victory share as both a
 * fill bar and a number.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdmiralStatisticsTeamPlay : MonoBehaviour 
{	
	[SerializeField] private Image mVDFill;
	[SerializeField] private Text mVDRatio;
	[SerializeField] private Text mVictories;
	[SerializeField] private Text mDefeats;

	private void Start()
	{
		StatisticsTeamPlay stats = new StatisticsTeamPlay();
		stats.Load();

		int battles = stats.mVictories + stats.mDefeats;
		// Share of battles won: 3 wins and 1 defeat gives 0.75. With no battles the bar shows full
		// at 1. The ratio text shows this same 0–1 fraction, not a percentage.
		float fill = battles == 0 ? 1.0f : (float)stats.mVictories / battles;
		mVDFill.fillAmount = fill;
		mVDRatio.text = StringUtils.GetFormatetFloat(fill);
		mVictories.text = StringUtils.GetFormatedInt(stats.mVictories);
		mDefeats.text = StringUtils.GetFormatedInt(stats.mDefeats);
	}
}
