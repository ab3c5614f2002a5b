/*
 * Checks that opening the chat menu shows its panel and connects the client of the scene's
 * ChatNewGui under the saved player name, and that closing disconnects it.
 */
using ExitGames.Client.Photon.Chat;
using UnityEngine;
using Xunit;

public class ChatTests : GameTest
{
	[Fact]
	public void OpeningConnectsThePlayerAndClosingDisconnects()
	{
		SavedData.Instance.SetString(SaveKeys.GetPlayerNameKey(), "Nelson");
		PhotonChatMenu menu = (PhotonChatMenu)Host.LoadScene(typeof(PhotonChatMenu), typeof(ChatNewGui))[0];
		Host.RunFrame();
		ChatClient chat = Object.FindObjectOfType<ChatNewGui>().GetChatClient();

		menu.OnClickOpen();
		Assert.True(Shown("PhotonChatMenu.mChatPanel"));
		Assert.True(menu.IsChatOpened());
		Assert.Equal(ChatState.Connected, chat.State);
		Assert.Equal("Nelson", chat.UserId);

		menu.OnClickClose();
		Assert.False(menu.IsChatOpened());
		Assert.Equal(ChatState.Disconnected, chat.State);
	}
}
