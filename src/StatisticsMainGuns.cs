/// <summary>
/// Three counters, saved apart from the anti-ship ones because keys carry the class name.
/// </summary>
public class StatisticsMainGuns : Statistics
{
	public int mShots;
	public int mKills;
	public int mDamage;
}
