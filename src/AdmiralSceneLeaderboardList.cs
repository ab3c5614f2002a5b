/*
 * Shows one leaderboard as text. ShowLeaderboard picks a board, clears the text and asks
 * SocialBridge to load it if its data is missing. Update then checks each frame and writes the
 * lines once, and mShown keeps it from rebuilding them until the next ShowLeaderboard.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The shown leaderboard, a line a player: place, name and score.</summary>
public class AdmiralSceneLeaderboardList : MonoBehaviour
{
	[SerializeField] private Text mList;

	private LeaderboardType mLeaderboard;
	private bool mShown = false;

	public void ShowLeaderboard(LeaderboardType leaderboard)
	{
		mLeaderboard = leaderboard;
		mShown = false;
		mList.text = string.Empty;
		if (!SocialBridge.Instance.HasLeaderboardData(leaderboard))
		{
			SocialBridge.Instance.LoadLeaderboards(leaderboard);
		}
	}

	private void Update()
	{
		// The board is shown once its data has arrived.
		if (mShown || !SocialBridge.Instance.HasLeaderboardData(mLeaderboard))
		{
			return;
		}
		mShown = true;
		StringBuilder lines = new StringBuilder();
		List<LeaderboardData> data = SocialBridge.Instance.GetLeaderboardData(mLeaderboard);
		for (int i = 0; i < data.Count; i++)
		{
			// A ByTime board shows its ready-made time text. Every other board shows the score
			// formatted by StringUtils.
			string score = mLeaderboard == LeaderboardType.ByTime ? data[i].timeScore : StringUtils.GetFormatedLong(data[i].score);
			lines.AppendLine((i + 1) + ". " + data[i].playerName + " " + score);
		}
		mList.text = lines.ToString();
	}
}
