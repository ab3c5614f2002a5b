/*
 * Exercises the social bridge around Google Play sign-in, leaderboards and cloud saves. Scores
 * submitted under different accounts are not available until LoadLeaderboards fetches them, and
 * InvalidateLeaderboardData drops them again. A refused sign-in raises exactly one error popup.
 * After a refusal or a Disconnect, FirstConnect does not sign in. A cloud snapshot found at
 * sign-in overrides the local save and moves the game to the loading screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SocialBridgeTests : GameTest
{
	[Fact]
	public void SubmittedScoresLoadInRankOrder()
	{
		SignIn("Anna");
		SocialBridge.Instance.SubmitLeaderboardScore(LeaderboardType.ByDamage, 500);
		SignIn("Ben");
		SocialBridge.Instance.SubmitLeaderboardScore(LeaderboardType.ByDamage, 900);
		// Submitting a score alone does not fill the cache.
		Assert.False(SocialBridge.Instance.HasLeaderboardData(LeaderboardType.ByDamage));

		SocialBridge.Instance.LoadLeaderboards(LeaderboardType.ByDamage);

		Assert.True(SocialBridge.Instance.HasLeaderboardData(LeaderboardType.ByDamage));
		List<LeaderboardData> data = SocialBridge.Instance.GetLeaderboardData(LeaderboardType.ByDamage);
		// The rows come highest score first: Ben's 900, then Anna's 500.
		Assert.Equal(new long[] { 900, 500 }, data.Select(line => line.score));
		Assert.Equal(new[] { "Ben", "Anna" }, data.Select(line => line.playerName));
		SocialBridge.Instance.InvalidateLeaderboardData();
		Assert.False(SocialBridge.Instance.HasLeaderboardData(LeaderboardType.ByDamage));
	}

	[Fact]
	public void RefusedSignInShowsAnErrorAndIsNotTriedAgainAtLaunch()
	{
		GooglePlayConnection.RefuseSignIn = true;
		SocialBridge.Instance.Connect();

		Assert.Equal(1, PopupsManager.Instance.ActivePopups());
		GameObject popup = Host.Objects.Single(obj => obj.name == "DefaultOkNotification");
		// The popup's Text components are read in order, so the title comes before the message.
		Assert.Equal(new[] { "ERROR", "GPS CONNECT FAILED" }, Host.Components(popup).OfType<Text>().Select(text => text.text));
		GooglePlayConnection.RefuseSignIn = false;
		SocialBridge.Instance.FirstConnect();
		Assert.False(SocialBridge.Instance.IsConnected());
	}

	[Fact]
	public void FirstConnectSignsInUntilTheGameDisconnects()
	{
		SocialBridge.Instance.FirstConnect();
		Assert.True(SocialBridge.Instance.IsConnected());

		SocialBridge.Instance.Disconnect();
		SocialBridge.Instance.FirstConnect();

		Assert.False(SocialBridge.Instance.IsConnected());
		// Disconnect also leaves no cached leaderboard data.
		Assert.False(SocialBridge.Instance.HasLeaderboardData(LeaderboardType.ByDamage));
	}

	[Fact]
	public void CloudSaveReplacesTheSavedGameAndReloads()
	{
		SavedData.Instance.SetInt(SaveKeys.GetRankKey(), 100);
		// The snapshot is UTF-8 text made of key=value lines, each ending with a newline. Here it
		// sets the rank to 3000, against a local value of 100.
		byte[] cloud = Encoding.UTF8.GetBytes(SaveKeys.GetRankKey() + "=3000\n");
		Singleton<GooglePlaySavedGames>.Instance.SaveSnapshot(SaveKeys.GetCloudSnapshotKey(), cloud);

		SignIn("Anna");

		Assert.Equal(3000, GameData.Instance.GetPlayerData().Rank());
		Assert.Equal(Scenes.LOADING_SCREEN_SCENE, MySceneManager.ActiveScene());
	}
}
