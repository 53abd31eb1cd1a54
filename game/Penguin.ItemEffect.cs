/*
 * Plays the visual and gameplay result of an item as a Unity coroutine on the Penguin component,
 * with skillidx choosing the item. PlayItemEffect loads a prefab from Resources and spawns it at
 * or near effpos, sometimes waiting first. It then searches an area with Damage.FindAreaTarget and
 * sends damage, heal or status RPCs to each CharacterControl it finds. Thrown items hand the
 * spawned object to a script through its Init instead. Fireworks, bombs and flags send hits only
 * where mChar.isMine, and the war flags keep the coroutine alive, pulsing, for up to a minute.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[UnityEngine.RequireComponent(typeof(CharacterControl))]
[UnityEngine.RequireComponent(typeof(UnityEngine.CharacterController))]
public partial class Penguin : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Must run through StartCoroutine for the WaitForSeconds yields to pause. A skillidx with no
	/// matching case falls through the switch, so the coroutine ends with no effect and no log.
	/// effpos is the centre of every area search, while effdir only orients or offsets the party
	/// popper, eraser, sky lantern, water ball and paper plane.
	/// </summary>
	public IEnumerator PlayItemEffect(Vector3 effpos, Vector3 effdir, int skillidx) {
		GameObject effect;
		GameObject anchor;
		int mask;
		IEnumerator enumerator;
		GameObject mTargetObj;
		CharacterControl mTarget;
		float flagTime;
		switch (skillidx) {
			case 81:
				// A missing prefab only logs an error. The wait and the area hit below still run,
				// so losing the visual does not stop the gameplay part.
				effect = (Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFirework_red Effect");
				}
				// The half-second wait runs before targets are collected, so characters are
				// counted where they stand once it ends, not where they stood at spawn.
				yield return new WaitForSeconds(0.5f);
				// Hits go out only from the instance where mChar.isMine, so one client sends each
				// RPC. Game.mGameType must also exceed 4; otherwise the firework is visual only.
				if (mChar.isMine && Game.mGameType > 4) {
					// Takes the bit for the caster's own layer away from the fixed constant.
					// Contrast the cases that search only 1 << gameObject.layer. The same
					// expression is used by the other damaging fireworks, the bombs and the red
					// flag.
					mask = 130816 - (1 << gameObject.layer);
					// The search is centred on effpos with the numbers 12 and 3. Results come back
					// through the UnityScript runtime enumerator, so each item has to be coerced
					// to GameObject.
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						// Objects the search returns that have no CharacterControl are skipped.
						if ((bool)mTarget) {
							mTarget.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				break;
			case 82:
				effect = (Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFirework_yellow Effect");
				}
				yield return new WaitForSeconds(0.5f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// Same flow as the first firework. Only the RPC_AddDamage arguments
							// differ: 5 and 5 in the second and third slots instead of 30 and 0.
							mTarget.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				break;
			case 83:
				effect = (Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFirework_green Effect");
				}
				yield return new WaitForSeconds(0.5f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// The third firework applies the awareness status to each target
							// instead of damage.
							mTarget.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 84:
				effect = (Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFirework_blue Effect");
				}
				yield return new WaitForSeconds(0.5f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// The fourth firework applies the mpSap status, with 10 in the fourth
							// argument.
							mTarget.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
						}
					}
				}
				break;
			case 85:
				effect = null;
				// Game.server picks the prefab. A value of 1 loads the mupia variant, while 0 and
				// any other value load the carronian one.
				switch (Game.server) {
					case 0: {
						effect = (Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject)) as GameObject);
						break;
					}
					case 1: {
						effect = (Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject)) as GameObject);
						break;
					}
					default: {
						effect = (Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject)) as GameObject);
						break;
					}
				}
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFirework5 Effect");
				}
				yield return new WaitForSeconds(0.5f);
				if (mChar.isMine && Game.mGameType > 4) {
					// Unlike the other fireworks, the mask here is only the caster's own layer, so
					// bless reaches characters on that layer.
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f, 1 << gameObject.layer));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							mTarget.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 86:
				effect = (Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find mFireCracker Effect");
				}
				// There is no wait here, so the status is sent in the same frame the prefab
				// spawns. The search also passes 24 rather than 12.
				if (mChar.isMine && Game.mGameType > 4) {
					mask = (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 24f, 3f, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							mTarget.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
						}
					}
				}
				break;
			case 87:
				effect = (Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The popper is turned to face effdir and has no gameplay part.
					Object.Instantiate(effect, effpos, Quaternion.LookRotation(effdir));
				}
				else {
					Debug.LogError("Cannot find PartyPopper Effect");
				}
				break;
			case 91:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb1 effect");
				}
				// Bombs wait 3 s after spawning before their area hit, six times the firework
				// delay.
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					// The third search argument scales with mChar.rangeMod: a rangeMod of 1.5
					// gives 4.5, and a rangeMod of 0 gives 0.
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// The vector argument is the target's offset from effpos times 4, so a
							// target 2 units east of the blast gets (8, 0, 0). The other bombs
							// pass the offset unscaled.
							mTarget.RPC_AddDamage(585, 120, 0, 0, 4f * (mTargetObj.transform.position - effpos), mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
						}
					}
				}
				break;
			case 92:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb2 effect");
				}
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// Damage is sent before the burn status, so each target receives the
							// two RPCs in that order.
							mTarget.RPC_AddDamage(585, 90, 0, 0, mTargetObj.transform.position - effpos, mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							mTarget.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 93:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb3 effect");
				}
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// Same pattern with 75 damage, then the paralysis status.
							mTarget.RPC_AddDamage(585, 75, 0, 0, mTargetObj.transform.position - effpos, mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							mTarget.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 94:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb4 effect");
				}
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// Same pattern with 60 damage, then the blind status with 12 in its
							// third argument.
							mTarget.RPC_AddDamage(585, 60, 0, 0, mTargetObj.transform.position - effpos, mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							mTarget.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 95:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb5 effect");
				}
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// This bomb uses 589 rather than 585 as the first damage argument,
							// then applies plague.
							mTarget.RPC_AddDamage(589, 100, 0, 0, mTargetObj.transform.position - effpos, mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							mTarget.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 96:
				effect = (Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find bomb6 effect");
				}
				yield return new WaitForSeconds(3f);
				if (mChar.isMine && Game.mGameType > 4) {
					mask = 130816 - (1 << gameObject.layer);
					enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
					while (enumerator.MoveNext()) {
						mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
						mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
						UnityRuntimeServices.Update(enumerator, mTargetObj);
						if ((bool)mTarget) {
							// This bomb uses 590 as the first damage argument, then applies frost.
							mTarget.RPC_AddDamage(590, 100, 0, 0, mTargetObj.transform.position - effpos, mChar.ActorNr);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							mTarget.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
						}
					}
				}
				break;
			case 101:
				effect = (Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find warFlag1 effect");
				}
				// Flag pulses need only mChar.isMine; no game-type check applies, unlike the
				// fireworks and bombs.
				if (mChar.isMine) {
					// The flag lasts 60 s of Time.time. With the 2 s wait below, that gives about
					// 30 pulses, the first one at once. The loop also stops at the next check once
					// the caster's hp is 0 or less.
					flagTime = Time.time + 60f;
					while (Time.time < flagTime && mChar.hp > 0) {
						// The search is rebuilt on every pulse, so characters that enter or leave
						// the area between pulses are picked up or dropped.
						mask = (1 << gameObject.layer);
						enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
						while (enumerator.MoveNext()) {
							mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							// Only targets with isPlayer set are affected.
							if ((bool)mTarget && mTarget.isPlayer) {
								// The amount is 1% of the target's mmp, floored, then clamped to
								// 1..9. For example, mmp 450 gives 4, mmp 50 gives 0 raised to 1,
								// and mmp 2000 gives 20 cut to 9. It goes in the third argument,
								// with 0 in the second.
								mTarget.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * mTarget.mmp), 1f, 9f), 2, 0, 0, mChar.ActorNr);
								// The yellowFlag status is reapplied on every pulse while the
								// target stays in range.
								mTarget.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			case 102:
				effect = (Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find warFlag2 effect");
				}
				if (mChar.isMine) {
					flagTime = Time.time + 60f;
					while (Time.time < flagTime && mChar.hp > 0) {
						mask = (1 << gameObject.layer);
						enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
						while (enumerator.MoveNext()) {
							mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							if ((bool)mTarget && mTarget.isPlayer) {
								// Each player on the caster's layer receives cleanse and then
								// blueFlag on every pulse.
								mTarget.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
								mTarget.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			case 103:
				effect = (Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find warFlag3 effect");
				}
				if (mChar.isMine) {
					flagTime = Time.time + 60f;
					while (Time.time < flagTime && mChar.hp > 0) {
						// The red flag searches the fixed constant minus the caster's layer, and
						// it does not require isPlayer on targets.
						mask = 130816 - (1 << gameObject.layer);
						enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
						while (enumerator.MoveNext()) {
							mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							if ((bool)mTarget) {
								// Damage is 2% of the target's mhp, floored, then clamped to
								// 1..99. For example, mhp 1200 gives 24, mhp 30 gives 0 raised to
								// 1, and mhp 8000 gives 160 cut to 99.
								mTarget.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * mTarget.mhp), 1f, 99f), 0, 0, Vector3.zero, mChar.ActorNr);
								mTarget.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			case 104:
				effect = (Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				else {
					Debug.LogError("Cannot find warFlag4 effect");
				}
				if (mChar.isMine) {
					flagTime = Time.time + 60f;
					while (Time.time < flagTime && mChar.hp > 0) {
						mask = (1 << gameObject.layer);
						enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 12f, 3f * mChar.rangeMod, mask));
						while (enumerator.MoveNext()) {
							mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
							mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
							UnityRuntimeServices.Update(enumerator, mTargetObj);
							if ((bool)mTarget && mTarget.isPlayer) {
								// Uses the same 2%-of-mhp formula as the red flag, but sent as a
								// heal in the second argument to players on the caster's layer.
								mTarget.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * mTarget.mhp), 1f, 99f), 0, 0, 0, 0, mChar.ActorNr);
								mTarget.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			case 111:
			case 112:
				effect = (Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The eraser spawns 1 unit above effpos. Adding 0.2 of up to effdir before
					// LookRotation pitches it upward. The instance is then wired to its
					// BoostEraser script.
					anchor = (Object.Instantiate(effect, effpos + Vector3.up, Quaternion.LookRotation(effdir + 0.2f * Vector3.up)) as GameObject);
					if ((bool)anchor) {
						BoostEraser eraser = (anchor.GetComponent(typeof(BoostEraser)) as BoostEraser);
						if ((bool)eraser) {
							// skillidx is passed on, so the script receives which of the two
							// indices shared this prefab.
							eraser.Init(skillidx, mChar.ActorNr);
						}
					}
				}
				break;
			case 121:
			case 122:
				// The index picks the prefab name: 121 loads skyLantern1 and 122 loads
				// skyLantern2. Nothing is logged if the prefab is missing.
				effect = (Resources.Load("GameAssets/Effects/Special/skyLantern" + (skillidx - 120), typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The lantern is placed one effdir step ahead of effpos and 1 unit up.
					Object.Instantiate(effect, effpos + effdir + Vector3.up, Quaternion.identity);
				}
				break;
			case 131:
				effect = (Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					anchor = (Object.Instantiate(effect, effpos + Vector3.up, Quaternion.LookRotation(effdir + 0.2f * Vector3.up)) as GameObject);
					if ((bool)anchor) {
						WaterBall ball = (anchor.GetComponent(typeof(WaterBall)) as WaterBall);
						if ((bool)ball) {
							// The ball gets the caster's GameObject and ActorNr, and this
							// coroutine does nothing further with it.
							ball.Init(gameObject, mChar.ActorNr);
						}
					}
				}
				break;
			case 141:
				effect = (Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The plane launches 1.2 units up and 0.4 along effdir, with the same upward
					// pitch as the eraser.
					anchor = (Object.Instantiate(effect, effpos + 1.2f * Vector3.up + 0.4f * effdir, Quaternion.LookRotation(effdir + 0.2f * Vector3.up)) as GameObject);
					if ((bool)anchor) {
						PaperPlane plane = (anchor.GetComponent(typeof(PaperPlane)) as PaperPlane);
						if ((bool)plane) {
							// The plane's Init receives the caster's atk and tal at the moment of
							// the throw.
							plane.Init(gameObject, mChar.atk, mChar.tal);
						}
					}
				}
				break;
			case 151:
				effect = (Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The dove is visual only, with no missing-asset log.
					Object.Instantiate(effect, effpos, Quaternion.identity);
				}
				break;
			case 201:
				effect = (Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					// The ring effect is placed at the caster's cachedTransform, but the heal search
					// below is centred on effpos.
					mChar.createEffect(effect, cachedTransform.position, cachedTransform.rotation);
				}
				else {
					Debug.LogError("Cannot find mAllHpDrug1 Effect");
				}
				// These items wait 0.1 s after the ring, then search with 16 and 4 instead of the
				// 12 and 3 used by the items above.
				yield return new WaitForSeconds(0.1f);
				// Only the caster's own layer is searched.
				mask = (1 << gameObject.layer);
				enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 16f, 4f, mask));
				while (enumerator.MoveNext()) {
					mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
					mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
					UnityRuntimeServices.Update(enumerator, mTargetObj);
					// There is no mChar.isMine or game-type gate here. Every client running this
					// coroutine does the search, and each heals only player targets where
					// mTarget.isMine, so a character is healed only by the client where it isMine.
					if ((bool)mTarget && mTarget.isMine && mTarget.isPlayer) {
						// 600 sits in the second argument. The next three cases put 200, 30 and
						// 100 in the third, fourth and fifth slots instead, and all four pass 201
						// as the first argument.
						mTarget.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
					}
				}
				break;
			case 202:
				effect = (Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					mChar.createEffect(effect, cachedTransform.position, cachedTransform.rotation);
				}
				else {
					Debug.LogError("Cannot find mAllMpDrug1 Effect");
				}
				// Same 0.1 s delay as the previous case.
				yield return new WaitForSeconds(0.1f);
				mask = (1 << gameObject.layer);
				enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 16f, 4f, mask));
				while (enumerator.MoveNext()) {
					mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
					mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
					UnityRuntimeServices.Update(enumerator, mTargetObj);
					if ((bool)mTarget && mTarget.isMine && mTarget.isPlayer) {
						// The only difference from the previous case is that the amount moves to
						// the third argument.
						mTarget.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
					}
				}
				break;
			case 203:
				effect = (Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					mChar.createEffect(effect, cachedTransform.position, cachedTransform.rotation);
				}
				else {
					Debug.LogError("Cannot find mAllSpDrug1 Effect");
				}
				yield return new WaitForSeconds(0.1f);
				mask = (1 << gameObject.layer);
				enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 16f, 4f, mask));
				while (enumerator.MoveNext()) {
					mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
					mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
					UnityRuntimeServices.Update(enumerator, mTargetObj);
					if ((bool)mTarget && mTarget.isMine && mTarget.isPlayer) {
						// Here the amount moves to the fourth argument.
						mTarget.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
					}
				}
				break;
			case 204:
				effect = (Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject);
				if ((bool)effect) {
					mChar.createEffect(effect, cachedTransform.position, cachedTransform.rotation);
				}
				else {
					Debug.LogError("Cannot find mAllKoDrug1 Effect");
				}
				yield return new WaitForSeconds(0.1f);
				mask = (1 << gameObject.layer);
				enumerator = UnityRuntimeServices.GetEnumerator(Damage.FindAreaTarget(effpos, 16f, 4f, mask));
				while (enumerator.MoveNext()) {
					mTargetObj = (GameObject)RuntimeServices.Coerce(enumerator.Current, typeof(GameObject));
					mTarget = (mTargetObj.GetComponent(typeof(CharacterControl)) as CharacterControl);
					UnityRuntimeServices.Update(enumerator, mTargetObj);
					if ((bool)mTarget && mTarget.isMine && mTarget.isPlayer) {
						// Here the amount moves to the fifth argument.
						mTarget.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
					}
				}
				break;
		}
	}
}
