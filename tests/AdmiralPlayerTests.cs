/*
 * Tests the admiral rank and player panels through Host. Each test seeds saved data and loads a
 * scene holding only that panel, so Host wires its serialized fields to new objects named
 * "Class.field". It then runs one frame and finds those objects by name to check what the panel
 * wrote.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdmiralPlayerTests : GameTest
{
	[Fact]
	public void RankPanelShowsTheLevelAndItsProgress()
	{
		SavedData.Instance.SetInt(SaveKeys.GetRankKey(), 1500);

		Host.LoadScene(typeof(AdmiralStatisticsRank));
		Host.RunFrame();

		Assert.Equal("2", TextOf("AdmiralStatisticsRank.mBigRank"));
		Assert.Equal("RANK 2", TextOf("AdmiralStatisticsRank.mBottomRank"));
		// Rank 1500 lies halfway into level 2, which starts at 1000 and ends at 1999.
		Assert.Equal(0.5f, Host.Find<Image>("AdmiralStatisticsRank.mProgressFill").fillAmount, 2);
		Assert.Equal("1,500 / 1,999", TextOf("AdmiralStatisticsRank.mRankPoints"));
		Assert.Equal("RankIcons/Rank2", Host.Find<Image>("RankIconController.mIcon").sprite.name);
	}

	[Fact]
	public void LevelsStartAndEndOnTheirRankPoints()
	{
		PlayerData playerData = GameData.Instance.GetPlayerData();
		Assert.Equal(0, playerData.GetLevelRank(1));
		Assert.Equal(1000, playerData.GetLevelRank(2));
		foreach (int[] rankAndLevel in new[] { new[] { 0, 1 }, new[] { 999, 1 }, new[] { 1000, 2 }, new[] { 1999, 2 } })
		{
			SavedData.Instance.SetInt(SaveKeys.GetRankKey(), rankAndLevel[0]);
			Assert.Equal(rankAndLevel[1], playerData.CurrentLevel());
		}
	}

	[Fact]
	public void PlayerPanelShowsTheNameAndThePhotoOnlyWhenSignedIn()
	{
		SavedData.Instance.SetString(SaveKeys.GetPlayerNameKey(), "Nelson");

		Host.LoadScene(typeof(AdmiralStatisticsPlayer));
		Host.RunFrame();
		Assert.Equal("Nelson", TextOf("AdmiralStatisticsPlayer.mPlayerName"));
		// Signed out, no photo is set, so the sprite stays null.
		Assert.Null(Host.Find<Image>("AdmiralStatisticsPlayer.mAvatar").sprite);

		SignIn("Nelson");
		Host.LoadScene(typeof(AdmiralStatisticsPlayer));
		Host.RunFrame();
		// Assert.True relies on the stub's bool conversion: the sprite exists and is not
		// destroyed.
		Assert.True(Host.Find<Image>("AdmiralStatisticsPlayer.mAvatar").sprite);
	}
}
