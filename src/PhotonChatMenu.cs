/*
 * Opens and closes the chat panel; opening shows the panel and then tells the chat component to
 * show, and closing hides it and disconnects the chat.
 */
using UnityEngine;

public class PhotonChatMenu : MonoBehaviour {

	public static PhotonChatMenu Instance;

	[SerializeField]
	private RectTransform mChatPanel;

	private ChatNewGui mChat;
	
	/// <summary>
	/// The chat component is looked up in the scene on first use and then reused.
	/// </summary>
	private ChatNewGui Chat {
		get {
			if (mChat == null) {
				mChat = FindObjectOfType<ChatNewGui>();
			}
			return mChat;
		}
	}

	private void Awake() {
		// Each Awake overwrites the static reference, so it points at the most recently awakened
		// menu.
		Instance = this;
	}
	
	private void Start () {}

	private void Update () {}

	public void OnClickOpen () {
		mChatPanel.gameObject.SetActive (true);
		Chat.OnShow ();
	}

	public void OnClickClose () {
		mChatPanel.gameObject.SetActive (false);
		Chat.Disconnect ();
	}

	public bool IsChatOpened () {
		return mChatPanel.gameObject.activeSelf;
	}

}
