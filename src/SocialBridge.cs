/*
 * Gives game code one social-service entry point and forwards every call to an ISocial
 * implementation. Init creates a persistent object and wires it to GPSManager.Instance, which
 * creates that manager as well, so reaching this bridge through Instance sets up both objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialBridge : MonoBehaviour {

	////////////////////////////////////////// Static Vars and Methods ///////////////////////////////
	
	private static SocialBridge sInstance = null;
	
	/// <summary>
	/// Every read runs Init, so the bridge and its GPSManager exist before any call is forwarded.
	/// </summary>
	public static SocialBridge Instance {
		get{
			Init();
			return sInstance;
		}
	}
	
	public static void Init() {
		if (sInstance == null) { //First time init
			GameObject obj = new GameObject(typeof(SocialBridge).Name);
			sInstance = obj.AddComponent<SocialBridge>(); //Create game object
			// The implementation is chosen only here.
			sInstance.mSocialInstance = GPSManager.Instance;
			
			DontDestroyOnLoad (obj);
		}
	}
	
	
	////////////////////////////////////////// Dynamic Vars and Methods ///////////////////////////////

	private ISocial mSocialInstance = null;
	
	/// <summary>
	/// Each method below passes its arguments and result straight through.
	/// </summary>
	public void FirstConnect () {
		mSocialInstance.FirstConnect ();
	}
	
	public void Connect() {
		mSocialInstance.Connect();
	}
	
	public void Disconnect() {
		mSocialInstance.Disconnect();
	}
	
	public bool IsConnected() {
		return mSocialInstance.IsConnected();
	}
	
	public string GetPlayerName() {
		return mSocialInstance.GetPlayerName();
	}

	public void SubmitLeaderboardScore (LeaderboardType leaderboard, long score) {
		mSocialInstance.SubmitLeaderboardScore (leaderboard, score);
	}
	
	public void LoadLeaderboards (LeaderboardType leaderboard) {
		mSocialInstance.LoadLeaderboards (leaderboard);
	}
	
	public bool HasLeaderboardData (LeaderboardType leaderboard) {
		return mSocialInstance.HasLeaderboardData (leaderboard);
	}
	
	public List<LeaderboardData> GetLeaderboardData (LeaderboardType leaderboard) {
		return mSocialInstance.GetLeaderboardData (leaderboard);
	}
	
	public void InvalidateLeaderboardData() {
		mSocialInstance.InvalidateLeaderboardData();
	}
	
	public void ShowLeaderBoard (LeaderboardType leaderboard) {
		mSocialInstance.ShowLeaderBoard (leaderboard);
	}
}
