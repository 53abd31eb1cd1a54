using System.Collections;
using UnityEngine;
using Xunit;
using Arr = UnityScript.Lang.Array;

[Collection("engine")]
public class ShotsTests : System.IDisposable
{
	WolfFamilyCopy other;
	PhotonListener listener;

	// The hero's record is slot 0's; the other tests' heroes are made without one and read slot 1's.
	public void Dispose() { CharacterData.useCharacter(1); }

	// The player's own hero, made by Game.createPlayer from its prefab as the player builds it (its shot
	// among its effects), with atk 100 and no luck rolls.
	CharacterControl Player(string race)
	{
		Scene.Reset();
		Scene.MainCamera(typeof(GameGui));
		listener = Scene.Connect();
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 5;
		WolfFamilyCopy.Ground();
		other = new WolfFamilyCopy();
		Program.Prefab("Heroes", race, System.Type.GetType(race + ", Assembly-CSharp"));
		CharacterData.useCharacter(0);
		CharacterData.current.Type = race;
		CharacterData.current.hp = CharacterData.current.mp = CharacterData.current.sp = CharacterData.current.ko = 100;
		CharacterControl me = Game.createPlayer(new Hashtable()).GetComponent<CharacterControl>();
		me.hp = me.mhp = 1000;
		me.atk = 100;
		me.lck = 0;
		Engine.Run(1);
		return me;
	}

	[Theory]
	[InlineData("Bat", -3)]
	[InlineData("Mole", -2)]
	[InlineData("Sheep", -2)]
	public void NormalAttackShotFliesToTheFoeHurtsItAndTheHitGoesOut(string race, int hitCode)
	{
		CharacterControl me = Player(race);
		CharacterControl foe = WolfFamilyCopy.Hero<Wolf>(2, false, new Vector3(0, 0, 8), 9).GetComponent<CharacterControl>();
		Component hero = me.GetComponent(race);
		hero.SendMessage("doNormalAttack", new Arr(foe.transform.position, foe.gameObject));
		Engine.Run(120);
		Assert.Equal(1000 - foe.defAdjust(me.dmgAdjust(100)), foe.hp);
		Assert.Contains(hitCode, other.Codes());
	}

	[Fact]
	public void AutoGyroGunIsBuiltAfterItsCastOnBothClientsUnderItsOwnNumber()
	{
		CharacterControl me = Player("Mole");
		ListenerCopyClient second = new ListenerCopyClient();
		me.GetComponent<Mole>().doSkill(new Arr("mol_autoGyroGun1", new Vector3(0, 0, 5), null));
		Engine.Run(300);
		// The cast (301) ends (72) and the gun is built (-301) after magAdjust(2) s.
		Assert.Equal(new[] { 301, 72, -301 }, other.Codes());
		CharacterControl gun = Object.FindObjectOfType<AutoGyroGun>().GetComponent<CharacterControl>();
		Assert.Same(gun.gameObject, PhotonClient.ActorNrList[gun.ActorNr]);
		Assert.Null(PhotonClient.ActorNrList[0]);
		Assert.Equal("standby", me.actionState);
		// The second client's copy builds its own gun from the cast and the build relayed to it.
		ListenerCopyClient.Hero<Mole>(1, false, new Vector3(5, 0, 0), 8);
		second.Replay(listener);
		Engine.Run(1);
		Assert.Equal(2, Object.FindObjectsOfType<AutoGyroGun>().Length);
	}
}
