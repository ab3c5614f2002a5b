using System.Linq;
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's and the game's singletons, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts signed out, with nothing saved and no popup open.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		GooglePlayConnection.RefuseSignIn = false;
		SocialBridge.Instance.Disconnect();
		SocialBridge.Instance.InvalidateLeaderboardData();
		Singleton<GooglePlaySavedGames>.Instance.SaveSnapshot(SaveKeys.GetCloudSnapshotKey(), null);
		while (PopupsManager.Instance.ActivePopups() > 0)
		{
			PopupsManager.Instance.OnOkTriggered();
		}
		PlayerPrefs.DeleteAll();
		GameData.Recreate();
	}

	protected static void SignIn(string account)
	{
		GooglePlayConnection.AccountName = account;
		SocialBridge.Instance.Connect();
	}

	protected static string TextOf(string objectName)
	{
		return Host.Find<Text>(objectName).text;
	}

	protected static bool Shown(string objectName)
	{
		return Host.Objects.First(obj => obj.name == objectName).activeSelf;
	}
}
