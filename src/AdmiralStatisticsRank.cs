/*
 * Fills the rank panel from player data once on Start: level number, icon, localized caption, and
 * a progress bar plus point text across the current level's point range.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class AdmiralStatisticsRank : MonoBehaviour 
{	
	[SerializeField] private Text mBigRank;
	[SerializeField] private RankIconController mRankIconController;
	[SerializeField] private Text mBottomRank;
	[SerializeField] private Image mProgressFill;
	[SerializeField] private Text mRankPoints;

	private void Start()
	{
		PlayerData playerData = GameData.Instance.GetPlayerData();
		int level = playerData.CurrentLevel();
		int start = playerData.GetLevelRank(level);
		// end is one below the next level's threshold, so the range covers only the current
		// level's points.
		int end = playerData.GetLevelRank(level + 1) - 1;
		int rank = playerData.Rank();
		mBigRank.text = level.ToString();
		mRankIconController.SetLevel(level);
		mBottomRank.text = LanguageManager.Instance.GetTextValue("Rank").ToUpper() + " " + level;
		// Example: start 100, next threshold 200 so end is 199, rank 150 gives 50/99 ≈ 0.505. The
		// float cast keeps the fraction from truncating to 0.
		mProgressFill.fillAmount = (float)(rank - start) / (end - start);
		mRankPoints.text = StringUtils.GetFormatedInt(rank) + " / " + StringUtils.GetFormatedInt(end);
	}
}
