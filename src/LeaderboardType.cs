/// <summary>
/// Leaderboards, numbered from 0. A ByTime board is shown as time text, not as a score.
/// </summary>
public enum LeaderboardType
{
	ByDamage = 0,
	ByKills,
	ByRank,
	ByBattles,
	ByTime
}
