public class PlayerData
{
	/// <summary>Each level spans this many rank points; level 1 starts at 0.</summary>
	private const int LEVEL_RANK_POINTS = 1000;

	public string PlayerName()
	{
		return SavedData.Instance.GetString(SaveKeys.GetPlayerNameKey(), "Player");
	}

	public int Rank()
	{
		return SavedData.Instance.GetInt(SaveKeys.GetRankKey(), 0);
	}

	/// <summary>The first rank point of the level.</summary>
	public int GetLevelRank(int level)
	{
		return (level - 1) * LEVEL_RANK_POINTS;
	}

	public int CurrentLevel()
	{
		return Rank() / LEVEL_RANK_POINTS + 1;
	}
}
