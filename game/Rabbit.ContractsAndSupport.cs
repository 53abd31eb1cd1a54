using UnityEngine;
using System.Collections;

public partial class Rabbit : MonoBehaviour {
	public virtual void RPC_diamondShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		// Each prefab and clip is loaded once on first use and then cached in its field. A failed
		// load is retried on the next call.
		if (!diamondShotHitPrefab) diamondShotHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/diamondShot_hit") as GameObject;
		if (diamondShotHitPrefab) Instantiate(diamondShotHitPrefab, hitPos, Quaternion.identity); else Debug.LogError("Cannot find diamondShot_hit Effect");
	}
	
	public virtual void RPC_snipeShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		if (!snipeShotHitPrefab) snipeShotHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit") as GameObject;
		if (snipeShotHitPrefab) Instantiate(snipeShotHitPrefab, hitPos, mTransform.rotation); else Debug.LogError("Cannot find snipeShot_hit Effect");
	}
	
#if false // a form of Action_tenShot (Rabbit.DiamondTenShotExtravagance.cs) that takes no action and starts no cooldown; Action_tenShot is built
	public virtual IEnumerator RPC_tenShot(Vector3 mPos, Vector3 tDir, int tID) {
		// mLeft and mRight only tilt the trail effect slightly toward one side.
		var mForward = Quaternion.LookRotation(tDir) * Vector3.forward;
		var mRight = Quaternion.LookRotation(tDir) * Vector3.right;
		var mLeft = Quaternion.LookRotation(tDir) * -Vector3.right;
		
		// Damage only runs on the owning client, so other clients run this coroutine without
		// effect.
		int mSkillR2 = mChar.getSkillLv(5) * 2;
		int mSkillR3 = mChar.getSkillLv(5) * 3;
		if (mChar.isMine) {
			// The armour-type level, the skill level (capped at 6) and missing HP all add to the
			// multiplier on atk. Missing HP counts 0.0009 per point, so 1000 missing HP adds 0.9.
			int mDmg0 = Mathf.FloorToInt((CharacterData.getTypeLv("Armadillo") * 0.5f + Mathf.Clamp(mSkillR2 * 0.7f, 0, 6) + (mChar.mhp - mChar.hp) * 0.0009f) * mChar.atk);
			// The volley whose stat matches mainStat gets the 1.2 boost, and the other is scaled
			// by 0.55. The first five arrows favour mainStat 1, and the last five favour any other
			// value.
			int mMin0 = (mChar.mainStat == 1) ? Mathf.FloorToInt(mDmg0 * 0.75f * 1.2f) : Mathf.FloorToInt(mDmg0 * 0.75f * 0.55f);
			int mMax0 = (mChar.mainStat == 1) ? Mathf.FloorToInt(mDmg0 * 1.2f * 1.2f) : Mathf.FloorToInt(mDmg0 * 0.55f);
			
			int mDmg5 = Mathf.FloorToInt((CharacterData.getTypeLv("Rabbit") * 0.9f + Mathf.Clamp(mSkillR3 * 1.35f, 0, 12) + (mChar.mhp - mChar.hp) * 0.0033f) * mChar.mag);
			int mMin5 = (mChar.mainStat != 1) ? Mathf.FloorToInt(mDmg5 * 0.75f * 1.2f) : Mathf.FloorToInt(mDmg5 * 0.75f * 0.55f);
			int mMax5 = (mChar.mainStat != 1) ? Mathf.FloorToInt(mDmg5 * 1.2f * 1.2f) : Mathf.FloorToInt(mDmg5 * 0.55f);
			
			for (int n=0; n<10; n++) {
				yield return new WaitForSeconds(0.2f);
				if (n < 5) {
					var _mForward = Quaternion.Slerp(Quaternion.LookRotation(tDir), Quaternion.LookRotation(mForward), 0.25f) * Vector3.forward;
					Vector3 tPos0 = mPos + _mForward.normalized * 60f;
					tPos0.y += 1.2f;
					var hits0 = Physics.RaycastAll(new Ray(mPos, _mForward), 60f);
					for (var i=0; i<hits0.Length; i++) {
						// The first hit that is neither the caster's own hierarchy nor tagged
						// "UnVisible" ends the visual shot. Otherwise it flies the full 60 units,
						// raised by 1.2.
						if (hits0[i].transform.root != transform.root && hits0[i].transform.tag != "UnVisible") {
							tPos0 = hits0[i].point;
							break;
						}
					}
					
					// Random.Range on ints excludes the max, so the roll lies in mMin0 .. mMax0-1.
					// If both are equal it returns mMin0.
					int mDmg = Random.Range(mMin0, mMax0);
					
					//* Emit Debug Effect
					if (Vector3.Distance(mPos, tPos0) > 12f) {
						if (!archerShootDebugPrefab) archerShootDebugPrefab = Resources.Load("GameAssets/Characters/Hero/Effects/archer_shoot_debug", typeof(GameObject)) as GameObject;
						if (archerShootDebugPrefab) {
							GameObject _e0 = Instantiate(archerShootDebugPrefab, mPos + tDir.normalized, Quaternion.LookRotation(Vector3.Slerp(_mForward, mLeft, 0.1f))) as GameObject;
							if (_e0) _e0.SendMessage("Emit", tPos0);
						} else Debug.LogError("Cannot find archer_shoot_debug Effect");
						
						// The start is raised 0.02 along the caster's up axis, so the ray does not
						// begin inside the floor.
						Ray ray = new Ray(mPos + transform.rotation * Vector3.up * 0.02f, _mForward);
						RaycastHit info = new RaycastHit();
						
						if (Physics.Raycast(ray, out info, 60f, 2508<<Game.mPlayer.layer)) { //* Ray Hit !!
							if (!info.collider.isTrigger && info.transform.root.GetComponent(typeof(CharacterControl)) && info.transform.root != transform.root) {
								CharacterControl mCC = info.transform.root.GetComponent(typeof(CharacterControl)) as CharacterControl;
								if (mCC) {
									mCC.RPC_damageDealt(149, mDmg, info.point, transform.rotation);
									
									// The passive chance is a percentage from 0 to 99 against
									// getPassive. The target's first Property entry, minus one,
									// picks the passive value.
									if (Random.Range(0, 100) < mChar.getPassive(255, mCC.Property[0] - 1)) {
										mCC.RPC_AddStatus("amulet1", 3, mSkillR3);
									}
								}
								// A second ray, limited to the layer-11 mask, places the impact
								// effect only when the visual endpoint is at least 4 units away.
								if (Physics.Raycast(ray, out info, 60f, 2508<<11)) { //* Ray Hit !!
									if (info.collider.gameObject.layer == 11 && Vector3.Distance(mPos, tPos0) >= 4) {
										RPC_tenShot_hit(info.point, Vector3.up, 149);
									}
								}
							}
						} else {
							// On a miss the impact effect is placed at full range along the aim.
							tPos0 = mPos + _mForward.normalized * 60f;
							
							RPC_tenShot_hit(tPos0, Vector3.up, 149);
						}
						
					} else RPC_tenShot_hit(tPos0 + Vector3.up * 0.002f, Vector3.up, 149);
				}
				if (n >= 5) {
					// The later five arrows blend 0.9 toward mForward, where the first five use
					// 0.25.
					var _mForward = Quaternion.Slerp(Quaternion.LookRotation(tDir), Quaternion.LookRotation(mForward), 0.9f) * Vector3.forward;
					Vector3 tPos0 = mPos + _mForward.normalized * 60f;
					tPos0.y += 1.2f;
					var hits0 = Physics.RaycastAll(new Ray(mPos, _mForward), 60f);
					for (var i=0; i<hits0.Length; i++) {
						if (hits0[i].transform.root != transform.root && hits0[i].transform.tag != "UnVisible") {
							tPos0 = hits0[i].point;
							break;
						}
					}
					
					int mDmg = Random.Range(mMin5, mMax5);
					
					//* Emit Debug Effect
					if (Vector3.Distance(mPos, tPos0) > 12f) {
						if (!archerShootDebugPrefab) archerShootDebugPrefab = Resources.Load("GameAssets/Characters/Hero/Effects/archer_shoot_debug", typeof(GameObject)) as GameObject;
						if (archerShootDebugPrefab) {
							GameObject _e0 = Instantiate(archerShootDebugPrefab, mPos + tDir.normalized, Quaternion.LookRotation(Vector3.Slerp(_mForward, mRight, 0.1f))) as GameObject;
							if (_e0) _e0.SendMessage("Emit", tPos0);
						} else Debug.LogError("Cannot find archer_shoot_debug Effect");
						
						Ray ray = new Ray(mPos + transform.rotation * Vector3.up * 0.02f, _mForward);
						RaycastHit info = new RaycastHit();
						
						if (Physics.Raycast(ray, out info, 60f, 2508<<Game.mPlayer.layer)) { //* Ray Hit !!
							if (!info.collider.isTrigger && info.transform.root.GetComponent(typeof(CharacterControl)) && info.transform.root != transform.root) {
								CharacterControl mCC = info.transform.root.GetComponent(typeof(CharacterControl)) as CharacterControl;
								if (mCC) {
									mCC.RPC_damageDealt(150, mDmg, info.point, transform.rotation);
									
									if (Random.Range(0, 100) < mChar.getPassive(255, mCC.Property[0] - 1)) {
										// The later five arrows apply amulet1 with 6 where the
										// first five use 3.
										mCC.RPC_AddStatus("amulet1", 6, mSkillR3);
									}
								}
								if (Physics.Raycast(ray, out info, 60f, 2508<<11)) { //* Ray Hit !!
									if (info.collider.gameObject.layer == 11 && Vector3.Distance(mPos, tPos0) >= 4) {
										RPC_tenShot_hit(info.point, Vector3.up, 150);
									}
								}
							}
						} else {
							tPos0 = mPos + _mForward.normalized * 60f;
							
							RPC_tenShot_hit(tPos0, Vector3.up, 150);
						}
						
					} else RPC_tenShot_hit(tPos0 + Vector3.up * 0.002f, Vector3.up, 150);
				}
			}
		}
	}
