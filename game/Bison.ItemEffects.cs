/*
 * Plays the scene effect for a special item chosen by number and applies that item's gameplay
 * result, as one coroutine on the caster. Each case loads a prefab from Resources, spawns it at
 * pos_target, and often waits. Some cases then area-search with Damage.FindAreaTarget and call
 * RPC_AddDamage, RPC_AddHeal or RPC_AddStatus on each CharacterControl found. Others hand the
 * spawned object to its own controller through Init. The visual step runs wherever the coroutine
 * runs, but most gameplay steps are gated on mChar.isMine.
 */
using UnityEngine;
using System.Collections;

public partial class Bison : MonoBehaviour
{
	/// <summary>
	/// Runs as a Unity coroutine, so it must be started with StartCoroutine; each WaitForSeconds
	/// suspends it without blocking the frame. It reads pos_target, dir_target and mChar when it
	/// starts and again after each yield, so those fields should hold their values until the effect
	/// finishes.
	/// </summary>
	IEnumerator SpecialEffect(int skillNum)
	{
		int layerMask;
		GameObject[] target;
		GameObject instObj;
		CharacterControl ccTemp;
		
		// There is no default section, so an unlisted skillNum spawns nothing and the coroutine
		// ends at once.
		switch (skillNum)
		{
			// Cases 81 to 84 share one shape: spawn the firework, wait half a second, then apply
			// one payload to everyone in range except the caster's layer. Only the payload differs
			// between them.
			case 81:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/firework1",
					typeof(GameObject)) as GameObject;
			
				// A missing prefab is only logged; the gameplay step below still runs, so the item
				// still works without its visual.
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFirework_red Effect");

				// The half-second delay makes the hit land after the firework has started rather
				// than on the frame of use.
				yield return new WaitForSeconds(0.5f);

				// Both checks are re-read after the wait. Only the instance that owns mChar
				// applies the payload, and only when Game.mGameType is above 4; every other
				// instance just shows the effect.
				if(mChar.isMine && Game.mGameType > 4)
				{
					// Subtracting the caster's own layer bit from the fixed mask drops the
					// caster's layer from the search.
					layerMask = 130816 - (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f, layerMask);
					
					foreach(GameObject t in target)
					{
						// Objects without a CharacterControl give null here and are skipped by the
						// check below.
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
					}
				}
				break;
			// Same flow as case 81, but with a different damage id and argument pattern.
			case 82:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/firework2",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFirework_yellow Effect");

				yield return new WaitForSeconds(0.5f);

