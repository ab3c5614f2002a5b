// Stand-in for the Photon client library (ExitGames), which no registry serves; there is no Photon
// server here, so the chat client only keeps its own state.
using System;
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
	/// <summary>A missing key gives null.</summary>
	public class Hashtable : Dictionary<object, object>
	{
		public new object this[object key]
		{
			get
			{
				object value;
				TryGetValue(key, out value);
				return value;
			}
			set { base[key] = value; }
		}
	}
}

namespace ExitGames.Client.Photon.Chat
{
	public enum ChatState { Disconnected, Connected }

	public class ChatClient
	{
		public ChatState State { get; private set; }
		public string UserId { get; private set; }

		public void Connect(string userId)
		{
			UserId = userId;
			State = ChatState.Connected;
			Console.WriteLine("Chat: connected as " + userId);
		}

		public void Disconnect()
		{
			State = ChatState.Disconnected;
			Console.WriteLine("Chat: disconnected");
		}
	}
}
