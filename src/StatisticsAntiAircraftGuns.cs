/// <summary>
/// Two counters that the inherited Load fills, zero when nothing is saved.
/// </summary>
public class StatisticsAntiAircraftGuns : Statistics
{
	public int mKills;
	public int mDamage;
}
