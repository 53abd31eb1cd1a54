/*
 * Plays the visual and gameplay effect of a used shop item for a Sheep, with the item number
 * choosing the branch inside one coroutine. Most branches load a prefab from Resources and spawn
 * it at pos, then may wait, search an area with Damage.FindAreaTarget and send damage, status or
 * heal RPCs to each CharacterControl found. Gameplay RPCs are gated by ownership: most branches
 * require mChar.isMine, while the potion branches require the target to be locally owned. Flag
 * items keep pulsing for up to a minute, and projectile items hand their spawned object to its own
 * component through Init.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using System.Collections.Generic;
using Boo.Lang.Runtime;

public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// Must be started with StartCoroutine, because calling it directly only builds the iterator
	/// and runs none of the body. An unmatched buyItem does nothing. pos is where prefabs spawn and
	/// where areas are searched. spwd is added to positions and fed to LookRotation by the
	/// directional items. Every wait is measured from when the coroutine starts.
	/// </summary>
	IEnumerator CreateEffect(int buyItem, Vector3 pos, Vector3 spwd)
	{
		switch (buyItem)
		{
			case 81:
			{
				// Each firework logs an error instead of failing when its prefab is missing, and
				// still goes on to the gameplay step.
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFirework_red Effect");
				// The area step runs half a second after the prefab spawns.
				yield return new WaitForSeconds(0.5f);
				// Gameplay RPCs are sent only from the client where mChar is local. Nothing is
				// applied when Game.mGameType is 4 or below.
				if (!mChar.isMine || Game.mGameType <= 4) break;
				// The mask is 130816 minus the bit for the caster's own layer. The bless,
				// fire-cracker, flag-heal and potion branches instead pass only the caster's layer
				// bit.
				var targets = Damage.FindAreaTarget(pos, 12f, 3f, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					// Targets without a CharacterControl are skipped.
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
				}
				break;
			}
			case 82:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFirework_yellow Effect");
				yield return new WaitForSeconds(0.5f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
				}
				break;
			}
			case 83:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFirework_green Effect");
				yield return new WaitForSeconds(0.5f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
				}
				break;
			}
			case 84:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFirework_blue Effect");
				yield return new WaitForSeconds(0.5f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
				}
				break;
			}
			case 85:
			{
				GameObject effect = null;
				// Server 1 picks the mupia prefab, while 0 and every other value load the
				// carronian one.
				int server = Game.server;
				if (server == 0) effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				else if (server == 1) effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
				else effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFirework5 Effect");
				yield return new WaitForSeconds(0.5f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				// Only the caster's layer bit is searched here, so bless reaches characters
				// sharing that layer.
				var targets = Damage.FindAreaTarget(pos, 12f, 3f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
				}
				break;
			}
			case 86:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find mFireCracker Effect");
				// There is no wait here, so the status is sent in the same frame the prefab
				// spawns. The second search argument is 24 rather than 12.
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 24f, 3f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control) control.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
				}
				break;
			}
			case 87:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
				// This branch is purely visual: the prefab faces spwd and no targets are searched,
				// so neither ownership nor game type matters.
				if (effect) Instantiate(effect, pos, Quaternion.LookRotation(spwd)); else Debug.LogError("Cannot find PartyPopper Effect");
				break;
			}
			case 91:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb1 effect");
				// Bombs resolve after three seconds. The third search argument is scaled by
				// mChar.rangeMod, so a rangeMod of 1.5 gives 4.5.
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					// The vector argument is four times the offset from pos to the target. A
					// target 2 units east gets (8,0,0), while bombs 92 to 96 pass the unscaled
					// (2,0,0).
					if (control) control.RPC_AddDamage(585, 120, 0, 0, 4f * (target.transform.position - pos), mChar.ActorNr);
				}
				break;
			}
			case 92:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb2 effect");
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control)
					{
						// For each target, damage is sent before the status.
						control.RPC_AddDamage(585, 90, 0, 0, target.transform.position - pos, mChar.ActorNr);
						control.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 93:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb3 effect");
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control)
					{
						control.RPC_AddDamage(585, 75, 0, 0, target.transform.position - pos, mChar.ActorNr);
						control.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 94:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb4 effect");
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control)
					{
						control.RPC_AddDamage(585, 60, 0, 0, target.transform.position - pos, mChar.ActorNr);
						control.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 95:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb5 effect");
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control)
					{
						// Bombs 95 and 96 pass their own first argument, 589 and 590, where 91 to
						// 94 share 585.
						control.RPC_AddDamage(589, 100, 0, 0, target.transform.position - pos, mChar.ActorNr);
						control.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 96:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find bomb6 effect");
				yield return new WaitForSeconds(3f);
				if (!mChar.isMine || Game.mGameType <= 4) break;
				var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control)
					{
						control.RPC_AddDamage(590, 100, 0, 0, target.transform.position - pos, mChar.ActorNr);
						control.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 101:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find warFlag1 effect");
				// Flags check only mChar.isMine, not Game.mGameType, so they pulse regardless of
				// game type.
				if (!mChar.isMine) break;
				float endTime = Time.time + 60f;
				// Pulses every 2 seconds for up to 60 seconds, giving about 30 pulses, with the
				// first one immediate. The loop stops early once mChar.hp reaches 0 or below. The
				// target list is rebuilt each pulse, so characters entering or leaving the area
				// are picked up.
				while (Time.time < endTime && mChar.hp > 0)
				{
					var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 1 << gameObject.layer);
					foreach (GameObject target in targets)
					{
						CharacterControl control = target.GetComponent<CharacterControl>();
						// Only controls with isPlayer set are affected.
						if (control && control.isPlayer)
						{
							// The amount is 1% of control.mmp, floored and clamped to 1..9: mmp
							// 450 gives 4, mmp 50 gives 1 and mmp 2000 gives 9. It goes in the
							// third argument, whereas case 104 fills the second.
							control.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * control.mmp), 1f, 9f), 2, 0, 0, mChar.ActorNr);
							control.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2f);
				}
				break;
			}
			case 102:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find warFlag2 effect");
				if (!mChar.isMine) break;
				float endTime = Time.time + 60f;
				while (Time.time < endTime && mChar.hp > 0)
				{
					var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 1 << gameObject.layer);
					foreach (GameObject target in targets)
					{
						CharacterControl control = target.GetComponent<CharacterControl>();
						if (control && control.isPlayer)
						{
							control.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
							control.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2f);
				}
				break;
			}
			case 103:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find warFlag3 effect");
				if (!mChar.isMine) break;
				float endTime = Time.time + 60f;
				while (Time.time < endTime && mChar.hp > 0)
				{
					// The red flag uses the 130816 mask like the fireworks and bombs, and it does
					// not require isPlayer.
					var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 130816 - (1 << gameObject.layer));
					foreach (GameObject target in targets)
					{
						CharacterControl control = target.GetComponent<CharacterControl>();
						if (control)
						{
							// Damage is 2% of control.mhp, floored and clamped to 1..99: mhp 3000
							// gives 60 and mhp 10000 gives 99.
							control.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * control.mhp), 1f, 99f), 0, 0, Vector3.zero, mChar.ActorNr);
							control.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2f);
				}
				break;
			}
			case 104:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
				if (effect) Instantiate(effect, pos, Quaternion.identity); else Debug.LogError("Cannot find warFlag4 effect");
				if (!mChar.isMine) break;
				float endTime = Time.time + 60f;
				while (Time.time < endTime && mChar.hp > 0)
				{
					var targets = Damage.FindAreaTarget(pos, 12f, 3f * mChar.rangeMod, 1 << gameObject.layer);
					foreach (GameObject target in targets)
					{
						CharacterControl control = target.GetComponent<CharacterControl>();
						if (control && control.isPlayer)
						{
							// Follows the red flag's 2% of mhp rule, but is sent as a heal in the
							// second argument to players on the caster's layer.
							control.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * control.mhp), 1f, 99f), 0, 0, 0, 0, mChar.ActorNr);
							control.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2f);
				}
				break;
			}
			// Both item numbers share one prefab. buyItem is passed on to Init together with the
			// caster's ActorNr.
			case 111:
			case 112:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
				// These branches break silently, with no error logged, when the prefab, the
				// instance or its component is missing.
				if (!effect) break;
				// Spawned one unit above pos and aimed along spwd, tilted upward by 0.2 of
				// Vector3.up.
				GameObject instance = (GameObject)Instantiate(effect, pos + Vector3.up, Quaternion.LookRotation(spwd + 0.2f * Vector3.up));
				if (!instance) break;
				BoostEraser eraser = instance.GetComponent<BoostEraser>();
				if (!eraser) break;
				eraser.Init(buyItem, mChar.ActorNr);
				break;
			}
			case 121:
			case 122:
			{
				// The prefab name comes from the item number: 121 loads skyLantern1 and 122 loads
				// skyLantern2. It is placed one spwd step ahead of pos and one unit up.
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern" + (buyItem - 120), typeof(GameObject));
				if (!effect) break;
				Instantiate(effect, pos + spwd + Vector3.up, Quaternion.identity);
				break;
			}
			case 131:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
				if (!effect) break;
				GameObject instance = (GameObject)Instantiate(effect, pos + Vector3.up, Quaternion.LookRotation(spwd + 0.2f * Vector3.up));
				if (!instance) break;
				WaterBall ball = instance.GetComponent<WaterBall>();
				if (!ball) break;
				// WaterBall receives the caster object itself rather than only its ActorNr.
				ball.Init(gameObject, mChar.ActorNr);
				break;
			}
			case 141:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
				if (!effect) break;
				// Starts 1.2 units up and 0.4 of spwd ahead of pos. PaperPlane gets the caster
				// plus mChar.atk and mChar.tal.
				GameObject instance = (GameObject)Instantiate(effect, pos + 1.2f * Vector3.up + 0.4f * spwd, Quaternion.LookRotation(spwd + 0.2f * Vector3.up));
				if (!instance) break;
				PaperPlane plane = instance.GetComponent<PaperPlane>();
				if (!plane) break;
				plane.Init(gameObject, mChar.atk, mChar.tal);
				break;
			}
			case 151:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
				if (!effect) break;
				// Visual only, spawned unrotated at pos.
				Instantiate(effect, pos, Quaternion.identity);
				break;
			}
			case 201:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				// The ring is created through mChar.createEffect at transform_0's position and
				// rotation, not at pos.
				if (effect) mChar.createEffect(effect, transform_0.position, transform_0.rotation); else Debug.LogError("Cannot find mAllHpDrug1 Effect");
				yield return new WaitForSeconds(0.1f);
				// After 0.1 seconds, pos is searched on the caster's layer with 16 and 4. This
				// branch does not check mChar.isMine.
				var targets = Damage.FindAreaTarget(pos, 16f, 4f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					// Each client heals only the player it owns, putting 600 in the second
					// argument.
					if (control && control.isMine && control.isPlayer) control.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
				}
				break;
			}
			case 202:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if (effect) mChar.createEffect(effect, transform_0.position, transform_0.rotation); else Debug.LogError("Cannot find mAllMpDrug1 Effect");
				yield return new WaitForSeconds(0.1f);
				var targets = Damage.FindAreaTarget(pos, 16f, 4f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					// The potions differ in which argument carries the amount: 200 in the third
					// here, 30 in the fourth for 203 and 100 in the fifth for 204. All four pass
					// 201 first.
					if (control && control.isMine && control.isPlayer) control.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
				}
				break;
			}
			case 203:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if (effect) mChar.createEffect(effect, transform_0.position, transform_0.rotation); else Debug.LogError("Cannot find mAllSpDrug1 Effect");
				yield return new WaitForSeconds(0.1f);
				var targets = Damage.FindAreaTarget(pos, 16f, 4f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control && control.isMine && control.isPlayer) control.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
				}
				break;
			}
			case 204:
			{
				GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if (effect) mChar.createEffect(effect, transform_0.position, transform_0.rotation); else Debug.LogError("Cannot find mAllKoDrug1 Effect");
				yield return new WaitForSeconds(0.1f);
				var targets = Damage.FindAreaTarget(pos, 16f, 4f, 1 << gameObject.layer);
				foreach (GameObject target in targets)
				{
					CharacterControl control = target.GetComponent<CharacterControl>();
					if (control && control.isMine && control.isPlayer) control.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
				}
				break;
			}
		}
	}
}
