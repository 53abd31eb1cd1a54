using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// What the camera is sent as a game message.
public class GameMessages : MonoBehaviour
{
	public readonly List<string> Got = new List<string>();
	void newGameMessage(string text) { Got.Add(text); }
}

public class ModelLoaderTests
{
	[Fact]
	public void ModelMapCodeLoadsItsObjMirroredAndFanTriangulated()
	{
		Scene.Reset();
		Directory.CreateDirectory("launcher_Data/ModelMap/models");
		File.WriteAllText("launcher_Data/ModelMap/t_box01.txt", "box\n");
		// A quad (two triangles) and a triangle: 9 corners, 3 triangles.
		File.WriteAllText("launcher_Data/ModelMap/models/box.obj",
			"# box\nv 1 0 0\nv 2 0 0\nv 2 1 0\nv  1  1  0\nvt 0.5 0.25\nvn 0 0 1\nf 1/1 2 3 4\nf 1 3 2\n");
		GameObject model = Game.__MapModel("t_box01", "GameAssets/");
		Mesh mesh = model.GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(9, mesh.vertices.Length);
		Assert.Equal(3, mesh.triangles.Length / 3);
		// Corners of the quad in reversed winding: 1, 3, 2 then 1, 4, 3; X mirrored.
		Assert.Equal(new[] { -1f, -2f, -2f, -1f, -1f, -2f }, new[] { mesh.vertices[0].x, mesh.vertices[1].x, mesh.vertices[2].x, mesh.vertices[3].x, mesh.vertices[4].x, mesh.vertices[5].x });
		Assert.Equal(new Vector2(0.5f, 0.25f), mesh.uv[0]);
		Assert.Equal(Vector2.zero, mesh.uv[1]);
		Assert.Same(mesh, Game.__MapModel("t_box01", "GameAssets/").GetComponent<MeshFilter>().sharedMesh);
		Assert.Null(TTOModelLoader.Load("launcher_Data/ModelMap/models/none.obj", null));
		// A bad number gives null and an error; a face past the vertices gets a zero corner.
		File.WriteAllText("launcher_Data/ModelMap/models/bad.obj", "v 1 x 0\nf 1 2 3\n");
		Assert.Null(TTOModelLoader.Load("launcher_Data/ModelMap/models/bad.obj", null));
		Assert.Contains(Engine.Log, l => l.StartsWith("Error: TTOModelLoader.Load error"));
		File.WriteAllText("launcher_Data/ModelMap/models/short.obj", "v 1 2 3\nf 1 2 3\n");
		Mesh shortMesh = TTOModelLoader.Load("launcher_Data/ModelMap/models/short.obj", null).GetComponent<MeshFilter>().sharedMesh;
		Assert.Equal(new[] { new Vector3(-1, 2, 3), Vector3.zero, Vector3.zero }, shortMesh.vertices);
	}

	[Fact]
	public void SummonSlotAndVortexActorFollowTheirFormulas()
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		TestControl.fakeNewCharacterData("Mole", 10, 10, "none");
		CharacterControl bot = Scene.Character<Mole>(5, true, new Vector3(10, 0, 2), 8).GetComponent<CharacterControl>();
		bot.Type = "BarrelBot3";
		bot.ownerID = 12345;
		// Type 3 of the barrel bots is ordinal 8; (10, 2) adds (310 + 34) % 40 = 24.
		Assert.Equal(344, TTOModelLoader.SummonSlot(bot));
		bot.transform.position = new Vector3(-10, 0, -2);
		Assert.Equal(344, TTOModelLoader.SummonSlot(bot));
		Assert.Equal(193345, TTOModelLoader.ComputeVortexActorNr(bot));
		// A name outside the list falls in the bands of ordinals 12 to 22.
		bot.Type = "Gadina";
		Assert.InRange(TTOModelLoader.SummonSlot(bot), 480, 919);
	}

	[Fact]
	public void GrantAtTheGilCapIsBlockedWithItsMessage()
	{
		Scene.Reset();
		GameMessages messages = Scene.MainCamera(typeof(GameMessages)).GetComponent<GameMessages>();
		PlayerData.Gil = 999998;
		Assert.False(TTOModelLoader.BlockGrantItemAtCap("f_gld100"));
		PlayerData.Gil = 999999;
		Assert.True(TTOModelLoader.BlockGrantItemAtCap("f_gld100"));
		Assert.False(TTOModelLoader.BlockGrantItemAtCap("f_gl"));
		CharacterData.current.lv = Game.maxLevel;
		Assert.True(TTOModelLoader.BlockGrantItemAtCap("f_exp500"));
		Assert.Equal(new[] { "Gil เต็มแล้ว!", "เลเวลเต็มแล้ว!" }, messages.Got);
	}
}
