// Jobs of the Talnerex battle window (TalnerexGui): a click fires one talnerex through the
// player's doNormalAttack and the count on the bar goes down; with none left nothing is fired.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Shooter : MonoBehaviour
{
	public readonly List<object> Shots = new List<object>();
	void doNormalAttack(object target) { Shots.Add(target); }
}

public class TalnerexGuiTests
{
	static Shooter Battle()
	{
		Scene.Reset();
		Screen.SetResolution(1024, 1024, false);
		CharacterData.current.Init(1);
		CharacterData.current.Type = "Wolf";
		Shooter player = new GameObject("Player").AddComponent<Shooter>();
		Game.mPlayer = player.gameObject;
		Game.mGameState = eGameState.Normal;
		GameObject camera = Scene.MainCamera(typeof(PlayerCameraControl), typeof(TalnerexGui));
		camera.GetComponent<PlayerCameraControl>().target = player.gameObject;
		Engine.Run(60);
		return player;
	}

	static void Fire()
	{
		InputStandIn.Key(KeyCode.Mouse0);
		InputStandIn.Hold(KeyCode.Mouse0);
		Engine.Run(1);
		InputStandIn.Release(KeyCode.Mouse0);
		Engine.Run(2);
	}

	[Fact]
	public void ClickFiresOneTalnerexAndCountsItDown()
	{
		Shooter player = Battle();
		Fire();
		Assert.Single(player.Shots);
		// The bar's count, drawn in big digits: 39 less the one fired.
		Assert.Equal(new[] { "big3", "big8" }, GuiRecorder.LastFrame.Where(d => d.Rect.y == 950).Select(d => d.Text));
	}

	[Fact]
	public void WithNoTalnerexLeftAClickFiresNothing()
	{
		Shooter player = Battle();
		Camera.main.SendMessage("UpdateTridenceCount", 0);
		Fire();
		Assert.Empty(player.Shots);
	}
}
