/*
 * Plays the visual and gameplay result of a used consumable item, chosen by the item id this
 * UseItemEnumerator run carries as mode. Fire is a coroutine. Each case loads a prefab from
 * Resources by path and spawns it at or near the Bat. Most cases then wait, query
 * Damage.FindAreaTarget around the Bat, and call RPC_AddDamage, RPC_AddHeal or RPC_AddStatus on
 * each hit that has a CharacterControl. The mode, dir and owner values come from the enclosing run
 * through the expression-bodied accessors. Visuals spawn wherever Fire runs, but most gameplay
 * calls happen only where owner.mChar.isMine is true.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (CharacterController))]
[RequireComponent (typeof (CharacterControl))]

public partial class Bat : MonoBehaviour {	
	internal sealed partial class UseItemGenerator { internal sealed partial class UseItemEnumerator {
	// RPC_useItem's run (UseItemGenerator): Fire reads this run's own item id, direction and Bat.
	int mode => targetId; Vector3 dir => direction; Bat owner => self; Transform transform => self.transform; Transform myTransform => self.myTransform;
	/// <summary>
	/// Runs as a Unity coroutine, so each yield return WaitForSeconds splits a case across frames,
	/// and every later read of transform.position sees where the Bat is after the wait. An id with
	/// no case falls out of the switch, and the enumerator finishes on its first MoveNext without
	/// doing anything.
	/// </summary>
	public IEnumerator Fire () {
		int layermask;
		System.Collections.Generic.List<GameObject> list;
		// mode is this run's targetId. Ids 111 and 112 share one body, and so do 121 and 122.
		switch(mode){
		// Cases 81 to 85 share one shape: spawn the effect, wait half a second, then hit what the
		// area query returns. The hits happen only on the owning client and only when
		// Game.mGameType is above 4. A missing prefab only logs an error; the gameplay part still
		// runs.
		case 81: //firework_red
			Object effectRef = Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
			if (effectRef)
				Object.Instantiate (effectRef, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mFirework_red Effect");
			yield return new WaitForSeconds (0.5f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				// The mask is the constant 130816 minus the bit for the owner's own layer. For an
				// owner on layer 8 that is 130816 - 256 = 130560.
				layermask = 130816 - (1 << owner.gameObject.layer);
				// transform.position is read after the wait, so the query is centred where the Bat
				// is now, not where the firework was spawned if it has moved since.
				var targets = Damage.FindAreaTarget(transform.position, 12, 3, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// Only hits carrying a CharacterControl are touched, and the owner's ActorNr
					// is passed with each call.
					if(ctarget)	ctarget.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, owner.mChar.ActorNr);
				}
			}
			break;
		case 82: //firework_yellow
			Object effectRef2 = Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
			if (effectRef2)
				Object.Instantiate (effectRef2, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mFirework_yellow Effect");
			yield return new WaitForSeconds (0.5f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// Same shape as the red firework, with different RPC_AddDamage arguments.
					if(ctarget)	ctarget.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, owner.mChar.ActorNr);
				}
			}
			break;
		case 83: //firework_green
			Object effectRef3 = Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
				if (effectRef3)
					Object.Instantiate (effectRef3, transform.position, Quaternion.identity);
				else
					Debug.LogError ("Cannot find mFirework_green Effect");
			yield return new WaitForSeconds (0.5f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// The green firework applies the "awareness" status instead of damage, to the
					// same set of targets.
					if(ctarget)	ctarget.RPC_AddStatus("awareness",2,1,0, owner.mChar.ActorNr);
				}
			}
			break;
		case 84: //firework_blue
			Object effectRef4 = Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
			if (effectRef4)
				Object.Instantiate (effectRef4, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mFirework_blue Effect");
			yield return new WaitForSeconds (0.5f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// The blue firework applies "mpSap" to the same set of targets.
					if(ctarget)	ctarget.RPC_AddStatus("mpSap",1,1,10, owner.mChar.ActorNr);
				}
			}
			break;
		case 85: //firework_multiple
			Object effectRef5 = null;
			// Game.server picks the prefab variant. Any value other than 0 or 1 falls back to the
			// prefab used for 0.
			switch(Game.server){
			case 0:
				effectRef5 =Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			case 1:
				effectRef5 =Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
				break;
			default:
				effectRef5 =Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			}
			if (effectRef5)
				Object.Instantiate (effectRef5, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mFirework5 Effect");
			yield return new WaitForSeconds (0.5f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				// Unlike the other fireworks, this mask is only the owner's own layer, so "bless"
				// goes to characters on that layer.
				var targets = Damage.FindAreaTarget(transform.position, 12, 3, 1 << owner.gameObject.layer);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget)	ctarget.RPC_AddStatus("bless",2,15,0, owner.mChar.ActorNr);
				}
			}
			break;
		case 86: //fireCracker
			Object fireCrackerEffect = Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
			if (fireCrackerEffect)
				Object.Instantiate (fireCrackerEffect, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find mFireCracker Effect");
			// No wait here. The fire cracker spawns and applies "awake" in the same frame, and
			// passes 24 to FindAreaTarget where the fireworks pass 12.
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 1 << owner.gameObject.layer;		
				var targets = Damage.FindAreaTarget(transform.position, 24, 3, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget)	ctarget.RPC_AddStatus("awake",4,3,10, owner.mChar.ActorNr);
				}
			}
			break;
		case 87: //partyPopper
			Object partyPopperEffect = Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
			if (partyPopperEffect){
				// Faces the effect along dir. This case is visual only, with no gameplay call.
				Object.Instantiate (partyPopperEffect, transform.position, Quaternion.LookRotation(dir));
			}else
				Debug.LogError ("Cannot find PartyPopper Effect");
			break;
		case 91: //bomb1
			Object mBomb1 = Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
			if (mBomb1)
				Object.Instantiate (mBomb1, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb1 effect");
			// Cases 91 to 96 wait three seconds before detonating. Like the fireworks, they
			// detonate only on the owning client and only when Game.mGameType is above 4.
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				// The third query argument scales with owner.mChar.rangeMod. For example, a
				// rangeMod of 1.5 gives 3 * 1.5 = 4.5.
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					// The vector from the Bat to each target is passed along, scaled by 4 for this
					// bomb only. For a target 2 units away its length is 8. The other bombs pass
					// the vector unscaled.
					if(ctarget)	ctarget.RPC_AddDamage(585, 120, 0, 0, 4f * (target.transform.position - transform.position), owner.mChar.ActorNr);
				}
			}
			break;
		case 92: //bomb2
			Object mBomb2 = Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
			if (mBomb2)
				Object.Instantiate (mBomb2, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb2 effect");
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget){
						// Bombs 92 to 94 pair lower damage with a status: 90 with burn, 75 with
						// paralysis, 60 with blind. On each target the damage call comes before
						// the status call.
						ctarget.RPC_AddDamage(585, 90, 0, 0, target.transform.position - transform.position, owner.mChar.ActorNr);
						ctarget.RPC_AddStatus("burn",2,6,0, owner.mChar.ActorNr);
					}
				}
			}
			break;
		case 93: //bomb3
			Object mBomb3 = Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
			if (mBomb3)
				Object.Instantiate (mBomb3, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb3 effect");
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget){
						ctarget.RPC_AddDamage(585, 75, 0, 0, target.transform.position - transform.position, owner.mChar.ActorNr);
						ctarget.RPC_AddStatus("paralysis",2,3,0, owner.mChar.ActorNr);
					}
				}
			}
			break;
		case 94: //bomb4
			Object mBomb4 = Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
			if (mBomb4)
				Object.Instantiate (mBomb4, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb4 effect");
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget){
						ctarget.RPC_AddDamage(585, 60, 0, 0, target.transform.position - transform.position, owner.mChar.ActorNr);
						ctarget.RPC_AddStatus("blind",2,12,0, owner.mChar.ActorNr);
					}
				}
			}
			break;
		case 95: //bomb5
			Object mBomb5 = Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
			if (mBomb5)
				Object.Instantiate (mBomb5, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb5 effect");
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget){
						// Bombs 95 and 96 pass 589 and 590 as the first RPC_AddDamage argument,
						// where 91 to 94 all pass 585.
						ctarget.RPC_AddDamage(589, 100, 0, 0, target.transform.position - transform.position, owner.mChar.ActorNr);
						ctarget.RPC_AddStatus("plague",4,15,0, owner.mChar.ActorNr);
					}
				}
			}
			break;
		case 96: //bomb6
			Object mBomb6 = Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
			if (mBomb6)
				Object.Instantiate (mBomb6, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find bomb6 effect");
			yield return new WaitForSeconds (3f);
			if (owner.mChar.isMine && Game.mGameType > 4){
				layermask = 130816 - (1 << owner.gameObject.layer);
				var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
				foreach(GameObject target in targets){
					CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if(ctarget){
						ctarget.RPC_AddDamage(590, 100, 0, 0, target.transform.position - transform.position, owner.mChar.ActorNr);
						ctarget.RPC_AddStatus("frost",4,3,0, owner.mChar.ActorNr);
					}
				}
			}
			break;
		case 101: //yellowFlag
			Object mYellowFlag = Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
			if (mYellowFlag)
				Object.Instantiate (mYellowFlag, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find warFlag1 effect");
			// The flags check only that the owner is local; unlike the fireworks and bombs, they
			// do not check Game.mGameType.
			if (owner.mChar.isMine){			
				// Pulse loop: one pulse every two seconds, for up to 60 seconds from placement,
				// and only while the owner's hp stays above 0. Pulses fall at about 0, 2, up to 58
				// seconds, so there are at most about 30, and fewer if the owner dies.
				float timer = Time.time + 60;
				layermask = 1 << owner.gameObject.layer;
				while (Time.time < timer && owner.mChar.hp >0){
					// The centre follows the Bat's current position on each pulse, and rangeMod is
					// re-read each time.
					var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
					foreach(GameObject target in targets){
						CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						// isPlayer limits the effect to player characters found on the owner's
						// layer.
						if(ctarget && ctarget.isPlayer){
							// The amount is 1% of the target's mmp, floored and clamped to 1..9.
							// An mmp of 450 gives 4; 50 gives 0, raised to 1; 2000 gives 20,
							// capped at 9.
							ctarget.RPC_AddHeal(101, 0, (int) Mathf.Clamp(Mathf.Floor(0.01f * ctarget.mmp), 1f, 9f), 2, 0, 0, owner.mChar.ActorNr);
							// The flag's own status is re-applied on every pulse, together with
							// the heal.
							ctarget.RPC_AddStatus("yellowFlag",1,3,0,owner.mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds (2f);
				}
			}
			break;
		case 102: //blueFlag
			Object mBlueFlag = Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
			if (mBlueFlag)
				Object.Instantiate (mBlueFlag, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find warFlag2 effect");
			if (owner.mChar.isMine){
				float timer = Time.time + 60;
				layermask = 1 << owner.gameObject.layer;
				while (Time.time < timer && owner.mChar.hp >0){
					var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
					foreach(GameObject target in targets){
						CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if(ctarget && ctarget.isPlayer){
							// Each pulse applies "cleanse" along with the "blueFlag" status.
							ctarget.RPC_AddStatus("cleanse",4,1,0,owner.mChar.ActorNr);
							ctarget.RPC_AddStatus("blueFlag",1,3,0,owner.mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds (2f);
				}
			}
			break;
		case 103: //redFlag
			Object mRedFlag = Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
			if (mRedFlag)
				Object.Instantiate (mRedFlag, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find warFlag3 effect");
			if (owner.mChar.isMine){
				float timer = Time.time + 60;
				// Unlike the other three flags, the red flag uses the mask without the owner's
				// layer and has no isPlayer check. It damages every CharacterControl the query
				// returns.
				layermask = 130816 - (1 << owner.gameObject.layer);
				while (Time.time < timer && owner.mChar.hp >0){
					var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
					foreach(GameObject target in targets){
						CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if(ctarget) {
							// The damage is 2% of the target's mhp, floored and clamped to 1..99.
							// An mhp of 3000 gives 60; 6000 gives 120, capped at 99; 30 gives 0,
							// raised to 1.
							ctarget.RPC_AddDamage(103, (int) Mathf.Clamp(Mathf.Floor(0.02f * ctarget.mhp), 1f, 99f), 0, 0, Vector3.zero, owner.mChar.ActorNr);
							ctarget.RPC_AddStatus("redFlag",1,3,0,owner.mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds (2f);
				}
			}
			break;
		case 104: //whiteFlag
			Object mWhiteFlag = Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
			if (mWhiteFlag)
				Object.Instantiate (mWhiteFlag, transform.position, Quaternion.identity);
			else
				Debug.LogError ("Cannot find warFlag4 effect");
			if (owner.mChar.isMine){
				float timer = Time.time + 60;
				layermask = 1 << owner.gameObject.layer;
				while (Time.time < timer && owner.mChar.hp >0){
					var targets = Damage.FindAreaTarget(transform.position, 12, 3f * owner.mChar.rangeMod, layermask);
					foreach(GameObject target in targets){
						CharacterControl ctarget = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if(ctarget && ctarget.isPlayer){
							// Uses the same 2%-of-mhp rule as the red flag, but as a heal, and
							// only for players on the owner's layer.
							ctarget.RPC_AddHeal(104, (int) Mathf.Clamp(Mathf.Floor(0.02f * ctarget.mhp), 1f, 99f), 0, 0, 0, 0, owner.mChar.ActorNr);
							ctarget.RPC_AddStatus("whiteFlag", 1,3,0,owner.mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds (2f);
				}
			}
			break;

		// Both ids spawn the same prefab. The only difference between them is the mode value
		// handed to BoostEraser.Init.
		case 111:
		case 112: //boostEraser
			Object boostEraserObject = Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
			if(boostEraserObject){
				// Spawned one unit above the Bat and aimed along dir, tilted upward by 0.2.
				GameObject tObject = (GameObject) Object.Instantiate(boostEraserObject, this.myTransform.position + Vector3.up, Quaternion.LookRotation(this.dir + 0.2f * Vector3.up));
				if(tObject){
					BoostEraser scr = (BoostEraser)tObject.GetComponent(typeof(BoostEraser));
					if(scr) scr.Init(mode, this.owner.mChar.ActorNr); 
				}
			}
			break;
		case 121: //skyLantern_red
		case 122: //skyLantern_yellow
			// mode - 120 maps 121 to skyLantern1 and 122 to skyLantern2. Unlike most cases, a
			// missing prefab is skipped without logging.
			Object skyLanternEffect = Resources.Load("GameAssets/Effects/Special/skyLantern" + (mode - 120), typeof(GameObject));
			if (skyLanternEffect)
				Object.Instantiate (skyLanternEffect, transform.position + dir + Vector3.up, Quaternion.identity);
			break;
		case 131: //waterBall
			Object waterBallObject = Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
			if(waterBallObject){
				GameObject tObject = (GameObject) Object.Instantiate(waterBallObject, this.myTransform.position + Vector3.up, Quaternion.LookRotation(this.dir + 0.2f * Vector3.up));
				if(tObject){
					WaterBall scr = (WaterBall)tObject.GetComponent(typeof(WaterBall));
					// The WaterBall receives the owner's GameObject and ActorNr, so the owner is
					// known to it after spawning.
					if(scr) scr.Init(owner.gameObject, owner.mChar.ActorNr); 
				}
			}
			break;
		case 141: //paperPlane
			Object paperPlaneObject = Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
			if(paperPlaneObject){
				// Spawns 1.2 units up and 0.4 units ahead along dir. Init receives the owner's atk
				// and tal as they are at the moment of the throw.
				GameObject tObject = (GameObject) Object.Instantiate(paperPlaneObject, transform.position + 1.2f * Vector3.up + 0.4f * dir, Quaternion.LookRotation(dir + 0.2f*Vector3.up));
				if(tObject){
					PaperPlane scr = (PaperPlane)tObject.GetComponent(typeof(PaperPlane));
					if(scr) scr.Init(owner.gameObject, owner.mChar.atk, owner.mChar.tal); 
				}
			}
			break;
		case 151: //whiteDove
			Object whiteDoveObject = Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
			if(whiteDoveObject){
				// Visual only; nothing is initialised on the spawned dove.
				Object.Instantiate(whiteDoveObject, this.myTransform.position, Quaternion.identity);
			}
			break;		
		// Cases 201 to 204 share one shape. Each plays the same ring effect through
		// owner.mChar.createEffect, waits 0.1 seconds, then queries the owner's own layer with 16
		// and 4.
		case 201: //allHPDrug
			GameObject allHpDrug = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (allHpDrug) owner.mChar.createEffect (allHpDrug, owner.myTransform.position, owner.myTransform.rotation);
			else Debug.LogError ("Cannot find mAllHpDrug1 Effect");
			yield return new WaitForSeconds (0.1f);
			// There is no isMine or game-type check on the owner here. Every client running Fire
			// performs the query, and the target.isMine check below means each client heals only
			// characters it owns.
			layermask = 1 << owner.gameObject.layer;		
			list = Damage.FindAreaTarget(transform.position,16,4,layermask);
			foreach(GameObject gameTarget in list){
				CharacterControl target = (CharacterControl)gameTarget.GetComponent(typeof(CharacterControl));
				if(target){
					// All four drugs pass 201 as the first argument. The amount sits in a
					// different argument slot per drug: 600 second, 200 third, 30 fourth, 100
					// fifth.
					if(target.isMine && target.isPlayer) target.RPC_AddHeal(201, 600, 0, 0, 0, 0, owner.mChar.ActorNr);
				}
			}
			break;
		case 202: //allMPDrug
			GameObject allMpDrug = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (allMpDrug) owner.mChar.createEffect (allMpDrug, owner.myTransform.position, owner.myTransform.rotation);
			else Debug.LogError ("Cannot find mAllMpDrug1 Effect");
			yield return new WaitForSeconds (0.1f);
			layermask = 1 << owner.gameObject.layer;		
			list = Damage.FindAreaTarget(transform.position,16,4,layermask);
			foreach(GameObject gameTarget in list){
				CharacterControl target = (CharacterControl)gameTarget.GetComponent(typeof(CharacterControl));
				if(target){
					// Same call as the HP drug, with 200 moved into the third argument.
					if(target.isMine && target.isPlayer) target.RPC_AddHeal(201, 0, 200, 0, 0, 0, owner.mChar.ActorNr);
				}
			}
			break;
		case 203: //allSPDrug
			GameObject allSpDrug = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (allSpDrug) owner.mChar.createEffect (allSpDrug, owner.myTransform.position, owner.myTransform.rotation);
			else Debug.LogError ("Cannot find mAllSpDrug1 Effect");
			yield return new WaitForSeconds (0.1f);
			layermask = 1 << owner.gameObject.layer;		
			list = Damage.FindAreaTarget(transform.position,16,4,layermask);
			foreach(GameObject gameTarget in list){
				CharacterControl target = (CharacterControl)gameTarget.GetComponent(typeof(CharacterControl));
				if(target){
					// 30 sits in the fourth argument.
					if(target.isMine && target.isPlayer) target.RPC_AddHeal(201, 0, 0, 30, 0, 0, owner.mChar.ActorNr);
				}
			}
			break;
		case 204: //allKoDrug
			GameObject allKoDrug = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (allKoDrug) owner.mChar.createEffect (allKoDrug, owner.myTransform.position, owner.myTransform.rotation);
			else Debug.LogError ("Cannot find mAllKoDrug1 Effect");
			yield return new WaitForSeconds (0.1f);
			layermask = 1 << owner.gameObject.layer;		
			list = Damage.FindAreaTarget(transform.position,16,4,layermask);
			foreach(GameObject gameTarget in list){
				CharacterControl target = (CharacterControl)gameTarget.GetComponent(typeof(CharacterControl));
				if(target){
					// 100 sits in the fifth argument. After this case the enumerator ends.
					if(target.isMine && target.isPlayer) target.RPC_AddHeal(201, 0, 0, 0, 100, 0, owner.mChar.ActorNr);
				}
			}
			break;
		}
	}
	}}
}
