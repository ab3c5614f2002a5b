/// <summary>
/// Victory and defeat counts; the panel fills 3 of 4 battles as 0.75.
/// </summary>
public class StatisticsTeamPlay : Statistics
{
	public int mVictories;
	public int mDefeats;
}
