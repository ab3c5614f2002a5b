using UnityEngine;
using ExitGames.Client.Photon.Chat;

/// <summary>The chat, connected as the player while it is shown.</summary>
public class ChatNewGui : MonoBehaviour
{
	private ChatClient mChatClient = new ChatClient();

	public void OnShow()
	{
		mChatClient.Connect(GameData.Instance.GetPlayerData().PlayerName());
	}

	public void Disconnect()
	{
		mChatClient.Disconnect();
	}

	public ChatClient GetChatClient()
	{
		return mChatClient;
	}
}
