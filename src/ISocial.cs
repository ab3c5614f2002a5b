/*
 * The platform calls cover connecting, the player's name and leaderboards. Leaderboard data is
 * loaded, then checked for, read and invalidated.
 */
using System.Collections.Generic;

/// <summary>The social platform behind SocialBridge.</summary>
public interface ISocial
{
	void FirstConnect();
	void Connect();
	void Disconnect();
	bool IsConnected();
	string GetPlayerName();
	void SubmitLeaderboardScore(LeaderboardType leaderboard, long score);
	void LoadLeaderboards(LeaderboardType leaderboard);
	bool HasLeaderboardData(LeaderboardType leaderboard);
	List<LeaderboardData> GetLeaderboardData(LeaderboardType leaderboard);
	void InvalidateLeaderboardData();
	void ShowLeaderBoard(LeaderboardType leaderboard);
}
