/*
 * Shows the player's name and, when the social bridge reports a connection, asks Google Play for a
 * small profile photo. The photo callback only builds a sprite. Update then assigns that sprite to
 * the avatar image once, so the two fields carry the handoff between them. The photo handler is
 * removed both inside the callback and when the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using SA.Common.Pattern;

public class AdmiralStatisticsPlayer : MonoBehaviour 
{	
	[SerializeField] private Image mAvatar;
	[SerializeField] private Text mPlayerName;

	/// <summary>
	/// Set by the photo callback; stays null if no photo arrives or the texture is missing, so the
	/// default avatar remains.
	/// </summary>
	private Sprite mAvatarSprite = null;
	private bool mAvatarSet = false;

	private void Start()
	{
		mPlayerName.text = GameData.Instance.GetPlayerData().PlayerName();

		if (SocialBridge.Instance.IsConnected())
		{
			Singleton<GooglePlayManager>.Instance.player.SmallPhotoLoaded += OnSmallPhotoLoaded;
			Singleton<GooglePlayManager>.Instance.player.LoadIcon();
		}
	}

	private void Update()
	{
		// Assigns the sprite on the first frame it exists; mAvatarSet prevents reassigning it
		// every frame afterwards.
		if (!mAvatarSet && mAvatarSprite)
		{
			mAvatarSet = true;
			mAvatar.sprite = mAvatarSprite;
		}
	}

	private void OnDestroy()
	{
		if (Singleton<GooglePlayManager>.Instance.player != null)
		{
			Singleton<GooglePlayManager>.Instance.player.SmallPhotoLoaded -= OnSmallPhotoLoaded;
		}
	}

	private void OnSmallPhotoLoaded(Texture2D texture)
	{
		// Unsubscribes right away, so a later photo load does not rebuild the sprite.
		Singleton <GooglePlayManager>.Instance.player.SmallPhotoLoaded -= OnSmallPhotoLoaded;
		
		if(texture) 
		{
			// The rect spans the whole texture and the pivot sits at its centre.
			mAvatarSprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		}
	}
}
