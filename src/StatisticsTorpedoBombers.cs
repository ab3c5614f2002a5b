/// <summary>
/// The same six counters as dive bombers, kept under this class's name.
/// </summary>
public class StatisticsTorpedoBombers : Statistics
{
	public int mLaunched;
	public int mLost;
	public int mThrew;
	public int mHits;
	public int mKills;
	public int mDamage;
}
