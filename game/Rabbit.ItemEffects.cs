/*
 * Plays item effects for a character, chosen by an effect code. Each branch loads a prefab from
 * Resources and spawns it. Most branches then wait and send damage, status or restore RPCs through
 * CharacterControl to the targets that Damage.FindAreaTarget returns around the given position.
 * Every instance spawns the visual, but most gameplay calls are gated on mChar.isMine, while the
 * 201–204 branches instead filter targets by their own isMine. Projectile-like codes hand control
 * to a component on the spawned object through its Init method.
 */
using UnityEngine;
using System.Collections;

public partial class Rabbit : MonoBehaviour {

	/// <summary>
	/// Branches on the effect code, and a code that matches no branch ends the coroutine without
	/// doing anything. The waits only delay anything when the enumerator runs as a Unity coroutine.
	/// Vector3 is a struct, so position and forward keep their call-time values through every wait.
	/// </summary>
	public virtual IEnumerator EffectNumerator (Vector3 position, Vector3 forward, int effect) {
		if (effect == 81) {
			GameObject fw_red;
			// A missing prefab only logs an error, and the gameplay part below still runs.
			fw_red = (GameObject)Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
			if (fw_red) Instantiate(fw_red, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFirework_red Effect");
			// The half-second wait puts the area hit after the visual starts, and the query uses
			// the position captured at call time, not any moving object.
			yield return new WaitForSeconds(0.5f);
			// Only an instance whose mChar is local sends RPCs, so other instances just show the
			// visual. The Game.mGameType check further limits the hit to game types above 4.
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				// The mask is the fixed constant minus the bit for this object's own layer.
				// Effects 85, 86 and the friendly flags instead query only the own-layer bit.
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					// Found objects without a CharacterControl are skipped by this null check.
					if (c) c.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
				}
			}
		} else if (effect == 82) {
			GameObject fw_yellow;
			fw_yellow = (GameObject)Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
			if (fw_yellow) Instantiate(fw_yellow, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFirework_yellow Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					// This has the same shape as effect 81 and differs only in the RPC_AddDamage
					// arguments: 582 with 5 and 5, instead of 581 with 30 and 0.
					if (c) c.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
				}
			}
		} else if (effect == 83) {
			GameObject fw_green;
			fw_green = (GameObject)Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
			if (fw_green) Instantiate(fw_green, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFirework_green Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					// The green firework sends the "awareness" status instead of damage, over the
					// same hostile mask.
					if (c) c.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
				}
			}
		} else if (effect == 84) {
			GameObject fw_blue;
			fw_blue = (GameObject)Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
			if (fw_blue) Instantiate(fw_blue, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFirework_blue Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) c.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
				}
			}
		} else if (effect == 85) {
			GameObject fw5 = null;
			// Game.server picks the prefab variant: 1 loads the mupia firework, while 0 and any
			// other value load the carronian one.
			switch (Game.server) {
			case 0:
				fw5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			case 1:
				fw5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
				break;
			default:
				fw5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			}
			if (fw5) Instantiate(fw5, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFirework5 Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4) {
				// Unlike 81–84, this queries only this object's own layer, so "bless" goes to
				// same-layer targets.
				var objs = Damage.FindAreaTarget(position, 12f, 3f, 1 << gameObject.layer);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) c.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
				}
			}
		} else if (effect == 86) {
			GameObject fireCracker;
			fireCracker = (GameObject)Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
			if (fireCracker) Instantiate(fireCracker, position, Quaternion.identity);
			else Debug.LogError("Cannot find mFireCracker Effect");
			// There is no wait here, so "awake" is sent in the same frame as the visual. The
			// second query argument, 24f, is double the 12f the other fireworks use.
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 1 << gameObject.layer;
				var objs = Damage.FindAreaTarget(position, 24f, 3f, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) c.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
				}
			}
		} else if (effect == 87) {
			GameObject pp;
			pp = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
			// The party popper is visual only, rotated to face forward, and reaches no targets or
			// RPCs.
			if (pp) Instantiate(pp, position, Quaternion.LookRotation(forward));
			else Debug.LogError("Cannot find PartyPopper Effect");
		} else if (effect == 91) {
			GameObject bomb1;
			bomb1 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
			if (bomb1) Instantiate(bomb1, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb1 effect");
			// Bombs wait three seconds before resolving, six times the firework delay.
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				// The third argument is scaled by mChar.rangeMod, so a rangeMod of 1.5 turns 3
				// into 4.5. The fireworks keep a fixed 3f.
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						// The push vector is the target position minus the blast centre, times 4
						// here. For example, a target 2 units east of the blast gets (8, 0, 0).
						// The other bombs pass the unscaled offset.
						c.RPC_AddDamage(585, 120, 0, 0, 4f * (obj.transform.position - position), mChar.ActorNr);
					}
				}
			}
		} else if (effect == 92) {
			GameObject bomb2;
			bomb2 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
			if (bomb2) Instantiate(bomb2, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb2 effect");
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						c.RPC_AddDamage(585, 90, 0, 0, obj.transform.position - position, mChar.ActorNr);
						// Bombs 92–96 send a status right after the damage call to each target, in
						// that order.
						c.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
					}
				}
			}
		} else if (effect == 93) {
			GameObject bomb3;
			bomb3 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
			if (bomb3) Instantiate(bomb3, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb3 effect");
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						c.RPC_AddDamage(585, 75, 0, 0, obj.transform.position - position, mChar.ActorNr);
						c.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
					}
				}
			}
		} else if (effect == 94) {
			GameObject bomb4;
			bomb4 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
			if (bomb4) Instantiate(bomb4, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb4 effect");
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						c.RPC_AddDamage(585, 60, 0, 0, obj.transform.position - position, mChar.ActorNr);
						c.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
					}
				}
			}
		} else if (effect == 95) {
			GameObject bomb5;
			bomb5 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
			if (bomb5) Instantiate(bomb5, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb5 effect");
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						// Bombs 95 and 96 use damage codes 589 and 590 instead of the 585 shared
						// by 91–94.
						c.RPC_AddDamage(589, 100, 0, 0, obj.transform.position - position, mChar.ActorNr);
						c.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
					}
				}
			}
		} else if (effect == 96) {
			GameObject bomb6;
			bomb6 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
			if (bomb6) Instantiate(bomb6, position, Quaternion.identity);
			else Debug.LogError("Cannot find bomb6 effect");
			yield return new WaitForSeconds(3f);
			if (mChar.isMine && Game.mGameType > 4) {
				int layerMask;
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						c.RPC_AddDamage(590, 100, 0, 0, obj.transform.position - position, mChar.ActorNr);
						c.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
					}
				}
			}
		} else if (effect == 101) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
			if (effectPrefab) Instantiate(effectPrefab, position, Quaternion.identity);
			else Debug.LogError("Cannot find warFlag1 effect");
			// Instances that are not local stop after spawning the flag visual, so only the owner
			// runs the pulse loop.
			if (!mChar.isMine) yield break;
			// duration holds an absolute end time on the Time.time clock, not a length.
			float duration = Time.time + 60f;
			// Pulses repeat every 2 seconds until 60 seconds have passed, about 30 pulses. The
			// loop stops early once the caster's hp reaches 0 or below.
			while (Time.time < duration && mChar.hp > 0) {
				int layerMask;
				layerMask = 1 << gameObject.layer;
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					// isPlayer limits each pulse to player characters on the own layer.
					if (c && c.isPlayer) {
						// The amount is 1% of c.mmp, floored and clamped to 1–9. For example, mmp
						// 450 gives 4, mmp 50 gives 0 raised to 1, and mmp 2000 gives 20 capped at
						// 9.
						c.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * c.mmp), 1f, 9f), 2, 0, 0, mChar.ActorNr);
						c.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
		} else if (effect == 102) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
			if (effectPrefab) Instantiate(effectPrefab, position, Quaternion.identity);
			else Debug.LogError("Cannot find warFlag2 effect");
			if (!mChar.isMine) yield break;
			float duration = Time.time + 60f;
			while (Time.time < duration && mChar.hp > 0) {
				int layerMask;
				layerMask = 1 << gameObject.layer;
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c && c.isPlayer) {
						// The blue flag sends two statuses per pulse and no heal.
						c.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
						c.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
		} else if (effect == 103) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
			if (effectPrefab) Instantiate(effectPrefab, position, Quaternion.identity);
			else Debug.LogError("Cannot find warFlag3 effect");
			if (!mChar.isMine) yield break;
			float duration = Time.time + 60f;
			while (Time.time < duration && mChar.hp > 0) {
				int layerMask;
				// The red flag is the only flag that uses the hostile mask and no isPlayer filter,
				// so it hits any CharacterControl found.
				layerMask = 130816 - (1 << gameObject.layer);
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c) {
						// Damage is 2% of c.mhp, floored and clamped to 1–99. For example, mhp
						// 3000 gives 60, mhp 6000 gives 120 capped at 99, and mhp 40 gives 0
						// raised to 1.
						c.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * c.mhp), 1f, 99f), 0, 0, Vector3.zero, mChar.ActorNr);
						c.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
		} else if (effect == 104) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
			if (effectPrefab) Instantiate(effectPrefab, position, Quaternion.identity);
			else Debug.LogError("Cannot find warFlag4 effect");
			if (!mChar.isMine) yield break;
			float duration = Time.time + 60f;
			while (Time.time < duration && mChar.hp > 0) {
				int layerMask;
				layerMask = 1 << gameObject.layer;
				var objs = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, layerMask);
				foreach (object item in objs) {
					GameObject obj = (GameObject)item;
					CharacterControl c = obj.GetComponent<CharacterControl>();
					if (c && c.isPlayer) {
						// This uses the same 2%-of-mhp formula as the red flag, passed in the
						// heal's second argument instead of as damage.
						c.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * c.mhp), 1f, 99f), 0, 0, 0, 0, mChar.ActorNr);
						c.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
		} else if (effect == 111 || effect == 112) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
			// If the prefab, the instance or the BoostEraser component is missing, the coroutine
			// ends silently with no log.
			if (!effectPrefab) yield break;
			GameObject go;
			// The eraser spawns one unit up, aimed along forward tilted upward by adding 0.2 of up
			// before LookRotation.
			go = (GameObject)Instantiate(effectPrefab, position + Vector3.up, Quaternion.LookRotation(forward + 0.2f * Vector3.up));
			if (!go) yield break;
			BoostEraser eraser;
			eraser = go.GetComponent<BoostEraser>();
			if (!eraser) yield break;
			// The effect code goes into Init, so the one prefab is told whether 111 or 112 was
			// used.
			eraser.Init(effect, mChar.ActorNr);
		} else if (effect == 121 || effect == 122) {
			GameObject effectPrefab;
			// The suffix is effect minus 120, so 121 loads skyLantern1 and 122 loads skyLantern2.
			// A missing prefab is ignored without a log.
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern" + (effect - 120), typeof(GameObject));
			if (effectPrefab) Instantiate(effectPrefab, position + forward + Vector3.up, Quaternion.identity);
		} else if (effect == 131) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
			if (!effectPrefab) yield break;
			GameObject go;
			// The water ball uses the same spawn offset and upward tilt as the eraser.
			go = (GameObject)Instantiate(effectPrefab, position + Vector3.up, Quaternion.LookRotation(forward + 0.2f * Vector3.up));
			if (!go) yield break;
			WaterBall ball;
			ball = go.GetComponent<WaterBall>();
			if (!ball) yield break;
			// The caster's GameObject and actor number go to the ball, which handles everything
			// after spawning.
			ball.Init(gameObject, mChar.ActorNr);
		} else if (effect == 141) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
			if (!effectPrefab) yield break;
			GameObject go;
			// The plane spawns 1.2 units up and 0.4 ahead along forward, with the same upward
			// tilt.
			go = (GameObject)Instantiate(effectPrefab, position + 1.2f * Vector3.up + 0.4f * forward, Quaternion.LookRotation(forward + 0.2f * Vector3.up));
			if (!go) yield break;
			PaperPlane plane;
			plane = go.GetComponent<PaperPlane>();
			if (!plane) yield break;
			// The plane gets the caster's atk and tal values instead of an actor number.
			plane.Init(gameObject, mChar.atk, mChar.tal);
		} else if (effect == 151) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
			if (!effectPrefab) yield break;
			// The dove is visual only, with no follow-up.
			Instantiate(effectPrefab, position, Quaternion.identity);
		} else if (effect == 201) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			// The ring is spawned through mChar.createEffect at the character's current transform,
			// not at the position argument that the area query below uses.
			if (effectPrefab) mChar.createEffect(effectPrefab, mTransform.position, mTransform.rotation);
			else Debug.LogError("Cannot find mAllHpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			// There is no caster isMine gate here. Instead each target must itself be isMine and
			// isPlayer, so each running instance restores only locally controlled players.
			int layerMask;
			layerMask = 1 << gameObject.layer;
			// The 16f and 4f arguments are wider than the 12f and 3f used elsewhere and are not
			// scaled by rangeMod.
			var objs = Damage.FindAreaTarget(position, 16f, 4f, layerMask);
			foreach (object item in objs) {
				GameObject obj = (GameObject)item;
				CharacterControl c = obj.GetComponent<CharacterControl>();
				if (c && c.isMine && c.isPlayer) c.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
			}
		} else if (effect == 202) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effectPrefab) mChar.createEffect(effectPrefab, mTransform.position, mTransform.rotation);
			else Debug.LogError("Cannot find mAllMpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			int layerMask;
			layerMask = 1 << gameObject.layer;
			var objs = Damage.FindAreaTarget(position, 16f, 4f, layerMask);
			foreach (object item in objs) {
				GameObject obj = (GameObject)item;
				CharacterControl c = obj.GetComponent<CharacterControl>();
				// All four restore items pass code 201, and only the argument carrying the amount
				// changes. That is 600 in the second slot for 201, 200 in the third for 202, 30 in
				// the fourth for 203 and 100 in the fifth for 204.
				if (c && c.isMine && c.isPlayer) c.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
			}
		} else if (effect == 203) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effectPrefab) mChar.createEffect(effectPrefab, mTransform.position, mTransform.rotation);
			else Debug.LogError("Cannot find mAllSpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			int layerMask;
			layerMask = 1 << gameObject.layer;
			var objs = Damage.FindAreaTarget(position, 16f, 4f, layerMask);
			foreach (object item in objs) {
				GameObject obj = (GameObject)item;
				CharacterControl c = obj.GetComponent<CharacterControl>();
				if (c && c.isMine && c.isPlayer) c.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
			}
		} else if (effect == 204) {
			GameObject effectPrefab;
			effectPrefab = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effectPrefab) mChar.createEffect(effectPrefab, mTransform.position, mTransform.rotation);
			else Debug.LogError("Cannot find mAllKoDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			int layerMask;
			layerMask = 1 << gameObject.layer;
			var objs = Damage.FindAreaTarget(position, 16f, 4f, layerMask);
			foreach (object item in objs) {
				GameObject obj = (GameObject)item;
				CharacterControl c = obj.GetComponent<CharacterControl>();
				if (c && c.isMine && c.isPlayer) c.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
			}
		}
	}
}
