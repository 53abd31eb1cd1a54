using System.Linq;
using UnityEngine;
using Xunit;

// The in-game window on the main camera, reached as the other scripts reach it: by SendMessage and its command bar.
public class GameGuiTests
{
	static bool Drew(string text) { return GuiRecorder.LastFrame.Any(d => d.Text == text); }

	// The player's character (its CharacterControl) carrying a camera item in inventory slot 0.
	static GameObject Player()
	{
		GameObject go = new GameObject("Wolf");
		go.AddComponent<CharacterController>();
		go.AddComponent<CharacterControl>().isMine = true;
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = "Wolf";
		CharacterData.current.inventory[0].name = "f_cam1";
		return go;
	}

	[Fact]
	public void MessagesSentToTheCameraAreShownForTwoSeconds()
	{
		Scene.Reset();
		GameObject camera = Scene.MainCamera(typeof(GameGui));
		Engine.Run(2);
		camera.SendMessage("newGameMessage", "Howling Strike!");
		camera.SendMessage("newNoticeBar", "Cannot use item here");
		Engine.Run(1);
		Assert.True(Drew("Howling Strike!"));
		Assert.True(Drew("Cannot use item here"));
		// 100 frames at 0.02 s is the two seconds, after which both texts are gone.
		Engine.Run(100);
		Assert.False(Drew("Howling Strike!"));
		Assert.False(Drew("Cannot use item here"));
	}

	[Fact]
	public void CommandBarAndItemMenuResetFromTheCharacter()
	{
		Scene.Reset();
		Game.mPlayer = Player(); // before the window, whose OnEnable fills the bar from the character then
		GameObject camera = Scene.MainCamera(typeof(GameGui));
		// The bar is filled in OnEnable, so this entry for the slot 0 item shows only after
		// ResetCommandBar.
		CharacterData.current.command = new[] { 20 };
		Engine.Run(2);
		Assert.False(Drew("f_cam1"));
		camera.SendMessage("ResetCommandBar");
		Engine.Run(1);
		Assert.True(Drew("f_cam1"));
		InputStandIn.Click(512 + 0.75f * 280, 0.75f * 980); // Items
		Engine.Run(1);
		// The open item menu draws f_cam1 a second time, and ResetItemMenu leaves only the bar's
		// copy.
		Assert.Equal(2, GuiRecorder.LastFrame.Count(d => d.Text == "f_cam1"));
		camera.SendMessage("ResetItemMenu");
		Engine.Run(1);
		Assert.Equal(1, GuiRecorder.LastFrame.Count(d => d.Text == "f_cam1"));
	}

	[Fact]
	public void CameraItemAddsItsFilter()
	{
		Scene.Reset();
		GameObject camera = Scene.MainCamera(typeof(GameGui), typeof(CameraEffect));
		Game.mPlayer = Player();
		Game.mGameState = eGameState.Normal;
		Game.canUseItem = true;
		Engine.Run(2);
		GameGui gui = camera.GetComponent<GameGui>();
		gui.StartCoroutine(gui.useCommand(20));
		Engine.Run(3);
		// At the character's starting level the camera item is refused and adds no filter.
		Assert.True(Drew("Not enough level to use this item"));
		Assert.Empty(camera.GetComponents<ColorRamp>());
		CharacterData.current.lv = 99;
		gui.StartCoroutine(gui.useCommand(20));
		Engine.Run(3);
		Assert.Single(camera.GetComponents<ColorRamp>());
		Assert.True(Drew("Sepia Filter has been added!"));
	}
}