#endif
	
	public virtual void RPC_tenShot_hit(Vector3 hitPos, Vector3 hitDir, int hitID) {
		if (!tenShotHitPrefab) tenShotHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/pummel_hit") as GameObject;
		if (tenShotHitPrefab) Instantiate(tenShotHitPrefab, hitPos, Quaternion.identity); else Debug.LogError("Cannot find tenShot_hit Effect");
	}
	
#if false // a form of Action_extravagance (Rabbit.DiamondTenShotExtravagance.cs) that takes no action and starts no cooldown; Action_extravagance is built
	public virtual IEnumerator RPC_extravagance(Vector3 mPos, Vector3 tDir, int tID) {
		var mForward = Quaternion.LookRotation(tDir) * Vector3.forward;
		var mRight = Quaternion.LookRotation(tDir) * Vector3.right;
		var mLeft = Quaternion.LookRotation(tDir) * -Vector3.right;
		
		int mSkillR3 = mChar.getSkillLv(5) * 3;
		int mSkillR5 = mSkillR3 * 5;
		if (mChar.isMine) {
			// The skill term is capped at 45. With mSkillR5 = skill level × 15, the cap is reached
			// from skill level 3 (3 × 15 × 1.35 ≈ 60.75).
			int mDmg5 = Mathf.FloorToInt((CharacterData.getTypeLv("Rabbit") * 0.9f + Mathf.Clamp(mSkillR5 * 1.35f, 0, 45) + (mChar.mhp - mChar.hp) * 0.006f) * mChar.mag);
			int mMin5 = Mathf.FloorToInt(mDmg5 * 0.75f * 1.2f * 0.55f);
			int mMax5 = Mathf.FloorToInt(mDmg5 * 1.2f * 0.55f);
			int mDmg0 = Mathf.FloorToInt((CharacterData.getTypeLv("Armadillo") * 0.5f + Mathf.Clamp(mSkillR5 * 0.7f, 0, 15) + (mChar.mhp - mChar.hp) * 0.0036f) * mChar.atk);
			int mMin0 = Mathf.FloorToInt(mDmg0 * 0.75f * 1.2f);
			int mMax0 = Mathf.FloorToInt(mDmg0 * 1.2f);
			
			for (int n=0; n<5; n++) {
				yield return new WaitForSeconds(0.4f);
				
				// Mathf.Lerp clamps t to 0..1. For n = 0..4, t is 0.25, 0.5, 0.75, 1, 1.25, which
				// gives -0.125, 0, 0.125, 0.25, 0.25. After the 35 factor the yaw offsets are
				// about -4.4, 0, 4.4, 8.75 and 8.75 degrees.
				float mRad5 = Mathf.Lerp(-0.25f, 0.25f, (n + 1) * 0.25f);
				var _mForward5 = Quaternion.Slerp(Quaternion.LookRotation(tDir), Quaternion.LookRotation(mForward), 0.2f) * Quaternion.Euler(new Vector3(0, mRad5 * 35, 0)) * Vector3.forward;
				Vector3 tPos5 = mPos + _mForward5.normalized * 60f;
				tPos5.y += 1.2f;
				var hits5 = Physics.RaycastAll(new Ray(mPos, _mForward5), 60f);
				for (var i=0; i<hits5.Length; i++) {
					if (hits5[i].transform.root != transform.root && hits5[i].transform.tag != "UnVisible") {
						tPos5 = hits5[i].point;
						break;
					}
				}
				
				int mDmg = Random.Range(mMin5, mMax5);
				
				//* Emit Debug Effect
				if (n == 0 || n == 4) {
					if (!archerShootDebugPrefab) archerShootDebugPrefab = Resources.Load("GameAssets/Characters/Hero/Effects/archer_shoot_debug", typeof(GameObject)) as GameObject;
					if (archerShootDebugPrefab) {
						GameObject _e = Instantiate(archerShootDebugPrefab, mPos + tDir.normalized, Quaternion.LookRotation(Vector3.Slerp(_mForward5, (n < 4 ? mLeft : mRight), 0.1f))) as GameObject;
						if (_e) _e.SendMessage("Emit", tPos5);
					} else Debug.LogError("Cannot find archer_shoot_debug Effect");
				}
				
				Ray ray = new Ray(mPos + transform.rotation * Vector3.up * 0.02f, _mForward5);
				RaycastHit info = new RaycastHit();
				
				if (Physics.Raycast(ray, out info, 60f, 2508<<Game.mPlayer.layer)) { //* Ray Hit !!
					if (!info.collider.isTrigger && info.transform.root.GetComponent(typeof(CharacterControl)) && info.transform.root != transform.root) {
						CharacterControl mCC = info.transform.root.GetComponent(typeof(CharacterControl)) as CharacterControl;
						if (mCC) {
							// Each arrow carries its own hit ID, 151 to 155. The follow-up hits
							// below use 156 to 158.
							mCC.RPC_damageDealt(151 + n, mDmg, info.point, transform.rotation);
							
							if (Random.Range(0, 100) < mChar.getPassive(255, mCC.Property[0] - 1)) {
								mCC.RPC_AddStatus("amulet1", 6, mSkillR3);
							}
						}
						if (Physics.Raycast(ray, out info, 60f, 2508<<11)) { //* Ray Hit !!
							if (info.collider.gameObject.layer == 11 && Vector3.Distance(mPos, tPos5) >= 4) {
								RPC_tenShot_hit(info.point, Vector3.up, 151 + n);
							}
						}
					}
				} else {
					tPos5 = mPos + _mForward5.normalized * 60f;
					
					RPC_tenShot_hit(tPos5, Vector3.up, 151 + n);
				}
			}
			
			// Holds the target struck by the centre shot, so the two delayed follow-ups hit the
			// same character.
			CharacterControl mCCMain = null;
			
			// The centre shot follows the unrotated aim and is fired after all five side arrows.
			Ray ray1 = new Ray(mPos + transform.rotation * Vector3.up * 0.02f, mForward);
			RaycastHit info1 = new RaycastHit();
			if (Physics.Raycast(ray1, out info1, 60f, 2508<<Game.mPlayer.layer)) { //* Ray Hit !!
				if (!info1.collider.isTrigger && info1.transform.root.GetComponent(typeof(CharacterControl)) && info1.transform.root != transform.root) {
					CharacterControl mCC = info1.transform.root.GetComponent(typeof(CharacterControl)) as CharacterControl;
					if (mCC) {
						mCC.RPC_damageDealt(156, Random.Range(mMin0, mMax0), info1.point, transform.rotation);
						mCCMain = mCC;
					}
				}
			}
			
			yield return new WaitForSeconds(0.4f);
			// Each follow-up rolls 40% of the centre-shot range, and it only lands if the centre
			// shot hit a character. For example, a range of 100..150 becomes 40..60.
			if (mCCMain) mCCMain.RPC_damageDealt(157, Random.Range(Mathf.FloorToInt(mMin0 * 0.4f), Mathf.FloorToInt(mMax0 * 0.4f)), info1.point, transform.rotation);
			yield return new WaitForSeconds(0.4f);
			if (mCCMain) mCCMain.RPC_damageDealt(158, Random.Range(Mathf.FloorToInt(mMin0 * 0.4f), Mathf.FloorToInt(mMax0 * 0.4f)), info1.point, transform.rotation);
		}
	}
