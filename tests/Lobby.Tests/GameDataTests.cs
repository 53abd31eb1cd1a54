using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SetupReceiver : MonoBehaviour
{
	public int Setups;
	public Hashtable Got;
	/// <summary>
	/// The counter lets the test see the message arrive only once.
	/// </summary>
	void onGameSetup(Hashtable data) { Setups++; Got = data; }
}

// Game's state, its save files under launcher_Data/SaveGame and its runtime models under launcher_Data/ModelMap.
public class GameDataTests
{
	static string Save(string file) { return Application.dataPath + "/SaveGame/" + file; }

	static void Write(string file, object value)
	{
		Directory.CreateDirectory(Application.dataPath + "/SaveGame");
		using (FileStream s = new FileStream(Save(file), FileMode.Create)) new BinaryFormatter().Serialize(s, value);
	}

	[Fact]
	public void SetupStateSendsOnGameSetupOnce()
	{
		Scene.Reset();
		SetupReceiver camera = Scene.MainCamera(typeof(SetupReceiver)).GetComponent<SetupReceiver>();
		PlayerData.UID = 7;
		Game.mGameState = eGameState.Normal;
		Game.MyGameState = eGameState.Setup;
		// Setting the same state a second time must not send the message again.
		Game.MyGameState = eGameState.Setup;
		Assert.Equal(1, camera.Setups);
		// The setup data carries the player's UID under key 43.
		Assert.Equal(7, camera.Got[43]);
	}

	[Fact]
	public void SaveDataIsReadBack()
	{
		Scene.Reset();
		CharacterDataClass saved = new CharacterDataClass();
		saved.Init(2);
		saved.Name = "Momo";
		Write("CharacterData2.zrData", saved);
		Write("InventoryList.zrData", new[] { new InventoryClass { name = "f_cam1", slot = 3 } });
		Write("InventoryKey.zrData", 2);
		// These files must be missing: with no CharacterData3 the load gives null, and with no
		// GuildData the guild fallback runs.
		File.Delete(Save("GuildData.zrData"));
		File.Delete(Save("CharacterData3.zrData"));
		try
		{
			Assert.Equal("Momo", Game.LoadData(2).Name);
			Assert.Null(Game.LoadData(3));
			Game.LoadInventoryData();
			Assert.Equal("f_cam1", PlayerData.ItemList[0].name);
			Assert.Equal(2, PlayerData.InventoryKey);
			// Missing guild data: made from the player's guild, answered as no guild until read back.
			PlayerData.GID = 5;
			GuildData.Name = "Tigers";
			// The first call, without a file, answers "none". The second reads back GID 5 under
			// key 47 and the guild name under key 31.
			Assert.Equal("none", Game.LoadGuildData()[31]);
			Hashtable guild = Game.LoadGuildData();
			Assert.Equal(5, guild[47]);
			Assert.Equal("Tigers", guild[31]);
		}
		finally
		{
			foreach (string f in new[] { "CharacterData2", "InventoryList", "InventoryKey", "GuildData" }) File.Delete(Save(f + ".zrData"));
		}
	}

	[Fact]
	public void MapModelIsBuiltFromItsObjElseAResourcesPrefab()
	{
		Scene.Reset();
		// The game reads launcher_Data/ from the working folder, as the player sets it.
		Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		Directory.CreateDirectory("launcher_Data/ModelMap/models");
		// A map file names an obj in models/, and the picture with the same name beside it becomes
		// the material's texture.
		File.WriteAllText("launcher_Data/ModelMap/t_obj.txt", "tri\n");
		File.WriteAllText("launcher_Data/ModelMap/models/tri.obj", "v 0 0 0\nv 1 0 0\nv 0 1 0\nf 1 2 3\n");
		File.WriteAllBytes("launcher_Data/ModelMap/models/tri.png", Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));
		// This map file names no obj, so its text is loaded as a prefab.
		File.WriteAllText("launcher_Data/ModelMap/t_prefab.txt", "Gull");
		try
		{
			GameObject model = Game.__MapModel("t_obj", "Monsters/");
			Assert.Equal(3, model.GetComponent<MeshFilter>().sharedMesh.vertices.Length);
			Assert.Equal(1, model.GetComponent<MeshRenderer>().sharedMaterial.mainTexture.width);
			Assert.Equal("Gull", Game.__MapModel("t_prefab", "Monsters/").name);
			// A code with no map file gives null.
			Assert.Null(Game.__MapModel("t_none", "Monsters/"));
		}
		finally
		{
			// These files sit in the shared base folder and would change the next run.
			Directory.Delete("launcher_Data/ModelMap/models", true);
			File.Delete("launcher_Data/ModelMap/t_obj.txt");
			File.Delete("launcher_Data/ModelMap/t_prefab.txt");
		}
	}
}
