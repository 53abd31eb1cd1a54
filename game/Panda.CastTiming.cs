/*
 * Plays the visual effect for a special item action chosen by a numeric state code, then applies
 * that action's gameplay outcome to characters around the cast point. Every branch loads its
 * prefab from Resources by path and spawns it; a missing prefab only logs an error, and the
 * gameplay part still runs. Damage, status, heal and projectile setup go through CharacterControl
 * RPC methods or the spawned object's own Init. Area results come from Damage.FindAreaTarget with
 * a layer mask built from this object's layer. Most gameplay is gated on mChar.isMine, so effects
 * appear on every client but outcomes are sent once, by the owner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Panda : MonoBehaviour
{
	/// <summary>
	/// Coroutine, so callers must start it with StartCoroutine; the yields spread each action over
	/// time. Vector3 is a struct, so the cast position and direction are fixed at the call even if
	/// the caster moves during a wait. A state code with no matching case ends the coroutine
	/// without doing anything.
	/// </summary>
	IEnumerator CastTiming(Vector3 mCharacterPos, Vector3 mCharacterDir, int mCharacterState)
	{
		switch (mCharacterState)
		{
			case 81:
			{
				// The prefab is looked up on every cast rather than cached; a null result falls
				// through to the error log, and the area effect below still runs.
				GameObject lFirework_red = (GameObject)Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
				if(lFirework_red)	Instantiate(lFirework_red, mCharacterPos, Quaternion.identity);
				else				Debug.LogError("Cannot find mFirework_red Effect");
				
				// The effect spawns at once, while the area hit lands half a second later.
				yield return new WaitForSeconds(0.5f);
				
				// Only the owning client sends the hits, and only when Game.mGameType is above 4;
				// other clients just see the effect.
				if(mChar.isMine&&Game.mGameType>4)
				{
					// Removes the caster's own layer bit from the fixed mask to target other
					// layers; for example, layer 9 gives 1<<9 = 512 and a mask of 130816 - 512 =
					// 130304.
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					// Each returned object is cast to GameObject by the foreach, and objects
					// without a CharacterControl are skipped.
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// Per the argument layout noted further down: element 581, damage 30,
							// no pierce, no skill reference, no knockback.
							lSCRIPT.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 82:
			{
				GameObject lFirework_yellow = (GameObject)Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
				if(lFirework_yellow)	Instantiate(lFirework_yellow, mCharacterPos, Quaternion.identity);
				else					Debug.LogError("Cannot find mFirework_yellow Effect");
				
				yield return new WaitForSeconds(0.5f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// Damage 5 with pierce 5, under its own element 582.
							lSCRIPT.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 83:
			{
				GameObject lFirework_green = (GameObject)Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
				if(lFirework_green)	Instantiate(lFirework_green, mCharacterPos, Quaternion.identity);
				else				Debug.LogError("Cannot find mFirework_green Effect");
				
				yield return new WaitForSeconds(0.5f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// This firework applies a status instead of damage; the numeric
							// arguments are passed through to RPC_AddStatus unchanged.
							lSCRIPT.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 84:
			{
				GameObject lFirework_blue = (GameObject)Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
				if(lFirework_blue)	Instantiate(lFirework_blue, mCharacterPos, Quaternion.identity);
				else				Debug.LogError("Cannot find mFirework_blue Effect");

				yield return new WaitForSeconds(0.5f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 85:
			{
				GameObject lFirework_special = null;
				// Picks the prefab by Game.server; server 0 and any value other than 1 load the
				// same asset, and only server 1 uses the other.
				switch(Game.server)
				{
				case 0:
					lFirework_special = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
					break;
				case 1:
					lFirework_special = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
					break;
				default:
					lFirework_special = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
					break;
				}
				if(lFirework_special)	Instantiate(lFirework_special, mCharacterPos, Quaternion.identity);
				else					Debug.LogError("Cannot find mFirework5 Effect");
				
				yield return new WaitForSeconds(0.5f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					// Unlike the enemy cases, this mask holds only the caster's own layer, so the
					// status lands on the caster's side.
					int lChrLayerOnly = 1 << gameObject.layer;
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f, lChrLayerOnly);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 86:
			{
				GameObject lFireCracker = (GameObject)Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
				if(lFireCracker)	Instantiate(lFireCracker, mCharacterPos, Quaternion.identity);
				else				Debug.LogError("Cannot find mFireCracker Effect");

				// No delay here, so the status goes out in the same frame as the effect, and the
				// second area argument is doubled to 24.
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lChrLayerOnly = 1 << gameObject.layer;
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 24f, 3f, lChrLayerOnly);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 87:
			{
				GameObject lPartyPopper = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
				if(lPartyPopper)	
				{
					// Orients the popper along the cast direction instead of using the identity
					// rotation that the other effects use.
					Instantiate(lPartyPopper, mCharacterPos, Quaternion.LookRotation(mCharacterDir));
				}
				else
				{
					Debug.LogError("Cannot find PartyPopper Effect");
				}
				break;
			}
			case 91:
			{
				GameObject lBomb1= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
				if(lBomb1)	Instantiate(lBomb1, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb1 effect");
				
				// A 3-second fuse runs between the bomb appearing and the explosion landing.
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					// The third area argument scales with mChar.rangeMod; with rangeMod 1.5 it
					// becomes 4.5.
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// The knockback vector is the offset from the blast to the target,
							// times 4, so its length grows with distance; a target 2 units away
							// gets an 8-unit vector.
							lSCRIPT.RPC_AddDamage(585, 120, 0, 0, 4f*(lUnitObj.transform.position-mCharacterPos), mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 92:
			{
				GameObject lBomb2= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
				if(lBomb2)	Instantiate(lBomb2, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb2 effect");
				
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// Damage is sent before the status, and the knockback is the raw
							// offset with no scaling.
							lSCRIPT.RPC_AddDamage(585, 90, 0, 0, lUnitObj.transform.position-mCharacterPos, mChar.ActorNr);
							lSCRIPT.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 93:
			{
				GameObject lBomb3= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
				if(lBomb3)	Instantiate(lBomb3, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb3 effect");
				
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddDamage(585, 75, 0, 0, lUnitObj.transform.position-mCharacterPos, mChar.ActorNr);
							lSCRIPT.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 94:
			{
				GameObject lBomb4= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
				if(lBomb4)	Instantiate(lBomb4, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb4 effect");
				
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddDamage(585, 60, 0, 0, lUnitObj.transform.position-mCharacterPos, mChar.ActorNr);
							lSCRIPT.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 95:
			{
				GameObject lBomb5= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
				if(lBomb5)	Instantiate(lBomb5, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb5 effect");
				
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							// Same bomb pattern, but with its own damage element 589 and a
							// different status.
							lSCRIPT.RPC_AddDamage(589, 100, 0, 0, lUnitObj.transform.position-mCharacterPos, mChar.ActorNr);
							lSCRIPT.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 96:
			{
				GameObject lBomb6= (GameObject)Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
				if(lBomb6)	Instantiate(lBomb6, mCharacterPos, Quaternion.identity);
				else		Debug.LogError("Cannot find bomb6 effect");
				
				yield return new WaitForSeconds(3f);
				
				if(mChar.isMine&&Game.mGameType>4)
				{
					int lOtherLayers = 130816 - (1 << gameObject.layer);
					Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f, 3f*mChar.rangeMod, lOtherLayers);
					foreach(GameObject lUnitObj in lUnitList)
					{
						CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
						if(lSCRIPT)
						{
							lSCRIPT.RPC_AddDamage(590, 100, 0, 0, lUnitObj.transform.position-mCharacterPos, mChar.ActorNr);
							lSCRIPT.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 101:
			{
				GameObject lWar_Flag1= (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
				if(lWar_Flag1)	Instantiate(lWar_Flag1, mCharacterPos, Quaternion.identity);
				else			Debug.LogError("Cannot find warFlag1 effect");
				
				// The flags run on the owner only, with no game-type check, unlike the fireworks
				// and bombs.
				if(mChar.isMine)
				{
					// Pulses run for 60 seconds from the cast, or until the caster's hp reaches 0;
					// the coroutine also stops if this object is destroyed.
					float lTime = Time.time+60f;
					while(true)
					{
						// The end test runs before each pulse, so a pulse fires right away and
						// then about every 2 seconds, which gives roughly 30 pulses over the 60
						// seconds.
						if(Time.time>=lTime||mChar.hp<=0) break;
						int lChrLayerOnly = 1 << gameObject.layer;
						Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f,3f*mChar.rangeMod, lChrLayerOnly);
						foreach(GameObject lUnitObj in lUnitList)
						{
							CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
							// Only player characters on the caster's layer get the heal and the
							// flag status.
							if(lSCRIPT&&lSCRIPT.isPlayer)
							{
								// The amount is 1% of the target's mmp, floored and clamped to
								// 1..9; mmp 450 gives 4, mmp 50 gives 0 and is raised to 1, and
								// mmp 2000 is capped at 9.
								lSCRIPT.RPC_AddHeal(101,										//Healing Element
									0,
									(int)Mathf.Clamp(Mathf.Floor(0.01f*lSCRIPT.mmp),1,9),
									2,
									0,0,
									mChar.ActorNr);
								lSCRIPT.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						// Pauses before the next pulse; the mask and the target list are rebuilt
						// on every pulse, so characters entering or leaving the area are picked
						// up.
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			}
			case 102:
			{
				GameObject lWar_Flag1= (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
				if(lWar_Flag1)	Instantiate(lWar_Flag1, mCharacterPos, Quaternion.identity);
				else			Debug.LogError("Cannot find warFlag2 effect");
				
				if(mChar.isMine)
				{
					float lTime = Time.time+60f;
					while(true)
					{
						if(Time.time>=lTime||mChar.hp<=0) break;
						int lChrLayerOnly = 1 << gameObject.layer;
						Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f,3f*mChar.rangeMod, lChrLayerOnly);
						foreach(GameObject lUnitObj in lUnitList)
						{
							CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
							if(lSCRIPT&&lSCRIPT.isPlayer)
							{
								// Re-applies the cleanse status to allies on every pulse,
								// alongside the flag marker.
								lSCRIPT.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
								lSCRIPT.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			}
			case 103:
			{
				GameObject lWar_Flag1= (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
				if(lWar_Flag1)	Instantiate(lWar_Flag1, mCharacterPos, Quaternion.identity);
				else			Debug.LogError("Cannot find warFlag3 effect");
				
				if(mChar.isMine)
				{
					float lTime = Time.time+60f;
					while(true)
					{
						if(Time.time>=lTime||mChar.hp<=0) break;
						// This flag hits other layers instead of allies, and it has no isPlayer
						// filter, so any CharacterControl found is damaged.
						int lOtherLayers = 130816 - (1 << gameObject.layer);
						Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f,3f*mChar.rangeMod, lOtherLayers);
						foreach(GameObject lUnitObj in lUnitList)
						{
							CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
							if(lSCRIPT)
							{
								// Damage is 2% of the target's mhp, floored and clamped to 1..99;
								// mhp 1200 gives 24, and mhp 10000 gives 200, capped to 99.
								lSCRIPT.RPC_AddDamage(103,  //Damage Element
									(int)Mathf.Clamp(Mathf.Floor(0.02f*lSCRIPT.mhp),1,99),    //Damage
									0,	//Pierce
									0, Vector3.zero,  //Skill Reference, Knockback Direction
									mChar.ActorNr);
								lSCRIPT.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			}
			case 104:
			{
				GameObject lWar_Flag1= (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
				if(lWar_Flag1)	Instantiate(lWar_Flag1, mCharacterPos, Quaternion.identity);
				else			Debug.LogError("Cannot find warFlag4 effect");
				
				if(mChar.isMine)
				{
					float lTime = Time.time+60f;
					while(true)
					{
						if(Time.time>=lTime||mChar.hp<=0) break;
						int lChrLayerOnly = 1 << gameObject.layer;
						Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 12f,3f*mChar.rangeMod, lChrLayerOnly);
						foreach(GameObject lUnitObj in lUnitList)
						{
							CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
							if(lSCRIPT&&lSCRIPT.isPlayer)
							{
								// The heal uses the same 2%-of-mhp formula and 1..99 clamp as the
								// damage flag, placed in the argument slot right after the
								// element.
								lSCRIPT.RPC_AddHeal(104,  													 //Healing Element
									(int)Mathf.Clamp(Mathf.Floor(0.02f*lSCRIPT.mhp),1,99),
									0,
									0,
									0,0,
									mChar.ActorNr);
								lSCRIPT.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
							}
						}
						yield return new WaitForSeconds(2f);
					}
				}
				break;
			}
			// Both state codes share one prefab; the code itself goes to Init, so the spawned
			// object can tell them apart.
			case 111:
			case 112:
			{
				// Spawned one unit above the cast point, facing the cast direction tilted slightly
				// upward.
				GameObject lBoostEraser = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
				if(lBoostEraser)
				{
					GameObject lFlameSphereOBJ = (GameObject)Instantiate(lBoostEraser,
						mCharacterPos+Vector3.up,
						Quaternion.LookRotation(mCharacterDir+0.2f*Vector3.up));
					
					if(lFlameSphereOBJ)
					{
						BoostEraser lFlameSphereSCRIPT = (BoostEraser) lFlameSphereOBJ.GetComponent(typeof(BoostEraser));
						if(lFlameSphereSCRIPT)
						{
							// This item hands off all further behaviour to the spawned
							// BoostEraser; nothing is applied to targets here.
							lFlameSphereSCRIPT.Init(mCharacterState, mChar.ActorNr);
						}
					}
				}
				break;
			}
			case 121:
			case 122:
			{
				// The prefab name gets a suffix of the state code minus 120, so 121 loads
				// skyLantern1 and 122 loads skyLantern2.
				GameObject lSkyLaternOBJ = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern"+(mCharacterState-120), typeof(GameObject));
				if(lSkyLaternOBJ)
				{
					GameObject lLanternOBJ = (GameObject)Instantiate(lSkyLaternOBJ,
						mCharacterPos+mCharacterDir+Vector3.up,
						Quaternion.identity);
				}
				break;
			}
			case 131:
			{
				GameObject lWaterBallOBJ = (GameObject)Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
				if(lWaterBallOBJ)
				{
					GameObject lWaterBall = (GameObject)Instantiate(lWaterBallOBJ,
						mCharacterPos+Vector3.up,
						Quaternion.LookRotation(mCharacterDir+0.2f*Vector3.up));
					if(lWaterBall)
					{
						WaterBall lWaterBallScript = (WaterBall)lWaterBall.GetComponent(typeof(WaterBall));
						// The water ball receives the caster object and actor number, and handles
						// its own flight and hits.
						if(lWaterBallScript) lWaterBallScript.Init(this.gameObject, mChar.ActorNr);
					}
				}
				break;
			}
			case 141:
			{
				GameObject lPaperPlaneOBJ = (GameObject)Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
				if(lPaperPlaneOBJ)
				{
					// Launched from 1.2 units up and 0.4 units ahead along the cast direction,
					// angled slightly upward.
					GameObject lPaperPlane = (GameObject)Instantiate(lPaperPlaneOBJ,
						mCharacterPos+1.2f*Vector3.up+0.4f*mCharacterDir,
						Quaternion.LookRotation(mCharacterDir+0.2f*Vector3.up));
					if(lPaperPlane)
					{
						PaperPlane lPaperPlaneScript = (PaperPlane)lPaperPlane.GetComponent(typeof(PaperPlane));
						// The plane gets the caster's atk and tal values at launch, so later stat
						// changes don't affect a plane in flight.
						if(lPaperPlaneScript) lPaperPlaneScript.Init(this.gameObject, mChar.atk, mChar.tal);
					}
				}
				break;
			}
			case 151:
			{
				// This item is purely visual; nothing is applied to any character.
				GameObject lWhiteDove = (GameObject)Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
				if(lWhiteDove)
				{
					GameObject lWhiteDoveOBJ = (GameObject)Instantiate(lWhiteDove,
						mCharacterPos,
					    							Quaternion.identity);
				}
				break;
			}
			case 201:
			{
				// The ring spawns at the object's current transform, and is created through
				// mChar.createEffect instead of Instantiate, while the area search below still
				// uses the cast position.
				GameObject lHP1_ball = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if(lHP1_ball)	mChar.createEffect(lHP1_ball, transform.position, transform.rotation);
				else			Debug.LogError("Cannot find mAllHpDrug1 Effect");
				
				// A short 0.1-second delay separates the ring from the restore.
				yield return new WaitForSeconds(0.1f);
				
				// There is no isMine gate on the caster here; each client instead restores only
				// the characters it owns, and filters them to players on the caster's layer.
				int lChrLayerOnly = 1 << gameObject.layer;
				Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 16f, 4f, lChrLayerOnly);
				foreach(GameObject lUnitObj in lUnitList)
				{
					CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
					if(lSCRIPT&&lSCRIPT.isMine&&lSCRIPT.isPlayer)
					{
						// Element 201 with 600 in the first amount slot; the other restore items
						// reuse element 201 and fill a different slot.
						lSCRIPT.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 202:
			{
				GameObject lMP1_ball = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if(lMP1_ball)	mChar.createEffect(lMP1_ball, transform.position, transform.rotation);
				else			Debug.LogError("Cannot find mAllMpDrug1 Effect");
				
				yield return new WaitForSeconds(0.1f);
				
				int lChrLayerOnly = 1 << gameObject.layer;
				Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 16f, 4f, lChrLayerOnly);
				foreach(GameObject lUnitObj in lUnitList)
				{
					CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
					if(lSCRIPT&&lSCRIPT.isMine&&lSCRIPT.isPlayer)
					{
						// Same element 201, with 200 placed in the second amount slot and the
						// first left at 0.
						lSCRIPT.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 203:
			{
				GameObject lSP1_ball = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if(lSP1_ball)	mChar.createEffect(lSP1_ball, transform.position, transform.rotation);
				else			Debug.LogError("Cannot find mAllSpDrug1 Effect");
				
				yield return new WaitForSeconds(0.1f);
				
				int lChrLayerOnly = 1 << gameObject.layer;
				Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 16f, 4f, lChrLayerOnly);
				foreach(GameObject lUnitObj in lUnitList)
				{
					CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
					if(lSCRIPT&&lSCRIPT.isMine&&lSCRIPT.isPlayer)
					{
						// Same element 201, with 30 in the third amount slot.
						lSCRIPT.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
					}
				}
				break;
			}
			case 204:
			{
				GameObject lKO1_ball = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
				if(lKO1_ball)	mChar.createEffect(lKO1_ball, transform.position, transform.rotation);
				else			Debug.LogError("Cannot find mAllKoDrug1 Effect");
				
				yield return new WaitForSeconds(0.1f);
				
				int lChrLayerOnly = 1 << gameObject.layer;
				Object[] lUnitList = Damage.FindAreaTarget(mCharacterPos, 16f, 4f, lChrLayerOnly);
				foreach(GameObject lUnitObj in lUnitList)
				{
					CharacterControl lSCRIPT = (CharacterControl) lUnitObj.GetComponent(typeof(CharacterControl));
					if(lSCRIPT&&lSCRIPT.isMine&&lSCRIPT.isPlayer)
					{
						// Same element 201, with 100 in the fourth amount slot.
						lSCRIPT.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
					}
				}
				break;
			}
		}
	}
}
