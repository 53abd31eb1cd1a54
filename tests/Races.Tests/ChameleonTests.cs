using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class ChameleonTests
{
	// The Chameleon's skills whose effects the player gives: the invisibility's, the fatal strike's hands, the slayers' eyes.
	[Theory]
	[InlineData(261)] // massInvisibility1
	[InlineData(301)] // fatalStrike1
	[InlineData(342)] // tailSlayer2
	[InlineData(343)] // elementalSlayer3
	[InlineData(344)] // machineSlayer4
	public void SkillRunsFromTheCommandBarAndEndsInStandby(params int[] skills)
	{
		BatTests.CommandBarSkillsRunAndEndInStandby<Chameleon>(false, skills);
	}

	// The normal attack and the Hiding Charge (skill 111) are sent as actions; the skills go through doSkill (below).
	[Fact]
	public void AttackAndHidingChargeHurtTheTarget()
	{
		BatTests.Arena();
		Game.mGameType = 5;
		CharacterControl me = BatTests.Fighter<Chameleon>(1, true, Vector3.zero, 8);
		CharacterControl foe = BatTests.Fighter<Chameleon>(2, false, new Vector3(0, 0, 6), 9);
		me.atk = 50;
		foe.recieveForce = false; // stays where the shots are aimed
		me.mSkillList.Add(111);
		Chameleon chameleon = me.GetComponent<Chameleon>();
		Arr aim = new Arr(foe.transform.position + Vector3.up, foe.gameObject);
		chameleon.doNormalAttack(aim);
		Engine.Run(60);
		int arrow = 1000 - foe.hp;
		Assert.Equal(foe.defAdjust(me.dmgAdjust(50)), arrow);
		chameleon.doBeginCharge(aim);
		Engine.Run(125);
		chameleon.doReleaseCharge(aim);
		Engine.Run(100);
		// Held 2.5 s: charge level 1, two shots of 0.3 atk.
		Assert.Equal(1000 - arrow - 2 * foe.defAdjust(me.dmgAdjust(15)), foe.hp);
	}

	[Fact]
	public void ChargeIsNotStartedWithoutItsSkill()
	{
		BatTests.CopyClient other = BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Chameleon>(1, true, Vector3.zero, 8);
		me.GetComponent<Chameleon>().doBeginCharge(new Arr(new Vector3(0, 0, 5), null));
		other.Receive();
		Assert.Empty(other.Actions);
		Assert.Equal("standby", me.actionState);
	}

	[Fact]
	public void BloodBurnTradesHpForMpAndSp()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Chameleon>(1, true, Vector3.zero, 8);
		me.mp = me.sp = 0;
		me.mmp = me.msp = 100;
		me.GetComponent<Chameleon>().doSkill(new Arr("chm_bloodBurn2", new Vector3(0, 0, 5), null));
		Assert.Equal(new[] { 30, 30 }, new[] { me.mp, me.sp });
		Engine.Run(1);
		Assert.Equal(970, me.hp);
	}

	[Fact]
	public void RightStrideStepsTwiceToTheRightOfTheAim()
	{
		BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Chameleon>(1, true, Vector3.zero, 8);
		me.GetComponent<Chameleon>().doSkill(new Arr("chm_rightStride2", new Vector3(0, 0, 5), null));
		Engine.Run(2);
		Assert.Equal(new Vector3(8, 0, 0), Math.vFlat(me.transform.position)); // standing on the floor
	}

	// The player's mass shot (skill 222, key 1 with the Wolf targeted) zooms the camera out; an area blow (hits miss the
	// evading Chameleon) that knocks it down before the shot fires zooms the camera back.
	[Fact]
	public void MassShotCutShortZoomsTheCameraBack()
	{
		Scene.Reset();
		CharacterData.resetData(1);
		CharacterData.useCharacter(1);
		CharacterData.current.Type = "Chameleon";
		CharacterData.current.lv = 10;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = -1;
		CharacterData.current.skill = CharacterData.current.command = new[] { 222 };
		try
		{
			GameObject camera = Scene.MainCamera(typeof(LoadingGui), typeof(PlayerCameraControl), typeof(GameGui), typeof(CameraEffect));
			camera.transform.position = new Vector3(0, 4, -8);
			camera.transform.LookAt(new Vector3(0, 0, 4));
			Scene.Connect();
			Game.mGameState = eGameState.Normal;
			Game.mGameType = 5;
			new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(100, 0, 100);
			Program.Prefab("Heroes", "Chameleon", typeof(Chameleon));
			CharacterControl me = Game.createPlayer(new System.Collections.Hashtable()).GetComponent<CharacterControl>();
			CharacterControl foe = BatTests.Fighter<Wolf>(2, true, new Vector3(0, 0, 3), 9);
			Engine.Run(3);
			float distance = camera.GetComponent<PlayerCameraControl>().distance;
			Engine.RunScript(new[] { "key Tab", "frames 1", "key 1", "frames 5" });
			Assert.Equal("massShot", me.myCommand);
			me.RPC_AddEffectDamage(1, 1, me.mko, 0, Vector3.zero, foe.ActorNr); // an area blow of the Wolf spends the Chameleon's ko
			Engine.Run(50);
			Assert.Equal("ko", me.actionState);
			Assert.Equal(distance, camera.GetComponent<PlayerCameraControl>().distance);
		}
		finally
		{
			CharacterData.resetData(1);
		}
	}

	// The camp fire channels, then the owner makes the fire through RPC_mCast, sends it, and stands by.
	[Fact]
	public void CampFireIsMadeAndSent()
	{
		BatTests.CopyClient other = BatTests.Arena();
		CharacterControl me = BatTests.Fighter<Chameleon>(1, true, Vector3.zero, 8);
		me.GetComponent<Chameleon>().doSkill(new Arr("chm_campFire1", new Vector3(0, 0, 5), null));
		Engine.Run(250);
		other.Receive();
		Assert.NotEmpty(other.Actions);
		Assert.Equal("standby", me.actionState);
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<GameObject>(), o => o.name == "campFire"));
	}
}
