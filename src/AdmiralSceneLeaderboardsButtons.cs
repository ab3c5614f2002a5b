/*
 * Drives the leaderboard tab row. Each of the five tab handlers stores a leaderboard type and
 * calls one shared refresh method. That method disables the chosen tab's button, swaps its
 * selected and unselected visuals, and tells the list to show that leaderboard. Start first
 * localizes the five captions and then refreshes once, so the first tab shown is whatever default
 * value mLeaderboard holds. The show-all action passes the same current type to the social bridge.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SmartLocalization;

public class AdmiralSceneLeaderboardsButtons : MonoBehaviour 
{	
	[SerializeField] private Button mByDamageButton;
	[SerializeField] private Text mByDamageText;
	[SerializeField] private GameObject mByDamageSelected;
	[SerializeField] private GameObject mByDamageUnselected;

	[SerializeField] private Button mByKillsButton;
	[SerializeField] private Text mByKillsText;
	[SerializeField] private GameObject mByKillsSelected;
	[SerializeField] private GameObject mByKillsUnselected;

	[SerializeField] private Button mByRankButton;
	[SerializeField] private Text mByRankText;
	[SerializeField] private GameObject mByRankSelected;
	[SerializeField] private GameObject mByRankUnselected;

	[SerializeField] private Button mByBattlesButton;
	[SerializeField] private Text mByBattlesText;
	[SerializeField] private GameObject mByBattlesSelected;
	[SerializeField] private GameObject mByBattlesUnselected;

	[SerializeField] private Button mByTimeButton;
	[SerializeField] private Text mByTimeText;
	[SerializeField] private GameObject mByTimeSelected;
	[SerializeField] private GameObject mByTimeUnselected;

	[SerializeField] private AdmiralSceneLeaderboardList mList;

	/// <summary>
	/// Current tab: the single source of truth for the button states, the list contents and the
	/// show-all request.
	/// </summary>
	private LeaderboardType mLeaderboard;

	private void Start()
	{
		var lm = LanguageManager.Instance;
		// Each localized caption is upper-cased first and then formatted, so the number 30 is
		// inserted into its placeholder after the case change.
		mByDamageText.text = string.Format(lm.GetTextValue("TopByDamage").ToUpper(), 30);
		mByKillsText.text = string.Format(lm.GetTextValue("TopByKills").ToUpper(), 30);
		mByRankText.text = string.Format(lm.GetTextValue("TopByRank").ToUpper(), 30);
		mByBattlesText.text = string.Format(lm.GetTextValue("TopByBattles").ToUpper(), 30);
		mByTimeText.text = string.Format(lm.GetTextValue("TopByTime").ToUpper(), 30);

		// Runs the refresh after the captions are set, so the list and the tab visuals match the
		// initial mLeaderboard before any tap.
		OnLeaderBoardChanged();
	}

	public void OnByDamageTriggered()
	{
		mLeaderboard = LeaderboardType.ByDamage;
		OnLeaderBoardChanged();
	}

	public void OnByKillsTriggered()
	{
		mLeaderboard = LeaderboardType.ByKills;
		OnLeaderBoardChanged();
	}

	public void OnByRankTriggered()
	{
		mLeaderboard = LeaderboardType.ByRank;
		OnLeaderBoardChanged();
	}

	public void OnByBattlesTriggered()
	{
		mLeaderboard = LeaderboardType.ByBattles;
		OnLeaderBoardChanged();
	}

	public void OnByTimeTriggered()
	{
		mLeaderboard = LeaderboardType.ByTime;
		OnLeaderBoardChanged();
	}

	public void OnShowAllTriggered()
	{
		// Opens the platform leaderboard for the tab currently selected, not a fixed one.
		SocialBridge.Instance.ShowLeaderBoard(mLeaderboard);
	}

	/// <summary>
	/// For each tab, the button is interactable only when that tab is not selected, and exactly one
	/// of its selected/unselected objects is active. Tapping the active tab therefore cannot
	/// re-trigger it.
	/// </summary>
	private void OnLeaderBoardChanged()
	{
		mByDamageButton.interactable = mLeaderboard != LeaderboardType.ByDamage;
		mByDamageSelected.SetActive(mLeaderboard == LeaderboardType.ByDamage);
		mByDamageUnselected.SetActive(mLeaderboard != LeaderboardType.ByDamage);

		mByKillsButton.interactable = mLeaderboard != LeaderboardType.ByKills;
		mByKillsSelected.SetActive(mLeaderboard == LeaderboardType.ByKills);
		mByKillsUnselected.SetActive(mLeaderboard != LeaderboardType.ByKills);

		mByRankButton.interactable = mLeaderboard != LeaderboardType.ByRank;
		mByRankSelected.SetActive(mLeaderboard == LeaderboardType.ByRank);
		mByRankUnselected.SetActive(mLeaderboard != LeaderboardType.ByRank);

		mByBattlesButton.interactable = mLeaderboard != LeaderboardType.ByBattles;
		mByBattlesSelected.SetActive(mLeaderboard == LeaderboardType.ByBattles);
		mByBattlesUnselected.SetActive(mLeaderboard != LeaderboardType.ByBattles);

		mByTimeButton.interactable = mLeaderboard != LeaderboardType.ByTime;
		mByTimeSelected.SetActive(mLeaderboard == LeaderboardType.ByTime);
		mByTimeUnselected.SetActive(mLeaderboard != LeaderboardType.ByTime);

		mList.ShowLeaderboard(mLeaderboard);
	}
}
