/*
 * Sets its Image to the sprite loaded from Resources at RankIcons/Rank plus the level, so level 3
 * loads Rank3.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankIconController : MonoBehaviour
{
	[SerializeField] private Image mIcon;

	public void SetLevel(int level)
	{
		mIcon.sprite = Resources.Load<Sprite>("RankIcons/Rank" + level);
	}
}