				if(mChar.isMine && Game.mGameType > 4)
				{
					layerMask = 130816 - (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f, layerMask);
					
					foreach(GameObject t in target)
					{
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
					}
				}
				break;
			// Instead of damage, this firework and the next one put a status on the targets.
			case 83:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/firework3",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFirework_green Effect");

				yield return new WaitForSeconds(0.5f);

				if(mChar.isMine && Game.mGameType > 4)
				{
					layerMask = 130816 - (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f, layerMask);
					
					foreach(GameObject t in target)
					{
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
					}
				}
				break;
			case 84:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/firework4",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFirework_blue Effect");

				yield return new WaitForSeconds(0.5f);

				if(mChar.isMine && Game.mGameType > 4)
				{
					layerMask = 130816 - (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f, layerMask);
					
					foreach(GameObject t in target)
					{
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
					}
				}
				break;
			// Case 85 chooses its prefab by Game.server. Server 1 gets the second variant, while
			// server 0 and any other value fall back to the first.
			case 85:
				instObj = null;
				
				switch (Game.server)
				{
				case 0:
					instObj = Resources.Load(
						"GameAssets/Effects/Special/firework5_carronian",
						typeof(GameObject)) as GameObject;
					break;
				case 1:
					instObj = Resources.Load(
						"GameAssets/Effects/Special/firework5_mupia",
						typeof(GameObject)) as GameObject;
					break;
				default:
					instObj = Resources.Load(
						"GameAssets/Effects/Special/firework5_carronian",
						typeof(GameObject)) as GameObject;
					break;
				}
				
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFirework5 Effect");

				yield return new WaitForSeconds(0.5f);

				if(mChar.isMine && Game.mGameType > 4)
				{
					// Unlike cases 81 to 84, the mask here is only the caster's own layer, so the
					// status reaches that layer instead of skipping it.
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f, 1 << gameObject.layer);
					
					foreach(GameObject t in target)
					{
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
					}
				}
				break;
			case 86:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/fireCracker",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find mFireCracker Effect");
				
				// There is no wait before this check, so the status is applied on the same frame
				// the effect spawns. The first size argument, 24, is double the 12 used by the
				// fireworks.
				if(mChar.isMine && Game.mGameType > 4)
				{
					layerMask = 1 << gameObject.layer;
					target = Damage.FindAreaTarget(pos_target, 24.0f, 3.0f, layerMask);
					
					foreach(GameObject t in target)
					{
						ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
				   
						if (ccTemp)
							ccTemp.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
					}
				}
				break;
				
			case 87:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/partyPopper",
					typeof(GameObject)) as GameObject;
			
				// The party popper is oriented along dir_target and has no gameplay step at all.
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.LookRotation(dir_target));
				else
					Debug.LogError("Cannot find PartyPopper Effect");
				break;
			// Bombs 91 to 96 wait three seconds before hitting. They also break out early instead
			// of wrapping the hit in an if, so nothing after the wait runs for non-owners or low
			// game types.
			case 91:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb1",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb1 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				// The second size argument scales with mChar.rangeMod. A rangeMod of 1.5, for
				// example, turns 3.0 into 4.5.
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();

					if (ccTemp)
						ccTemp.RPC_AddDamage(585, 120, 0, 0,
						    4.0f * (t.transform.position - pos_target), mChar.ActorNr);
				}

				break;
			case 92:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb2",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb2 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();
				
					if (ccTemp)
					{
						// Here the push is the raw offset with no 4x factor, and the damage is
						// followed by a status on the same target. Bombs 93 to 96 follow the same
						// pairing.
						ccTemp.RPC_AddDamage(585, 90, 0, 0,
						                     t.transform.position - pos_target, mChar.ActorNr);
						ccTemp.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
					}
				}

				break;
			case 93:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb3",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb3 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();
				
					if (ccTemp)
					{
						ccTemp.RPC_AddDamage(585, 75, 0, 0,
						                     t.transform.position - pos_target, mChar.ActorNr);
						ccTemp.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
					}
				}

				break;
			case 94:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb4",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb4 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();
					
					if (ccTemp)
					{
						ccTemp.RPC_AddDamage(585, 60, 0, 0,
						                     t.transform.position - pos_target, mChar.ActorNr);
						ccTemp.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
					}
				}
				break;
			case 95:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb5",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb5 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();
				
					if (ccTemp)
					{
						// Bombs 95 and 96 use damage ids 589 and 590 instead of the 585 that the
						// other bombs share.
						ccTemp.RPC_AddDamage(589, 100, 0, 0,
						                     t.transform.position - pos_target, mChar.ActorNr);
						ccTemp.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
					}
				}
				break;
			case 96:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/bomb6",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find bomb6 effect");

				yield return new WaitForSeconds(3.0f);

				if(!mChar.isMine || Game.mGameType <= 4)
					break;

				layerMask = 130816 - (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);

				foreach (GameObject t in target)
				{
					ccTemp = t.GetComponent<CharacterControl>();
				
					if (ccTemp)
					{
						ccTemp.RPC_AddDamage(590, 100, 0, 0,
						                     t.transform.position - pos_target, mChar.ActorNr);
						ccTemp.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
					}
				}

				break;
			// War flags 101 to 104 pulse every 2 seconds for up to 60 seconds. That gives at most
			// 30 pulses, at t = 0, 2, and so on up to 58.
			case 101:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/warFlag1",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find warFlag1 effect");
				
				// Flags are gated on ownership only; unlike the fireworks and bombs,
				// Game.mGameType is not checked.
				if(!mChar.isMine)
					break;

				// endTime is declared in this case but is scoped to the whole switch block. For
				// that reason cases 102 to 104 assign it rather than declare it again.
				var endTime = Time.time + 60.0f;

				// The aura stops early as soon as the caster's hp reaches 0, and it is checked
				// again after each 2-second wait.
				while(Time.time < endTime && mChar.hp > 0)
				{
					// The mask and search are rebuilt on every pulse, so targets that enter or
					// leave the area between pulses are picked up or dropped.
					layerMask = (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					
					foreach (GameObject t in target)
					{
						ccTemp = t.GetComponent<CharacterControl>();
						
						// The isPlayer check limits the pulse to player characters on the caster's
						// layer.
						if (ccTemp && ccTemp.isPlayer)
						{
							// The pulse amount is 1% of the target's mmp, floored and then clamped
							// to 1..9. For example, mmp 450 gives 4, mmp 50 gives 0 raised to 1,
							// and mmp 2000 gives 20 capped at 9.
							ccTemp.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(ccTemp.mmp * 0.01f), 1.0f, 9.0f), 2, 0, 0, mChar.ActorNr);
							// The status is re-applied on every 2-second pulse, so a target that
							// stays in range has it renewed each time.
							ccTemp.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					
					yield return new WaitForSeconds(2.0f);
				}
				break;
			case 102:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/warFlag2",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find warFlag2 effect");
				
				if(!mChar.isMine)
					break;
				
				endTime = Time.time + 60.0f;
				
				while(Time.time < endTime && mChar.hp > 0)
				{
					layerMask = (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					
					foreach (GameObject t in target)
					{
						ccTemp = t.GetComponent<CharacterControl>();
						
						if (ccTemp && ccTemp.isPlayer)
						{
							ccTemp.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
							ccTemp.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					
					yield return new WaitForSeconds(2.0f);
				}
				break;
			case 103:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/warFlag3",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find warFlag3 effect");
				
				if(!mChar.isMine)
					break;
				
				endTime = Time.time + 60.0f;
				
				while(Time.time < endTime && mChar.hp > 0)
				{
					// The red flag reverses the mask: it hits every layer in the fixed set except
					// the caster's, and it has no isPlayer filter.
					layerMask = 130816 - (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					
					foreach (GameObject t in target)
					{
						ccTemp = t.GetComponent<CharacterControl>();
						
						if (ccTemp)
						{
							// The damage is 2% of the target's mhp, floored and clamped to 1..99.
							// For example, mhp 3000 gives 60, mhp 6000 gives 120 capped at 99, and
							// mhp 40 gives 0 raised to 1.
							ccTemp.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(ccTemp.mhp * 0.02f), 1.0f, 99.0f), 0, 0, Vector3.zero, mChar.ActorNr);
							ccTemp.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					
					yield return new WaitForSeconds(2.0f);
				}
				break;
			case 104:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/warFlag4",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target, Quaternion.identity);
				else
					Debug.LogError("Cannot find warFlag4 effect");

				if(!mChar.isMine)
					break;

				endTime = Time.time + 60.0f;

				while(Time.time < endTime && mChar.hp > 0)
				{
					layerMask = (1 << gameObject.layer);
					target = Damage.FindAreaTarget(pos_target, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					
					foreach (GameObject t in target)
					{
						ccTemp = t.GetComponent<CharacterControl>();
						
						if (ccTemp && ccTemp.isPlayer)
						{
							// Uses the same 2%-of-mhp rule clamped to 1..99 as the red flag,
							// passed in the first amount slot of RPC_AddHeal instead of as damage.
							ccTemp.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(ccTemp.mhp * 0.02f), 1.0f, 99.0f), 0, 0, 0, 0, mChar.ActorNr);
							ccTemp.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					
					yield return new WaitForSeconds(2.0f);
				}
				break;
			// Both item numbers share one prefab. skillNum is passed to Init so that BoostEraser
			// can tell them apart.
			case 111:
			case 112:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/boostEraser",
					typeof(GameObject)) as GameObject;
			
				// Any failure in this chain of load, spawn or component lookup ends the case
				// silently, with no log.
				if (!instObj)
					break;
			
				// The object spawns 1 unit above pos_target, facing dir_target tipped slightly
				// upward by the 0.2 vertical term.
				var boostEraser = Object.Instantiate(instObj,
				                                      pos_target + Vector3.up,
				                                      Quaternion.
				                                      LookRotation(dir_target + 0.2f * Vector3.up)) as GameObject;
			
				if (!boostEraser)
					break;
			
				var boostEraserControl =
					(BoostEraser)boostEraser.GetComponent(typeof(BoostEraser));
			
				if (!boostEraserControl)
					break;
			
				// No ownership or game-type check happens here; any gameplay from this point on is
				// up to BoostEraser.
				boostEraserControl.Init(skillNum, mChar.ActorNr);
				
				break;
			case 121:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/skyLantern" + (skillNum - 120),
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					Object.Instantiate(instObj,
					    pos_target + dir_target + Vector3.up,
					    Quaternion.identity);
				break;
			case 122:
				// Jumping to case 121 keeps skillNum at 122, so the name built there picks the
				// second lantern.
				goto case 121;
			case 131:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/waterBall",
					typeof(GameObject)) as GameObject;
			
				if (!instObj)
					break;
			
				var waterBall = Object.Instantiate(instObj,
				                                      pos_target + Vector3.up,
				                                      Quaternion.
				                                      LookRotation(dir_target + 0.2f * Vector3.up)) as GameObject;
			
				if (!waterBall)
					break;
			
				var waterBallControl =
					(WaterBall)waterBall.GetComponent(typeof(WaterBall));
			
				if (!waterBallControl)
					break;
			
				// The caster's GameObject and ActorNr are handed to WaterBall, which runs
				// everything after the launch.
				waterBallControl.Init(gameObject, mChar.ActorNr);
			
				break;
			case 141:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/paperPlane",
					typeof(GameObject)) as GameObject;
			
				if (!instObj)
					break;
			
				// The plane starts 1.2 units up and 0.4 units along dir_target, so it appears
				// ahead of and above the aim point.
				var paperPlane =
					Object.Instantiate(instObj,
					                      pos_target + 1.2f * Vector3.up +
					                      0.4f * dir_target,
					                      Quaternion.
					                      LookRotation(dir_target + 0.2f * Vector3.up)) as
					GameObject;
			
				if (!paperPlane)
					break;
			
				var paperPlaneControl =
					(PaperPlane)paperPlane.GetComponent(typeof(PaperPlane));
			
				if (!paperPlaneControl)
					break;
			
				// The caster's atk and tal are passed in at launch, so PaperPlane gets the stat
				// values from this moment rather than later ones.
				paperPlaneControl.Init(gameObject, mChar.atk, mChar.tal);
				break;
			case 151:
				instObj = Resources.Load(
					"GameAssets/Effects/Special/whiteDove",
					typeof(GameObject)) as GameObject;
			
				if (!instObj)
					break;
			
				// A purely visual item: it spawns at pos_target with no gameplay step.
				Object.Instantiate(instObj, pos_target, Quaternion.identity);
				break;
			// Cases 201 to 204 are area potions. They play a ring at the caster, wait 0.1 s, then
			// restore one resource to nearby player characters on the caster's layer.
			case 201:
				instObj = Resources.Load(
					"GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring",
					typeof(GameObject)) as GameObject;
			
				// The ring is placed at the caster's own transform through mChar.createEffect,
				// while the search below centres on pos_target.
				if (instObj)
					mChar.createEffect(instObj, transform.position,
					                         transform.rotation);
				else
					Debug.LogError("Cannot find mAllHpDrug1 Effect");
			
				yield return new WaitForSeconds(0.1f);
				
				// There is no mChar.isMine or game-type gate, so every instance running this
				// coroutine performs the search.
				layerMask = (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 16.0f, 4.0f, layerMask);
				
				foreach (GameObject t in target)
				{
					ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
					
					// The ccTemp.isMine filter means each instance only heals characters it owns.
					// Together with the ungated search, this lets every instance apply the heal to
					// its own player.
					if (ccTemp && ccTemp.isMine && ccTemp.isPlayer)
						ccTemp.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
				}
				break;
			case 202:
				instObj = Resources.Load(
					"GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					mChar.createEffect(instObj, transform.position,
					                         transform.rotation);
				else
					Debug.LogError("Cannot find mAllMpDrug1 Effect");
			
				yield return new WaitForSeconds(0.1f);
				
				layerMask = (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 16.0f, 4.0f, layerMask);
				
				foreach (GameObject t in target)
				{
					ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
					
					// The same heal id, 201, is passed here, and only the value's slot changes:
					// the second slot here, the third in 203 and the fourth in 204.
					if (ccTemp && ccTemp.isMine && ccTemp.isPlayer)
						ccTemp.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
				}
				break;
			case 203:
				instObj = Resources.Load(
					"GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					mChar.createEffect(instObj, transform.position,
					                         transform.rotation);
				else
					Debug.LogError("Cannot find mAllSpDrug1 Effect");
				
				yield return new WaitForSeconds(0.1f);
				
				layerMask = (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 16.0f, 4.0f, layerMask);
				
				foreach (GameObject t in target)
				{
					ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
					
					if (ccTemp && ccTemp.isMine && ccTemp.isPlayer)
						ccTemp.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
				}
				break;
			case 204:
				instObj = Resources.Load(
					"GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring",
					typeof(GameObject)) as GameObject;
			
				if (instObj)
					mChar.createEffect(instObj, transform.position,
					                         transform.rotation);
				else
					Debug.LogError("Cannot find mAllKoDrug1 Effect");
				
				yield return new WaitForSeconds(0.1f);
				
				layerMask = (1 << gameObject.layer);
				target = Damage.FindAreaTarget(pos_target, 16.0f, 4.0f, layerMask);
				
				foreach (GameObject t in target)
				{
					ccTemp = (CharacterControl)t.GetComponent(typeof(CharacterControl));
					
					if (ccTemp && ccTemp.isMine && ccTemp.isPlayer)
						ccTemp.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr); 
				}
				break;
		}
	}
}
