using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

// A save file the lobby reads at its start, and an item the Gil cap keeps from being used.
public class SaveAndCapTests
{
	/// <summary>
	/// The save for slot 1 must be on disk before the lobby scene is created, because the lobby
	/// reads it only when it starts.
	/// </summary>
	[Fact]
	public void LobbyReadsTheSaveFileOfSlot1()
	{
		Scene.Reset();
		Game.IsReturnToLobby = false;
		// All three slots are cleared first, so the asserted name can only have come from the file
		// written below.
		for (int s = 1; s <= 3; s++) CharacterData.resetData(s);
		CharacterDataClass saved = new CharacterDataClass();
		saved.Init(1);
		saved.Name = "Momo";
		saved.Type = "Wolf";
		string path = Application.dataPath + "/SaveGame/CharacterData1.zrData";
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		using (FileStream f = new FileStream(path, FileMode.Create)) new BinaryFormatter().Serialize(f, saved);
		try
		{
			LobbyGui lobby = Program.CreateLobbyScene().GetComponent<LobbyGui>();
			Engine.Run(100);
			Assert.Equal("Momo", CharacterData.cDat1.Name);
			// Unity names an instantiated copy after its source plus "(Clone)", so this checks
			// that the lobby built its character from the saved Type.
			Assert.Equal("Wolf(Clone)", lobby.getLobbyChar(1).name);
		}
		finally { File.Delete(path); }
	}

	[Fact]
	public void GoldItemAtTheGilCapIsKept()
	{
		Scene.Reset();
		GameObject player = new GameObject("Wolf");
		player.AddComponent<CharacterController>();
		player.AddComponent<CharacterControl>().isMine = true;
		Game.mPlayer = player;
		Game.mGameType = 2;
		Game.mGameState = eGameState.Normal;
		Game.canUseItem = true;
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = "Wolf";
		CharacterData.current.lv = 99;
		CharacterData.current.addInventory("f_gld2", 1);
		CharacterData.current.command = new[] { 20 };
		// Gil starts at the value this test treats as the cap, so the gold item must stay unused.
		PlayerData.Gil = 999999;
		Scene.MainCamera(typeof(GameGui));
		// One run lets the scene start before the key is pressed, and the next lets the press be
		// handled.
		Engine.Run(2);
		InputStandIn.Key(KeyCode.Alpha1);
		Engine.Run(2);
		Assert.Equal(1, CharacterData.current.getItemTotalNum("f_gld2"));
		Assert.Contains(GuiRecorder.LastFrame, d => d.Text == "Gil เต็มแล้ว!");
	}
}
