/*
 * Keeps one persistent Google Play Games service object for sign-in, score submission and
 * leaderboard display, and caches downloaded top-score lists. Init creates the object and
 * subscribes it to connection results and cloud-save loads. A stored flag records the last
 * connection result and decides whether FirstConnect signs in on its own. Leaderboards load
 * asynchronously: LoadLeaderboards attaches a board-specific handler to the plugin's shared scores
 * event and requests scores. That handler later converts the plugin's board into LeaderboardData
 * and stores it in the dictionary, keyed by leaderboard ID, that HasLeaderboardData and
 * GetLeaderboardData read.
 */
using UnityEngine;
using System.Collections.Generic;
using SA.Common.Pattern;

public class GPSManager : MonoBehaviour, ISocial {

	////////////////////////////////////////// Static Vars and Methods ///////////////////////////////

	private static bool sLeaderboardLoadOnce = false;
	private static GPSManager sInstance = null;

	/// <summary>
	/// Every read goes through Init, so the first access anywhere creates the object and later
	/// accesses return the same one.
	/// </summary>
	public static GPSManager Instance {
		get{
			Init();
			return sInstance;
		}
	}

	/// <summary>
	/// The event subscriptions sit inside the creation branch, so they are added once per created
	/// instance. DontDestroyOnLoad keeps the object, and with it those subscriptions, alive across
	/// scene loads.
	/// </summary>
	public static void Init() {
		if (sInstance == null) { //First time init
			GameObject obj = new GameObject(typeof(GPSManager).Name);
			sInstance = obj.AddComponent<GPSManager>(); //Create game object
			
			GooglePlayConnection.ActionConnectionResultReceived += sInstance.ActionConnectionResultReceived;
			SavedData.Instance.OnCloudLoaded += sInstance.OnCloudSaveLoaded;

			DontDestroyOnLoad (obj);
		}
	}


	////////////////////////////////////////// Dynamic Vars and Methods ///////////////////////////////

	private Dictionary<string, List<LeaderboardData>> mLeaderboards = new Dictionary<string, List<LeaderboardData>> ();

	/// <summary>
	/// The stored flag defaults to true when absent, so a fresh install signs in automatically.
	/// After a failed connection or an explicit Disconnect the flag is false, and only Connect will
	/// try again.
	/// </summary>
	public void FirstConnect () {
		if (SavedData.Instance.GetBool (SaveKeys.GetLastGPSConnectionResultKey(), true)) {
			Singleton<GooglePlayConnection>.Instance.Connect();
		}
	}

	/// <summary>
	/// Connects regardless of the stored flag.
	/// </summary>
	public void Connect() {
		Singleton<GooglePlayConnection>.Instance.Connect();
	}

	public void Disconnect() {
		// The flag is cleared before disconnecting so that later FirstConnect calls do not sign in
		// automatically.
		SavedData.Instance.SetBool (SaveKeys.GetLastGPSConnectionResultKey(), false);
		Singleton<GooglePlayConnection>.Instance.Disconnect();
	}
	
	public bool IsConnected() {
		return Singleton<GooglePlayConnection>.Instance.IsConnected;
	}

	public string GetPlayerName() {
		return Singleton<GooglePlayManager>.Instance.player.name;
	}

	public void SubmitLeaderboardScore (LeaderboardType leaderboard, long score) {
		Singleton<GooglePlayManager>.Instance.SubmitScoreById (GetLeaderboardID(leaderboard), score, string.Empty);
	}
	
	/// <summary>
	/// Nothing is cached when this returns. The handler stores the list once the plugin answers the
	/// request for the top 30 all-time global scores, and that count matches the 30 slots
	/// GetLeaderboardData reads.
	/// </summary>
	public void LoadLeaderboards (LeaderboardType leaderboard) {
		if (leaderboard == LeaderboardType.ByDamage) {
			GooglePlayManager.ActionScoresListLoaded += ActionByDamageScoreRequestReceived;
		} else if (leaderboard == LeaderboardType.ByKills) {
			GooglePlayManager.ActionScoresListLoaded += ActionByKillsScoreRequestReceived;
		} else if (leaderboard == LeaderboardType.ByRank) {
			GooglePlayManager.ActionScoresListLoaded += ActionByRankScoreRequestReceived;
		} else if (leaderboard == LeaderboardType.ByBattles) {
			GooglePlayManager.ActionScoresListLoaded += ActionByBattlesScoreRequestReceived;
		} else if (leaderboard == LeaderboardType.ByTime) {
			GooglePlayManager.ActionScoresListLoaded += ActionByTimeScoreRequestReceived;
		} else {
			CSLog.ThrowException ("Unknown leaderboard:" + (int)leaderboard);
		}
		Singleton<GooglePlayManager>.Instance.LoadTopScores (GetLeaderboardID(leaderboard), GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL, 30);
	}
	
