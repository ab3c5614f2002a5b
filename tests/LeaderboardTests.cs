/*
 * Checks what the leaderboards scene shows after scores are submitted under named accounts. The
 * scene is loaded and run for one frame. Each tab press then needs another frame before the button
 * states and the list text are read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LeaderboardTests : GameTest
{
	private static AdmiralSceneLeaderboardsButtons LoadLeaderboards()
	{
		// The buttons component is taken from index 0 of what LoadScene returns. The list
		// component is read only through its text object.
		AdmiralSceneLeaderboardsButtons buttons = (AdmiralSceneLeaderboardsButtons)Host.LoadScene(
			typeof(AdmiralSceneLeaderboardsButtons), typeof(AdmiralSceneLeaderboardList))[0];
		Host.RunFrame();
		return buttons;
	}

	[Fact]
	public void TabPressSelectsItAndListsItsBoardInScoreOrder()
	{
		SignIn("Anna");
		SocialBridge.Instance.SubmitLeaderboardScore(LeaderboardType.ByKills, 40);
		SocialBridge.Instance.SubmitLeaderboardScore(LeaderboardType.ByTime, 90000);
		SignIn("Ben");
		SocialBridge.Instance.SubmitLeaderboardScore(LeaderboardType.ByKills, 75);
		AdmiralSceneLeaderboardsButtons buttons = LoadLeaderboards();
		Assert.Equal("TOP 30 BY KILLS", TextOf("AdmiralSceneLeaderboardsButtons.mByKillsText"));

		buttons.OnByKillsTriggered();
		Host.RunFrame();

		Assert.False(Host.Find<Button>("AdmiralSceneLeaderboardsButtons.mByKillsButton").interactable);
		Assert.True(Shown("AdmiralSceneLeaderboardsButtons.mByKillsSelected"));
		Assert.False(Shown("AdmiralSceneLeaderboardsButtons.mByKillsUnselected"));
		Assert.True(Host.Find<Button>("AdmiralSceneLeaderboardsButtons.mByDamageButton").interactable);
		Assert.False(Shown("AdmiralSceneLeaderboardsButtons.mByDamageSelected"));
		Assert.True(Shown("AdmiralSceneLeaderboardsButtons.mByDamageUnselected"));
		// Ben's 75 ranks above Anna's 40. Each line is rank, name and score, and ends with a
		// newline.
		Assert.Equal("1. Ben 75\n2. Anna 40\n", TextOf("AdmiralSceneLeaderboardList.mList"));

		buttons.OnByTimeTriggered();
		Host.RunFrame();
		// The ByTime score of 90000 shows as 0:01:30, which is 90 seconds. Only Anna submitted a
		// time, so the list has one line.
		Assert.Equal("1. Anna 0:01:30\n", TextOf("AdmiralSceneLeaderboardList.mList"));
	}

	[Fact]
	public void SignedOutTheListStaysEmpty()
	{
		// Without a SignIn call, the constructor's Disconnect leaves the bridge signed out. Even
		// after both presses, the list is expected to stay empty.
		AdmiralSceneLeaderboardsButtons buttons = LoadLeaderboards();
		buttons.OnByKillsTriggered();
		buttons.OnShowAllTriggered();
		Host.RunFrame();

		Assert.Equal(string.Empty, TextOf("AdmiralSceneLeaderboardList.mList"));
	}
}
