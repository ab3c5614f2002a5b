// Stand-in for the Google Play games plugin (sign-in, leaderboards, saved games and billing services),
// which is not rebuilt here: one account of this device signs in at once, boards and snapshots are
// kept in memory for the run, and the store answers every purchase unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SA.Common.Pattern
{
	public static class Singleton<T> where T : class, new()
	{
		private static T sInstance;

		public static T Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new T();
				}
				return sInstance;
			}
		}
	}
}

public enum GPBoardTimeSpan { ALL_TIME }
public enum GPCollectionType { GLOBAL }

public class GooglePlayConnectionResult
{
	public GooglePlayConnectionResult(bool isSuccess) { IsSuccess = isSuccess; }
	public bool IsSuccess { get; private set; }
}

public class GooglePlayResult
{
	public GooglePlayResult(bool isSucceeded, string leaderboardId) { IsSucceeded = isSucceeded; LeaderboardId = leaderboardId; }
	public bool IsSucceeded { get; private set; }
	/// <summary>The board whose scores list was loaded.</summary>
	public string LeaderboardId { get; private set; }
}

public class GooglePlayConnection
{
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	/// <summary>The device's account; the host may set another.</summary>
	public static string AccountName = Environment.UserName;

	/// <summary>Set only by a test's own call: sign-in is refused.</summary>
	public static bool RefuseSignIn;

	public bool IsConnected { get; private set; }

	public void Connect()
	{
		IsConnected = !RefuseSignIn;
		SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.player = IsConnected ? new GooglePlayerTemplate(AccountName) : null;
		ActionConnectionResultReceived?.Invoke(new GooglePlayConnectionResult(IsConnected));
	}

	public void Disconnect()
	{
		IsConnected = false;
		SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.player = null;
	}
}

public class GooglePlayerTemplate
{
	public GooglePlayerTemplate(string name) { this.name = name; }

	public string name { get; private set; }
	public Texture2D icon { get; private set; }
	public event Action<Texture2D> SmallPhotoLoaded;

	/// <summary>Hands a blank placeholder photo to SmallPhotoLoaded.</summary>
	public void LoadIcon()
	{
		icon = new Texture2D(96, 96);
		SmallPhotoLoaded?.Invoke(icon);
	}
}

public class GPScore
{
	public GPScore(GooglePlayerTemplate player, long score) { Player = player; LongScore = score; }

	public GooglePlayerTemplate Player { get; private set; }
	public long LongScore { get; private set; }

	/// <summary>The score read as milliseconds, as h:mm:ss.</summary>
	public string TimeScore
	{
		get
		{
			TimeSpan time = TimeSpan.FromMilliseconds(LongScore);
			return string.Format("{0}:{1:00}:{2:00}", (long)time.TotalHours, time.Minutes, time.Seconds);
		}
	}
}

public class GPLeaderBoard
{
	private List<GPScore> mScores;

	public GPLeaderBoard(List<GPScore> scores) { mScores = scores; }

	public GPScore GetScore(int index, GPBoardTimeSpan span, GPCollectionType collection)
	{
		return index < mScores.Count ? mScores[index] : null;
	}
}

public class GooglePlayManager
{
	public static event Action<GooglePlayResult> ActionScoresListLoaded;

	/// <summary>The signed-in player, null while signed out.</summary>
	public GooglePlayerTemplate player;

	private Dictionary<string, Dictionary<string, GPScore>> mBoards = new Dictionary<string, Dictionary<string, GPScore>>();
	private Dictionary<string, GPLeaderBoard> mLoaded = new Dictionary<string, GPLeaderBoard>();

	private List<GPScore> Ranked(string leaderboardId)
	{
		Dictionary<string, GPScore> board;
		mBoards.TryGetValue(leaderboardId, out board);
		return board == null ? new List<GPScore>() : board.Values.OrderByDescending(score => score.LongScore).ToList();
	}

	/// <summary>Keeps each player's best score on the board.</summary>
	public void SubmitScoreById(string leaderboardId, long score, string tag)
	{
		if (player == null)
		{
			return;
		}
		if (!mBoards.ContainsKey(leaderboardId))
		{
			mBoards[leaderboardId] = new Dictionary<string, GPScore>();
		}
		GPScore best;
		if (!mBoards[leaderboardId].TryGetValue(player.name, out best) || best.LongScore < score)
		{
			mBoards[leaderboardId][player.name] = new GPScore(player, score);
		}
	}

	public void LoadTopScores(string leaderboardId, GPBoardTimeSpan span, GPCollectionType collection, int maxResults)
	{
		if (player != null)
		{
			mLoaded[leaderboardId] = new GPLeaderBoard(Ranked(leaderboardId).Take(maxResults).ToList());
		}
		ActionScoresListLoaded?.Invoke(new GooglePlayResult(player != null, leaderboardId));
	}

	public GPLeaderBoard GetLeaderBoard(string leaderboardId)
	{
		GPLeaderBoard board;
		mLoaded.TryGetValue(leaderboardId, out board);
		return board;
	}

	/// <summary>The boards' own descriptions; there are none to fetch here.</summary>
	public void LoadLeaderBoards() {}

	/// <summary>Prints the board as the platform's own screen would show it.</summary>
	public void ShowLeaderBoardById(string leaderboardId)
	{
		Console.WriteLine("Google Play leaderboard " + leaderboardId + ":");
		List<GPScore> scores = Ranked(leaderboardId);
		for (int i = 0; i < scores.Count; i++)
		{
			Console.WriteLine("  " + (i + 1) + ". " + scores[i].Player.name + " " + scores[i].LongScore);
		}
	}
}

public class GooglePlaySavedGames
{
	private Dictionary<string, byte[]> mSnapshots = new Dictionary<string, byte[]>();

	/// <summary>The named snapshot, or null where there is none.</summary>
	public byte[] LoadSnapshot(string name)
	{
		byte[] data;
		mSnapshots.TryGetValue(name, out data);
		return data;
	}

	public void SaveSnapshot(string name, byte[] data) { mSnapshots[name] = data; }
}

public class GooglePlayBilling
{
	/// <summary>No store price is known here.</summary>
	public string GetPrice(string productId) { return null; }

	/// <summary>The store answers unpaid.</summary>
	public bool Purchase(string productId) { return false; }
}