	public bool HasLeaderboardData (LeaderboardType leaderboard) {
		// True only while connected and after this board's scores arrived, so check it before
		// calling GetLeaderboardData.
		return IsConnected() && mLeaderboards.ContainsKey (GetLeaderboardID(leaderboard));
	}
	
	public List<LeaderboardData> GetLeaderboardData (LeaderboardType leaderboard) {
		// The dictionary indexer throws KeyNotFoundException for a board that has not been cached.
		return mLeaderboards [GetLeaderboardID (leaderboard)];
	}
	
	public void InvalidateLeaderboardData() {
		// Replaces the whole cache, so every board has to be loaded again before
		// HasLeaderboardData returns true.
		mLeaderboards = new Dictionary<string, List<LeaderboardData>> ();
	}

	public void ShowLeaderBoard (LeaderboardType leaderboard) {
		if (IsConnected ()) {
			Singleton<GooglePlayManager>.Instance.ShowLeaderBoardById (GetLeaderboardID (leaderboard));
		}
	}

	private void ActionConnectionResultReceived (GooglePlayConnectionResult result) {
		if (result.IsSuccess) {
			// This flag is static, so the full leaderboard load runs only on the first successful
			// connection in a run, even across reconnects.
			if (!sLeaderboardLoadOnce) {
				sLeaderboardLoadOnce = true;
				Singleton<GooglePlayManager>.Instance.LoadLeaderBoards();
			}
			SavedData.Instance.OnGPSConnected();
		} else {
			PopupsManager.Instance.ShowDefaultOkNotification(SmartLocalization.LanguageManager.Instance.GetTextValue("Error").ToUpper(), SmartLocalization.LanguageManager.Instance.GetTextValue("GPSConnectFailed").ToUpper(), null);
		}
		// The result is stored for both success and failure, and this is what FirstConnect reads
		// next launch.
		SavedData.Instance.SetBool (SaveKeys.GetLastGPSConnectionResultKey(), result.IsSuccess);
	}

	/// <summary>
	/// After cloud data arrives, game data is rebuilt and the game returns to the main menu through
	/// the loading screen. The destination is set before the loading screen is pushed.
	/// </summary>
	private void OnCloudSaveLoaded () {
		GameData.Recreate();
		LoadingScreenSceneController.SetNextSceneToLoad (Scenes.MAIN_MENU_SCENE);
		MySceneManager.InstantPushScene(Scenes.LOADING_SCREEN_SCENE);	
	}
	
	/// <summary>
	/// All five handlers share one event, so each one ignores results for other boards. It
	/// unsubscribes on its own board's result whether or not the load succeeded, so a failed load
	/// needs another LoadLeaderboards call. On success it replaces any earlier list.
	/// </summary>
	private void ActionByDamageScoreRequestReceived (GooglePlayResult result) {
		if (result.LeaderboardId != GetLeaderboardID (LeaderboardType.ByDamage)) {
			return;
		}
		GooglePlayManager.ActionScoresListLoaded -= ActionByDamageScoreRequestReceived;
		if (result.IsSucceeded) {
			string key = GetLeaderboardID (LeaderboardType.ByDamage);
			GPLeaderBoard leaderboard = Singleton<GooglePlayManager>.Instance.GetLeaderBoard (key);
			mLeaderboards [key] = GetLeaderboardData (leaderboard);
		}
	}

