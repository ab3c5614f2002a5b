/// <summary>
/// Shot, kill and damage counters that the inherited Load reads, zero by default.
/// </summary>
public class StatisticsAntiShipGuns : Statistics
{
	public int mShots;
	public int mKills;
	public int mDamage;
}
