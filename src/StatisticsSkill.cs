/// <summary>
/// Counters for the skill panel, which shows mTime 90061 as 1d 1h 1m 1s.
/// </summary>
public class StatisticsSkill : Statistics
{
	public int mKills;
	public int mDeaths;
	public int mDamage;
	public int mTime;
}
