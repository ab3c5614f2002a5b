/// <summary>
/// Launch and kill counters, each read from saved data by Load.
/// </summary>
public class StatisticsInterceptors : Statistics
{
	public int mLaunched;
	public int mKills;
}