#endif
	
#if false // a form of contract (Rabbit.ContractAndSupportRoutines.cs) that places contracts without end; contract is built
	public virtual IEnumerator RPC_contract(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		// This loop never exits by itself. It spawns one contract every 0.2 s until the coroutine
		// is stopped from outside.
		while (true) {
			RPC_contract_create(mPos, tDir, tID, sLv);
			yield return new WaitForSeconds(0.2f);
		}
	}
#endif
	
	public virtual void RPC_contract_create(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
		if (mContractList == null) mContractList = new UnityScript.Lang.Array();
		
		var mPref = null as GameObject;
		if (sLv == 1) mPref = Resources.Load("GameAssets/Characters/Elementals/LightPanther/LightPanther", typeof(GameObject)) as GameObject;
		else if (sLv == 2) mPref = Resources.Load("GameAssets/Characters/Elementals/LightLeopard/LightLeopard", typeof(GameObject)) as GameObject;
		else if (sLv == 3) mPref = Resources.Load("GameAssets/Characters/Elementals/LightGolem/LightGolem", typeof(GameObject)) as GameObject;
		if (mPref) {
			GameObject mDamageTarget = Instantiate(mPref, mPos, Quaternion.LookRotation(tDir)) as GameObject;
			if (mDamageTarget) {
				// Only the local player's own instance pays. The other clients running this RPC
				// spawn the same summon without touching Gil.
				if (gameObject == Game.mPlayer) {
					var mPrice = 0;
					if (sLv == 1) mPrice = 200;
					else if (sLv == 2) mPrice = 600;
					else if (sLv == 3) mPrice = 6000;
					
					// Skill 413 cuts the price to 60%, rounded down. For example, the 6000 golem
					// costs 3600 and the 200 panther costs 120.
					if (mChar.hasSkill(413)) mPrice = Mathf.FloorToInt(0.6f * mPrice);
					
					var _mGil = Mathf.Max(0, PlayerData.Gil - mPrice);
					// The amount actually taken, capped at what the player holds. With 150 Gil and
					// a 200 price, _mGil is 0 and mGil is 150, so the server is only sent the 150
					// really spent.
					var mGil = (_mGil - PlayerData.Gil) * -1;
					
					// The server message is only sent when something was deducted, so a player
					// with 0 Gil still gets the summon but no request goes out.
					if (mGil > 0) {
						var hash = new Hashtable();
						hash.Add((byte)43, PlayerData.UID);
						hash.Add((byte)26, mGil);
						PhotonClient.Connection.OpCustom((byte)254, hash, true);
					}
					
					PlayerData.Gil = _mGil;
				}
				
				if (!contractCreatePrefab) contractCreatePrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/contract_create", typeof(GameObject)) as GameObject;
				if (contractCreatePrefab) mChar.createEffect(contractCreatePrefab, mPos, Quaternion.LookRotation(tDir)); else Debug.LogError("Cannot find contract_create");
				
				// The summon takes the caster's layer so that layer-masked targeting treats it as
				// being on the caster's side.
				mDamageTarget.layer = gameObject.layer;
				mContractList.Add(mDamageTarget);
				
				CharacterControl mCC = mDamageTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
				if (mCC) {
					mCC.Name += "(c)";
					mCC.ownerName = this.mChar.ownerName;
					mCC.ownerGuild = this.mChar.ownerGuild;
					mCC.mGuildIcon = this.mChar.mGuildIcon;
					mCC.mGuildRankIcon = this.mChar.mGuildRankIcon;
					mCC.ownerID = this.mChar.ownerID;
					mCC.isPlayer = false;
					mCC.isControlled = false;
					mCC.isSummon = true;
					mCC.mOriginalLayer = this.mChar.mOriginalLayer;
					// Ownership is decided by UID, so only the client whose player owns the caster
					// drives the summon.
					if (mCC.ownerID == PlayerData.UID) mCC.isMine = true; else mCC.isMine = false;
					mCC.nPosition = mPos;
					mCC.nSpeed = 0;
					
					// Skill 444 scales every stat of the summon by 1.5, rounded down. For example,
					// an atk of 75 becomes 112.
					if (this.mChar.hasSkill(444)) {
						mCC.hp = Mathf.FloorToInt(mCC.hp * 1.5f);
						mCC.mhp = Mathf.FloorToInt(mCC.mhp * 1.5f);
						mCC.mp = Mathf.FloorToInt(mCC.mp * 1.5f);
						mCC.mmp = Mathf.FloorToInt(mCC.mmp * 1.5f);
						mCC.atk = Mathf.FloorToInt(mCC.atk * 1.5f);
						mCC.def = Mathf.FloorToInt(mCC.def * 1.5f);
						mCC.agi = Mathf.FloorToInt(mCC.agi * 1.5f);
						mCC.vit = Mathf.FloorToInt(mCC.vit * 1.5f);
						mCC.mag = Mathf.FloorToInt(mCC.mag * 1.5f);
						mCC.cha = Mathf.FloorToInt(mCC.cha * 1.5f);
						mCC.tal = Mathf.FloorToInt(mCC.tal * 1.5f);
						mCC.lck = Mathf.FloorToInt(mCC.lck * 1.5f);
					}
				}
				
				// Looks for the first free ActorNr slot from tID upward, then re-keys the summon
				// from its old number to that slot. A taken slot is logged and skipped. If none is
				// free below 9999, the summon keeps its old number.
				for (var n=tID; n<9999; n++) {
					if (PhotonClient.ActorNrList[n] == null) {
						PhotonClient.ActorNrList.Remove(mCC.ActorNr);
						PhotonClient.ActorNrList.Add(n, mDamageTarget);
						mCC.ActorNr = n;
						break;
					} else Debug.Log("ActorNr: " + mCC.ActorNr + " already existed");
				}
			}
		}
	}
	
	public virtual int getContractCount() {
		var mCount = 0;
		
		// The list is created lazily here as well, so the count is 0 before any contract has been
		// made.
		if (mContractList == null) mContractList = new UnityScript.Lang.Array();
		else foreach (GameObject mDamageTarget in mContractList) {
			if (mDamageTarget != null) {
				CharacterControl mChar = mDamageTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
				if (mChar) {
					if (mChar.Type == "LightGolem") {
						// A LightGolem counts as two contracts and every other summon as one, so
						// three panthers plus a golem give 5. Destroyed entries (null) and objects
						// without CharacterControl add nothing.
						mCount += 2;
					} else mCount += 1;
				}
			}
		}
		
		return mCount;
	}
	
	private void onSupport() {
		// Support voices play only when voices are enabled (default on), the game type is above 4
		// and the caster is on the local team.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) {
			if (!supportVoice) supportVoice = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/support", typeof(AudioClip)) as AudioClip;
			// Voices from other players play at 0.75 volume, and the local player's at full
			// volume.
			if (supportVoice) audio.PlayOneShot(supportVoice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find support voice");
		}
	}
	
	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID) {
		while (true) {
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID) {
		if (!obsidianFangHitPrefab) obsidianFangHitPrefab = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject)) as GameObject;
		if (obsidianFangHitPrefab) Instantiate(obsidianFangHitPrefab, hitPos, Quaternion.LookRotation(hitDir)); else Debug.LogError("Cannot find obsidianFang_hit Effect");
	}
	
	public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID) {
		// Every support skill puts its own name on a 600 timeout before any effect is shown.
		mChar.addTimeOut("stunningGround", 600);
		
		if (!stunningGroundRingPrefab) stunningGroundRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject)) as GameObject;
		if (stunningGroundRingPrefab) mChar.createEffect(stunningGroundRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find stunningGround_ring Effect");
		
		// The squared distance is compared against 20*20, so the shake applies only when the
		// camera is within 20 units of the caster.
		if (!((Camera.main.transform.position - mTransform.position).sqrMagnitude >= 20*20)) Camera.main.SendMessage("AddCamereShake", 0.3f);
		// Because of the nested ifs, the else belongs to the coin flip. Exactly one of the two
		// voice lines plays, and only when voices are enabled and the caster is local or a
		// teammate in game types above 4.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
			if (!stunningGround1Voice) stunningGround1Voice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip)) as AudioClip;
			if (stunningGround1Voice) audio.PlayOneShot(stunningGround1Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find stunningGround1 voice");
		} else {
			if (!stunningGround2Voice) stunningGround2Voice = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip)) as AudioClip;
			if (stunningGround2Voice) audio.PlayOneShot(stunningGround2Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find stunningGround2 voice");
		}
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Bison"), 0, 60);
			// Type levels above the character level count half. For example, a type level of 60 at
			// Lv 40 gives 40 + floor(0.5 × 20) = 50. The 0..60 clamp comes first.
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			// A type level of 0 gives 0 points. The skill then does nothing but log an error.
			if (mPoints > 0) {
				// The mask drops the caster's own layer, so the stun only reaches characters on
				// other layers.
				int mMask = 130816 - (1 << gameObject.layer);
				
				var mDamageTargets = Damage.FindAreaTarget(mTransform.position, 6f, 4f, mMask);
				foreach (GameObject mDamageTarget in mDamageTargets) {
					mChar.hit(172, mDamageTarget, mPoints, mPoints, 0, Vector3.up);
				}
			} else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("psalmOfEnergy", 600);
		onSupport();
		
		if (!psalmOfEnergyRingPrefab) psalmOfEnergyRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject)) as GameObject;
		if (psalmOfEnergyRingPrefab) mChar.createEffect(psalmOfEnergyRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Panda"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) {
				// The caster's own heal is in the fourth amount slot, at the full point value.
				mChar.RPC_AddHeal(173, 0, 0, mPoints, 0, 0, mChar.ActorNr);
				
				// The mask holds only the caster's layer, so just same-side characters are found.
				int mMask = (1 << gameObject.layer);
				
				var mDamageTargets = Damage.FindAreaTarget(mTransform.position, 12f, 4f, mMask);
				var _mi = 0;
				foreach (GameObject mDamageTarget in mDamageTargets) {
					// At most five allies other than the caster get half the points, rounded down.
					// For example, 50 points gives 25 each. Anything that is not the caster uses
					// up a slot, even without CharacterControl.
					if (mDamageTarget != this.gameObject && _mi < 5) {
						var mDamageTwinkle = mDamageTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
						if (mDamageTwinkle) mDamageTwinkle.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt(mPoints * 0.5f), 0, 0, mChar.ActorNr);
						_mi += 1;
					}
				}
			} else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("seaAegis", 600);
		
		if (!seaAegisRingPrefab) seaAegisRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject)) as GameObject;
		if (seaAegisRingPrefab) mChar.createEffect(seaAegisRingPrefab, mTransform.position, mTransform.rotation); else Debug.LogError("Cannot find assassinate_hit Effect");
		
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
			if (!seaAegis1Voice) seaAegis1Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip)) as AudioClip;
			if (seaAegis1Voice) audio.PlayOneShot(seaAegis1Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find seaAegis1 voice");
		} else {
			if (!seaAegis2Voice) seaAegis2Voice = Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip)) as AudioClip;
			if (seaAegis2Voice) audio.PlayOneShot(seaAegis2Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find seaAegis2 voice");
		}
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) mChar.RPC_AddStatus("seaAegis", 9, 12, mPoints, mChar.ActorNr);
			else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID) {
		for (var n=0; n<15; n++) {
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("zephyrLore", 600);
		onSupport();
		
		if (!zephyrLoreRingPrefab) zephyrLoreRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject)) as GameObject;
		if (zephyrLoreRingPrefab) mChar.createEffect(zephyrLoreRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find zephyrLore_ring Effect");
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) mChar.RPC_AddStatus("zephyrLore", 9, 12, mPoints, mChar.ActorNr);
			else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID) {
		while (true) {
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("replenishment", 600);
		onSupport();
		
		var _mGameObject = PhotonClient.ActorNrList[tID];
		var mGameObject = _mGameObject as GameObject;
		// An ActorNr of 0 is never a valid target, even if the list holds an object for it.
		if (mGameObject && tID != 0) {
			var mCC = mGameObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
			if (mCC) {
				if (!replenishmentRingPrefab) replenishmentRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject)) as GameObject;
				if (replenishmentRingPrefab) mChar.createEffect(replenishmentRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find replenishment_ring Effect");
				
				if (mChar.isMine) {
					var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
					if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
					
					// Each pool is restored by mPoints percent of its own maximum. For example, 50
					// points on 2000 max HP restores 1000.
					if (mPoints > 0) mCC.RPC_AddHeal(178, Mathf.FloorToInt(mPoints * 0.01f * mCC.mhp), Mathf.FloorToInt(mPoints * 0.01f * mCC.mmp), Mathf.FloorToInt(mPoints * 0.01f * mCC.msp), Mathf.FloorToInt(mPoints * 0.01f * mCC.mko), 0, mChar.ActorNr);
					else Debug.LogError("Support Skill Error");
				}
			}
		}
	}
	
	public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("elementalBound", 600);
		onSupport();
		
		if (!elementalBoundRingPrefab) elementalBoundRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject)) as GameObject;
		if (elementalBoundRingPrefab) mChar.createEffect(elementalBoundRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find elementalBound_ring Effect");
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) {
				int mMask = 130816 - (1 << gameObject.layer);
				
				var mDamageTargets = Damage.FindAreaTarget(mTransform.position, 12f, 4f, mMask);
				foreach (GameObject mDamageTarget in mDamageTargets) {
					var mCC = mDamageTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
					// The status strength is 20% of the points, rounded down, so 50 points give 10
					// and fewer than 5 points give 0.
					if (mCC) mCC.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(mPoints * 0.2f), 0, mChar.ActorNr);
				}
			} else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID) {
		while (true) {
			yield return new WaitForSeconds(0.2f);
		}
	}
	
	public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("astralShift", 600);
		
		if (!astralShiftRingPrefab) astralShiftRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject)) as GameObject;
		if (astralShiftRingPrefab) mChar.createEffect(astralShiftRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find astralShift_ring Effect");
		
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
			if (!astralShift1Voice) astralShift1Voice = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip)) as AudioClip;
			if (astralShift1Voice) audio.PlayOneShot(astralShift1Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find astralShift1 voice");
		} else {
			if (!astralShift2Voice) astralShift2Voice = Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip)) as AudioClip;
			if (astralShift2Voice) audio.PlayOneShot(astralShift2Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find astralShift2 voice");
		}
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) {
				// Restores 3 of the second resource per point, so 50 points give 150.
				mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(mPoints * 3), 0, 0, 0, mChar.ActorNr);
				// The status is started here as a local coroutine on the caster, not through the
				// RPC path the other support skills use.
				mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, mPoints, mChar.ActorNr));
			} else Debug.LogError("Support Skill Error");
		}
	}
	
	public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID) {
		mChar.addTimeOut("bloodCarnage", 600);
		
		if (!bloodCarnageRingPrefab) bloodCarnageRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject)) as GameObject;
		if (bloodCarnageRingPrefab) mChar.createEffect(bloodCarnageRingPrefab, mTransform.position, Quaternion.identity); else Debug.LogError("Cannot find bloodCarnage_ring Effect");
		
		if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7) if (Random.Range(0, 2) == 0) {
			if (!bloodCarnage1Voice) bloodCarnage1Voice = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip)) as AudioClip;
			if (bloodCarnage1Voice) audio.PlayOneShot(bloodCarnage1Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find bloodCarnage1 voice");
		} else {
			if (!bloodCarnage2Voice) bloodCarnage2Voice = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip)) as AudioClip;
			if (bloodCarnage2Voice) audio.PlayOneShot(bloodCarnage2Voice, (!mChar.isMine) ? 0.75f : 1.0f); else Debug.LogError("Cannot find bloodCarnage2 voice");
		}
		
		if (mChar.isMine) {
			var mPoints = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
			if (mPoints > mChar.Lv) mPoints = mChar.Lv + Mathf.FloorToInt(0.5f * (mPoints - mChar.Lv));
			
			if (mPoints > 0) {
				// The buff lands on the character registered under tID. An unknown ID does
				// nothing, and there is no error log.
				var _mGameObject = PhotonClient.ActorNrList[tID];
				var mGameObject = _mGameObject as GameObject;
				if (mGameObject) {
					var mCC = mGameObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
					if (mCC) mCC.RPC_AddStatus("bloodCarnage", 9, 12, mPoints, mChar.ActorNr);
				}
			} else Debug.LogError("Support Skill Error");
		}
	}
}
