/// <summary>
/// Four counters; the panel's accuracy is hits over launched, 5/20 = 25%.
/// </summary>
public class StatisticsTorpedoes : Statistics
{
	public int mLaunched;
	public int mHits;
	public int mKills;
	public int mDamage;
}
