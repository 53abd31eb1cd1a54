/*
 * Runs two Panda behaviours as coroutines. The first is a revive that holds the character in a
 * "revive" action for one second and then returns it to standby. The second applies on-hit effects
 * after a normal attack lands. Both read and write the shared mChar state, and each successful
 * random roll posts a line through the main camera's "newGameMessage".
 */
using UnityEngine;
using System.Collections;

public partial class Panda : MonoBehaviour {

	IEnumerator RPC_revive (UnityScript.Lang.Array nArray)
	{
		// Expects Vector3 values at indices 0 and 1; the cast throws if either is missing or of
		// another type.
		Vector3 position = (Vector3)nArray[0];
		Vector3 angle = (Vector3)nArray[1];

		// Clearing the command and movement keeps the character from acting or drifting while the
		// get-up animation plays.
		mChar.actionState = "revive";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.vMovement = new Vector3(0, 0, 0);
		mChar.moveSpeed = 0;

		mChar.StartCoroutine(mChar.addStatus("noDamage", 1, 1, 0, mChar.ActorNr));
		animation.Play("getUp");
		animation.wrapMode = WrapMode.Once;
		yield return new WaitForSeconds(1);
		// The revive finishes only if nothing changed the action state during the wait, so a newer
		// action is not overwritten with standby.
		if (mChar.actionState == "revive") {
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Refills ko to its maximum, mko.
			mChar.ko = mChar.mko;
			// Only the locally owned player notifies the camera, so remote copies of the character
			// don't trigger it.
			if (mChar.isPlayer && mChar.isMine) {
				Camera.main.SendMessage("onRevivePlayer", gameObject);
			}
		}

	}


//--------------------------------------------------------------------------
//	WEAPON_EFFECTS ///
//--------------------------------------------------------------------------
	IEnumerator onNormalAttackHit(GameObject hitObject) 
	{
		// After the one-frame wait the target may already be destroyed, which the null check below
		// handles.
		yield return null;
		if (hitObject) {
			CharacterControl hitCharacter = hitObject.GetComponent<CharacterControl>();
			// Targets with hp 0 or less get no effects.
			if (hitCharacter && hitCharacter.hp > 0) {
				var blindBuff = 0;
				var poisonBuff = 0;
				var weakBuff = 0;
				var tempWeapon = mChar.weapon;

				// Exactly one weapon branch runs. Random.Range(0, 100) with ints returns 0 to 99,
				// so a roll checked against a plain 12 passes 12 times in 100, before lckAdjust
				// alters the threshold.
				if (tempWeapon == "w_pnd3") {
					if (Random.Range(0, 100) < mChar.lckAdjust(12)) {
						hitCharacter.RPC_AddStatus("happy", 3, 1, 0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: happy3");
					}
				} else if (tempWeapon == "w_pnd14") {
					if (hitCharacter.isPlayer && Random.Range(0, 100) < mChar.lckAdjust(14)) {
						hitCharacter.RPC_AddStatus("charm", 1, Damage.getDebuff(3, mChar.cha, hitCharacter.cha), mChar.mOriginalLayer, mChar.ActorNr); // charm1
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: charm1");
					}
				} else if (tempWeapon == "w_pnd15") {
					if (Random.Range(0, 100) < mChar.lckAdjust(6)) {
						hitCharacter.RPC_AddStatus("ko", 1, 1, 5, mChar.ActorNr); // ko1      
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: +5 ko!");
					}
				} else if (tempWeapon == "w_pnd19") {
					if (Random.Range(0, 100) < mChar.lckAdjust(3)) {
						mChar.RPC_createEffect("heal1");
						mChar.RPC_AddHeal(1, 300, 0, 0, 0, 0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: heal");
					}
				} else if (tempWeapon == "w_pnd39") {
					if (Random.Range(0, 100) < mChar.lckAdjust(12)) {
						mChar.RPC_AddStatus("defUp", 2, mChar.chaAdjust(12), 20, mChar.ActorNr); // +20 def2 effect      
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: +20 def");
					}
				} else if (tempWeapon == "w_pnd46") {
					// These three weapons roll nothing here; they only add chance for the shared
					// rolls further down.
					blindBuff = blindBuff + 12; // blind2
				} else if (tempWeapon == "w_pnd49") {
					if (Random.Range(0, 100) < mChar.lckAdjust(6)) {
						hitCharacter.RPC_AddStatus("heavy", 2, Damage.getDebuff(15, mChar.cha, hitCharacter.cha), 0, mChar.ActorNr); // heavy2 (move speed-15)
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: heavy2!");
					}
				} else if (tempWeapon == "w_pnd56") {
					poisonBuff = poisonBuff + 12; // poison2        
				} else if (tempWeapon == "w_pnd66") {
					weakBuff = weakBuff + 12; // weak2        
				} else if (tempWeapon == "w_pnd69") {
					if (Random.Range(0, 100) < mChar.lckAdjust(1)) {
						GameObject eff = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/revert", typeof(GameObject));
						if (eff) mChar.createEffect(eff, transform.position, Quaternion.identity); else Debug.LogError("Cannot find revert Effect");
						mChar.RPC_AddHeal(1, mChar.mhp, mChar.mmp, 0, mChar.mko, 0, mChar.ActorNr);
						Camera.main.SendMessage("newGameMessage", "WeaponEffect: Revert!");
					}
				} else if (tempWeapon == "w_pnd79") {
					// Uses a fixed 13 in 100 chance that does not pass through lckAdjust.
					if (Random.Range(0, 100) < 13) hitCharacter.RPC_AddEffectDamage(1, 666, 0, 0, new Vector3(0, 0, 0), mChar.ActorNr);
				}

				var temp2 = mChar.accessory;
				// The accessory adds 8 on top of the weapon bonus. For example, w_pnd46 with
				// c_all46 gives blindBuff 20, which is rolled as lckAdjust(20).
				if (temp2 == "c_all46") blindBuff += 8; // blind2
				else if (temp2 == "c_all56") poisonBuff += 8; // poison2
				else if (temp2 == "c_all66") weakBuff += 8; // weak2

				// Each total is rolled independently, so one hit can apply several debuffs, and a
				// zero total skips its roll.
				if (blindBuff > 0 && Random.Range(0, 100) < mChar.lckAdjust(blindBuff)) {
					hitCharacter.RPC_AddStatus("plague", 1, Damage.getDebuff(30, mChar.cha, hitCharacter.cha), mChar.mOriginalLayer, mChar.ActorNr);
					Camera.main.SendMessage("newGameMessage", "WeaponEffect: plague1");
				}
				if (poisonBuff > 0 && Random.Range(0, 100) < mChar.lckAdjust(poisonBuff)) {
					// The amount is 2% of the attacker's max MP, floored; for example, mmp 250
					// gives 5.
					hitCharacter.RPC_AddStatus("mpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mmp), mChar.ActorNr); // mpDrain2
					Camera.main.SendMessage("newGameMessage", "WeaponEffect: mpDrain2");
				}
				if (weakBuff > 0 && Random.Range(0, 100) < mChar.lckAdjust(weakBuff)) {
					hitCharacter.RPC_AddStatus("hpDrain", 2, 1, Mathf.FloorToInt(0.02f * mChar.mhp), mChar.ActorNr); // hpDrain2
					Camera.main.SendMessage("newGameMessage", "WeaponEffect: hpDrain2");
				}
			}
		}
	}


}
