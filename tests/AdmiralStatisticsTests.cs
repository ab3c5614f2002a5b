/*
 * Tests the nine admiral statistics panels and StringUtils. Panel tests save counters under the
 * SaveKeys key for class and field, load all panels in one scene, run a frame, and check the
 * derived texts and fills. The last test checks that formats hold under a German culture.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdmiralStatisticsTests : GameTest
{
	private static void LoadPanels()
	{
		Host.LoadScene(typeof(AdmiralStatisticsAntiAircraftsGuns), typeof(AdmiralStatisticsAntiShipGuns), typeof(AdmiralStatisticsMainGuns),
			typeof(AdmiralStatisticsDiveBombers), typeof(AdmiralStatisticsTorpedoBombers), typeof(AdmiralStatisticsInterceptors),
			typeof(AdmiralStatisticsTorpedoes), typeof(AdmiralStatisticsSkill), typeof(AdmiralStatisticsTeamPlay));
		Host.RunFrame();
	}

	private static void Save(string statistics, string field, int value)
	{
		SavedData.Instance.SetInt(SaveKeys.GetStatisticsKey(statistics, field), value);
	}

	[Fact]
	public void PanelsShowTheSavedStatistics()
	{
		Save("StatisticsSkill", "mKills", 30);
		Save("StatisticsSkill", "mDeaths", 12);
		Save("StatisticsSkill", "mDamage", 1234567);
		Save("StatisticsSkill", "mTime", 90061);
		Save("StatisticsDiveBombers", "mThrew", 48);
		Save("StatisticsDiveBombers", "mHits", 12);
		Save("StatisticsTorpedoes", "mLaunched", 20);
		Save("StatisticsTorpedoes", "mHits", 5);
		Save("StatisticsTeamPlay", "mVictories", 3);
		Save("StatisticsTeamPlay", "mDefeats", 1);

		LoadPanels();

		// The K/D ratio is 30 kills / 12 deaths = 2.5, printed with at most two decimals.
		Assert.Equal("2.5", TextOf("AdmiralStatisticsSkill.mKDRatio"));
		Assert.Equal("30", TextOf("AdmiralStatisticsSkill.mKills"));
		Assert.Equal("12", TextOf("AdmiralStatisticsSkill.mDeaths"));
		Assert.Equal("1,234,567", TextOf("AdmiralStatisticsSkill.mDamage"));
		// 90061 seconds = 86400 (1 day) + 3600 + 60 + 1.
		Assert.Equal("1d 1h 1m 1s", TextOf("AdmiralStatisticsSkill.mTime"));
		// Dive bombers hit 12 of 48 thrown and torpedoes hit 5 of 20 launched, so both show 25%.
		Assert.Equal("25%", TextOf("AdmiralStatisticsDiveBombers.mAccuracy"));
		Assert.Equal("25%", TextOf("AdmiralStatisticsTorpedoes.mAccuracy"));
		// 3 victories of 4 battles gives a fill of 0.75.
		Assert.Equal(0.75f, Host.Find<Image>("AdmiralStatisticsTeamPlay.mVDFill").fillAmount);
		Assert.Equal("0.75", TextOf("AdmiralStatisticsTeamPlay.mVDRatio"));
	}

	[Fact]
	public void NothingSavedShowsZerosWithoutDividingByZero()
	{
		LoadPanels();

		Assert.Equal("0", TextOf("AdmiralStatisticsMainGuns.mShots"));
		Assert.Equal("0%", TextOf("AdmiralStatisticsDiveBombers.mAccuracy"));
		Assert.Equal("0%", TextOf("AdmiralStatisticsTorpedoBombers.mAccuracy"));
		Assert.Equal("0%", TextOf("AdmiralStatisticsTorpedoes.mAccuracy"));
		// With zero kills and zero deaths the ratio shows 1, and with no battles the fill is full.
		Assert.Equal("1", TextOf("AdmiralStatisticsSkill.mKDRatio"));
		Assert.Equal(1f, Host.Find<Image>("AdmiralStatisticsTeamPlay.mVDFill").fillAmount);
	}

	[Fact]
	public void NumbersKeepOneFormatWhateverTheCulture()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		// de-DE would write 12.345 and 2,5, but the invariant formats must ignore it.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			Assert.Equal("12,345", StringUtils.GetFormatedInt(12345));
			Assert.Equal("4,294,967,295", StringUtils.GetFormatedLong(uint.MaxValue));
			Assert.Equal("2.5", StringUtils.GetFormatetFloat(2.5f));
			// "0.##" rounds 1/3 to two decimals and drops trailing zeros, so 25 has no point.
			Assert.Equal("0.33", StringUtils.GetFormatetFloat(1f / 3));
			Assert.Equal("25", StringUtils.GetFormatetFloat(25f));
			Assert.Equal("2d 3h 4m 5s", StringUtils.GetFullFormatedTimeSpanWithDays(new TimeSpan(2, 3, 4, 5)));
		}
		finally
		{
			// Restored in finally, so a failing assertion cannot leave later tests in German
			// culture.
			CultureInfo.CurrentCulture = culture;
		}
	}
}
