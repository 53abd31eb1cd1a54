using System.Collections;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// What the server sends about other players reaches this player's game through PhotonListener.
[Collection("engine")]
public class ServerDataTests
{
	[Fact]
	public void MissionChatOfAnotherPlayerIsShown()
	{
		Engine.Reset();
		GameServer.Instance = new GameServer();
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		new GameObject("PhotonListener").AddComponent<PhotonListener>();
		// The other player's game in the same process: its connection is the one Chat sends on.
		new GameObject("OtherPlayer").AddComponent<PhotonListener>();
		Engine.Run(2);
		Chat.Init();
		Chat.SubmitMisisonChat("Lulu", "Ready!", 2, 2);
		Engine.Run(2);
		Assert.Equal(2, Chat.ChatDisplay.length);
		ChatEntry heard = (ChatEntry)Chat.ChatDisplay[1];
		Assert.Equal("Lulu", heard.name);
		Assert.Equal("Ready!", heard.text);
		Assert.Equal(eChatMode.mission, heard.mode);
	}
}