	/// <summary>
	/// Same pattern as the damage handler, for the kills board.
	/// </summary>
	private void ActionByKillsScoreRequestReceived (GooglePlayResult result) {
		if (result.LeaderboardId != GetLeaderboardID (LeaderboardType.ByKills)) {
			return;
		}
		GooglePlayManager.ActionScoresListLoaded -= ActionByKillsScoreRequestReceived;
		if (result.IsSucceeded) {
			string key = GetLeaderboardID (LeaderboardType.ByKills);
			GPLeaderBoard leaderboard = Singleton<GooglePlayManager>.Instance.GetLeaderBoard (key);
			mLeaderboards [key] = GetLeaderboardData (leaderboard);
		}
	}

	/// <summary>
	/// Same pattern as the damage handler, for the rank board.
	/// </summary>
	private void ActionByRankScoreRequestReceived (GooglePlayResult result) {
		if (result.LeaderboardId != GetLeaderboardID (LeaderboardType.ByRank)) {
			return;
		}
		GooglePlayManager.ActionScoresListLoaded -= ActionByRankScoreRequestReceived;
		if (result.IsSucceeded) {
			string key = GetLeaderboardID (LeaderboardType.ByRank);
			GPLeaderBoard leaderboard = Singleton<GooglePlayManager>.Instance.GetLeaderBoard (key);
			mLeaderboards [key] = GetLeaderboardData (leaderboard);
		}
	}
	
	/// <summary>
	/// Same pattern as the damage handler, for the battles board.
	/// </summary>
	private void ActionByBattlesScoreRequestReceived (GooglePlayResult result) {
		if (result.LeaderboardId != GetLeaderboardID (LeaderboardType.ByBattles)) {
			return;
		}
		GooglePlayManager.ActionScoresListLoaded -= ActionByBattlesScoreRequestReceived;
		if (result.IsSucceeded) {
			string key = GetLeaderboardID (LeaderboardType.ByBattles);
			GPLeaderBoard leaderboard = Singleton<GooglePlayManager>.Instance.GetLeaderBoard (key);
			mLeaderboards [key] = GetLeaderboardData (leaderboard);
		}
	}
	
	/// <summary>
	/// Same pattern as the damage handler, for the time board.
	/// </summary>
	private void ActionByTimeScoreRequestReceived (GooglePlayResult result) {
		if (result.LeaderboardId != GetLeaderboardID (LeaderboardType.ByTime)) {
			return;
		}
		GooglePlayManager.ActionScoresListLoaded -= ActionByTimeScoreRequestReceived;
		if (result.IsSucceeded) {
			string key = GetLeaderboardID (LeaderboardType.ByTime);
			GPLeaderBoard leaderboard = Singleton<GooglePlayManager>.Instance.GetLeaderBoard (key);
			mLeaderboards [key] = GetLeaderboardData (leaderboard);
		}
	}

	/// <summary>
	/// Reads ranks 0 to 29 in order and skips null slots, so the list can be shorter than 30. For
	/// example, a board holding 12 scores yields 12 entries in rank order.
	/// </summary>
	private List<LeaderboardData> GetLeaderboardData (GPLeaderBoard leaderboard) {
		List<LeaderboardData> resultList = new List<LeaderboardData>  ();
		for (int i = 0; i < 30; i++) {
			GPScore score = leaderboard.GetScore (i, GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL);
			if (score != null) {
				LeaderboardData data = new LeaderboardData ();
				data.playerName = score.Player.name;
				data.icon = score.Player.icon;
				data.score = score.LongScore;
				data.timeScore = score.TimeScore;
				resultList.Add (data);
			}
		}
		return resultList;
	}

	/// <summary>
	/// The same ID string is used for plugin calls and as the cache key, so both must come from
	/// here.
	/// </summary>
	private string GetLeaderboardID (LeaderboardType leaderboard) {
		if (leaderboard == LeaderboardType.ByDamage) {
			return "LEADERBOARD_ID_BY_DAMAGE";
		} else if (leaderboard == LeaderboardType.ByKills) {
			return "LEADERBOARD_ID_BY_KILLS";
		} else if (leaderboard == LeaderboardType.ByRank) {
			return "LEADERBOARD_ID_BY_RANK";
		} else if (leaderboard == LeaderboardType.ByBattles) {
			return "LEADERBOARD_ID_BY_BATTLES";
		} else if (leaderboard == LeaderboardType.ByTime) {
			return "LEADERBOARD_ID_BY_TIME";
		} else {
			CSLog.ThrowException ("Unknown leaderboard:" + (int)leaderboard);
		}
		return null;
	}

}
