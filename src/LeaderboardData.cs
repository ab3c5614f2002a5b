using UnityEngine;

/// <summary>One player's line of a leaderboard, as GPSManager reads it from Google Play.</summary>
public class LeaderboardData
{
	public string playerName;
	public Texture2D icon;
	public long score;
	public string timeScore;
}
