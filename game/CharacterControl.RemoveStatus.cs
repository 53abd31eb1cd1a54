/*
 * Undoes a timed status effect on a character when it ends. removeStatus first rebuilds
 * mStatusList without any entry of the given type. It keeps the level and value of the last
 * matching entry, and stops there if nothing matched. It then runs the branch whose type name
 * equals sType. That branch reverses the stat, modifier, scale, weight, tint, layer or
 * action-state change the status made, and destroys its named effect child objects. A few branches
 * go further: they hand control back to another object, rebuild the local player, kill the
 * character, or send position or action events through PhotonClient.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public partial class CharacterControl : MonoBehaviour {
	/// <summary>
	/// sType is compared by exact string equality, both against list entries and against each
	/// branch. An unknown type is therefore still dropped from the list but has no other effect.
	/// </summary>
	public virtual void  removeStatus ( string sType  )  {
 		bool remove_b = false;
		// This default entry is only read once remove_b is true, and by then it has been replaced
		// by a matched entry.
		statusClass target_status = new statusClass();
		UnityScript.Lang.Array new_list = new UnityScript.Lang.Array();
		// Entries of other types are copied over in order. If two entries share the type, both are
		// dropped, and the later one's level and value are the ones reversed below.
		foreach( statusClass tempStatus  in  mStatusList) {
			if(tempStatus.sType  !=  sType) {
				new_list.Push(tempStatus);
			}
			else {
				target_status = tempStatus;
				remove_b = true;
			}
		}
		if(remove_b == true) {
			// The list is replaced before any effect is undone. A branch that returns early, for
			// example when its effect child is already gone, still leaves the status removed.
			mStatusList = new_list;
			int s_Lv = target_status.sLv;
			// The cast drops any fraction of sValue toward zero before it is used, so 7.9 is
			// reversed as 7.
			int s_Value = (int)target_status.sValue;
			//-- 상태 단순 효과 복원 --
			if(sType == "hide") {
				// Ending hide restores the layer saved in mOriginalLayer and shows every child
				// renderer. It also tells the pet through OnParentUnhide and turns collisions back
				// on with objects tagged Enemy or Player.
				gameObject.layer = mOriginalLayer;
				foreach(Renderer temp in gameObject.GetComponentsInChildren(typeof(Renderer))) {
					temp.enabled = true;
				}
				if(mPet) mPet.SendMessage("OnParentUnhide");
				// The two tag searches are joined into one array. Null entries and this object
				// itself are skipped, so IgnoreCollision is never asked to pair the collider with
				// itself.
				foreach(GameObject temp in (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Enemy"), GameObject.FindGameObjectsWithTag("Player"))) {
					if(temp && gameObject != temp) Physics.IgnoreCollision(gameObject.collider, temp.collider, false);
				}
			}
			// noDamage skips every branch below, so removing it only takes it off the list. In the
			// chain, each Up status passes the negated value to its delta method and each Down
			// status passes it positive: atkUp with value 12 calls deltaAtk(-12), and atkDown with
			// 12 calls deltaAtk(12). Type names here are all different, so a branch that returns
			// early never skips another branch that could have matched.
			if(sType != "noDamage") {
				//*** 스텍형 단순 상태 효과 ***
				//-- 옅어짐 회복 --
				if(sType == "lifeBoost") deltaHP(-s_Value);
				//-- 탁해짐 회복 --
				if(sType == "magicBoost") deltaMP(-s_Value);
				//-- 속도증가 --
				if(sType == "speedBoost") {}
				//-- 해석 --
				if(sType == "eraseBoost") {}
				//-- 공격력 증가 --
				if(sType == "atkUp") deltaAtk(-s_Value);
				//-- 방어력 증가 --
				if(sType == "defUp") deltaDef(-s_Value);
				//-- 민첩 증가 --
				if(sType == "agiUp") deltaAgi(-s_Value);
				//-- 체력 증가 --
				if(sType == "vitUp") deltaVit(-s_Value);
				//-- 마력 증가 --
				if(sType == "magUp") deltaMag(-s_Value);
				//-- 매력 증가 --
				if(sType == "chaUp") deltaCha(-s_Value);
				//-- 학식 증가 --
				if(sType == "talUp") deltaTal(-s_Value);
				//-- 운 증가 --
				if(sType == "lckUp") deltaLck(-s_Value);
				//-- 공격력 감소 --
				if(sType == "atkDown") deltaAtk(s_Value);
				//-- 방어력 감소 --
				if(sType == "defDown") deltaDef(s_Value);
				//-- 민첩 감소 --
				if(sType == "agiDown") deltaAgi(s_Value);
				//-- 체력 감소 --
				if(sType == "vitDown") deltaVit(s_Value);
				//-- 마력 감소 --
				if(sType == "magDown") deltaMag(s_Value);
				//-- 매력 감소 --
				if(sType == "chaDown") deltaCha(s_Value);
				//-- 학식 감소 --
				if(sType == "talDown") deltaTal(s_Value);
				//-- 운 감소 --
				if(sType == "lckDown") deltaLck(s_Value);
				//-- 둔갑역전 --
				if(sType == "transform") {
					// For transform, mTransformer is the object that takes over as the player and
					// camera target once this body is gone.
					isTransform = false;
					// When mTransformer no longer exists, the status is already off the list but
					// this transformed body remains in play.
					if(!mTransformer) return;//--- 원복할 형태가 남아있지 않으면 소멸안함 ---
					// Game.mPlayer and the main camera target are only moved when this object is
					// the local player.
					if(Game.mPlayer && gameObject == Game.mPlayer) {
						Game.mPlayer = mTransformer;
						PlayerCameraControl pc = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
						if(pc) pc.target = mTransformer;
					}
					CharacterControl cc = (CharacterControl)mTransformer.GetComponent(typeof(CharacterControl));
					// The body is destroyed except for a KingKaiser whose mTransformer is a Mole.
					// Unity defers Destroy to the end of the frame, so the messages below still
					// reach this object.
					if(!(Type == "KingKaiser" && cc.Type == "Mole")) Destroy(gameObject);
					// unsummon is only sent while hp is above zero. destroyKaiser is sent either
					// way.
					if(hp > 0) gameObject.SendMessage("unsummon");
					gameObject.SendMessage("destroyKaiser");
					return;
				}
				//-- 탈것역전 --
				if(sType == "mount") {
					// mount follows the same player and camera handoff as transform, then finishes
					// with a dismount event instead of messages.
					isTransform = false;
					if(!mTransformer) return;//--- 원복할 형태가 남아있지 않으면 소멸안함 ---
					if(Game.mPlayer && gameObject == Game.mPlayer) {
						Game.mPlayer = mTransformer;
						PlayerCameraControl pc = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
						if(pc) pc.target = mTransformer;
					}
					CharacterControl cc = (CharacterControl)mTransformer.GetComponent(typeof(CharacterControl));
					Vector3 mount_pos = Vector3.zero;
					Vector3 mount_forward = Vector3.zero;
					//-- 주인 DATA 복원 --
					if(cc && Type != "MoleTank" && Type != "GigaCannon") {
						cc.hp = hp;
						cc.mp = mp;
						cc.sp = sp;
						cc.ko = ko;
						mount_pos = transform.position;
						mount_forward = transform.forward;
					}
					Destroy(gameObject);
					//-- 사망처리 (쿠쿠, 자살했네) --
					Hashtable kill_param = new Hashtable();
					// The dismount event is packed as DismountEvent packs it and createPlayer reads
					// it: position ×50 and direction ×200 in 16-bit values, as the mimic branch
					// below does. A position x of 12.34 is sent as 617.
					kill_param.Add(122 , PhotonClient.cInt16(Mathf.RoundToInt(mount_pos.x * 50.0f)));
					kill_param.Add(123 , PhotonClient.cInt16(Mathf.RoundToInt(mount_pos.y * 50.0f)));
					kill_param.Add(124 , PhotonClient.cInt16(Mathf.RoundToInt(mount_pos.z * 50.0f)));
					kill_param.Add(126 , PhotonClient.cInt16(Mathf.RoundToInt(mount_forward.x * 200.0f)));
					kill_param.Add(127 , PhotonClient.cInt16(Mathf.RoundToInt(mount_forward.y * 200.0f)));
					kill_param.Add(128 , PhotonClient.cInt16(Mathf.RoundToInt(mount_forward.z * 200.0f)));
					// Key 129 carries this object's actor number. That number is removed from
					// PhotonClient.ActorNrList before onDismountEvent receives the table.
					kill_param.Add(129, ActorNr);
					PhotonClient.ActorNrList.Remove(ActorNr);
					onDismountEvent(kill_param);
					return;//--- 원복할 형태가 남아있지 않으면 소멸함 ---
				}
				//-- 정기 --
				if(sType == "valor") {
					// At level 3 this lowers damageMod by 0.08 and run speed by 0.3.
					damageMod  -=  0.02f + 0.02f * s_Lv;//-- 4★4: valorRing시전 --
					deltaRunSpeed(-0.1f * s_Lv);
				}
				//-- 힘부러뜨리기 상태원복 --
				if(sType == "powerBreak") deltaAtk(s_Lv * s_Value);
				//-- 방어력부러뜨리기 상태원복 --
				if(sType == "armorBreak") deltaDef(s_Lv * s_Value);
				//-- 어둠의 검 (GigaCannon) --
				if(sType == "darkEdge") {
                    // Effect children are looked up by name. A missing first child is skipped,
                    // while a missing last child ends the method.
                    Transform edge = Math.findChildObject(transform, "darkEdge1Fx");//-- 검은 안개 --
					if(edge) Destroy(edge.gameObject);
                    Transform soul = Math.findChildObject(transform, "darkEdge2Fx");//-- 검은 연기 --
					if(!soul) return;
					Destroy(soul.gameObject);
				}
				//-- 월식 해당 레벨의 HP를 가지며, 대상을 죽이고 HP를 회복한다. --
				if(sType == "lunarEclipse") {
					// At level 2 moveMod and rangeMod each drop by 0.8. The tint then goes back to
					// the gray 0.86 used throughout this method as the default color.
					moveMod  -=  0.4f * s_Lv;//--- 월식 상태원복 --
					rangeMod  -=  0.4f * s_Lv;//--- 월식 상태원복 --
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- Gray --
					setColor(mColor);
				}
				//-- 성검 --
				if(sType == "holySword") {
                    // The attack bonus is reversed before the two aura children are removed, so it
                    // is undone even when neither aura is found.
                    deltaAtk(-s_Value);//--- 성검 상태원복 --
                    Transform aura1 = Math.findChildObject(transform, "holySword1Fx");//-- 캐릭터에서 보이는 오라 --
					if(aura1) Destroy(aura1.gameObject);
                    Transform aura2 = Math.findChildObject(transform, "holySword2Fx");//-- 안개꽃 이펙트 --
					if(!aura2) return;
					Destroy(aura2.gameObject);
				}
				//-- 성갑 --
				if(sType == "holyArmor") {
					deltaDef(-s_Value);//--- 성갑 상태원복 --
                    Transform aura = Math.findChildObject(transform, "holyArmorFx");
					if(!aura) return;
					Destroy(aura.gameObject);
				}
				//-- 신군도 --
				if(sType == "holyWolf") {
					// s_Value packs two numbers: the thousands are attack and the remainder is
					// defense. 25012 gives deltaAtk(-25) and deltaDef(-12). Integer division
					// already truncates, so FloorToInt changes nothing here.
					deltaAtk(-Mathf.FloorToInt(s_Value / 1000));//--- 신군도 상태원복 (공격력 기존값) --
					deltaDef(-Mathf.FloorToInt(s_Value % 1000));//--- 신군도 상태원복 (방어력 해석값) --
                    Transform aura1 = Math.findChildObject(transform, "holyWolfSword1Fx");//-- 캐릭터에서 보이는 오라 --
					if(aura1) Destroy(aura1.gameObject);
                    Transform aura2 = Math.findChildObject(transform, "holyWolfSword2Fx");//-- 배경 오라 --
					if(aura2) Destroy(aura2.gameObject);
                    Transform aura3 = Math.findChildObject(transform, "holyWolfArmorFx");//-- 길쭉이, 뿌연 흰색 오라 --
					if(aura3) Destroy(aura3.gameObject);
                    Transform aura4 = Math.findChildObject(transform, "holyWolfFx");//-- 자기장 랩 --
					if(aura4) Destroy(aura4.gameObject);
					//-- 신군도가 꺼지면 본래 색상으로 복원 --
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						// Renderers still on the Self-Illumin/Diffuse shader get a new Diffuse
						// material in the default gray that keeps their main texture. Every other
						// renderer is just re-enabled.
						if(renderer.material.shader == Shader.Find("Self-Illumin/Diffuse")) {
							Material new_mat = new Material(Shader.Find("Diffuse"));
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
						else {
							renderer.enabled = true;
						}
					}
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);
					setColor(mColor);
				}
				//-- 홀드 차지 --
				if(sType == "holdCharge") {
                    // Only the charge effect is removed; this status changes no stats here.
                    Transform charge = Math.findChildObject(transform, "holdChargeFx");
					if(!charge) return;
					Destroy(charge.gameObject);
				}
				//-- 분노 상태원복 --
				if(sType == "enrage") {
					// At level 2 each scale axis shrinks by 0.1 and damageMod drops by 0.12. Only
					// the RGB channels of mColor are reset, so its alpha is kept.
					transform.localScale  -=  s_Lv * 0.05f * Vector3.one;//--- 광폭화 상태원복 --
					mColor.r  =  0.86f;//-- 색상 원복 --
					mColor.g  =  0.86f;
					mColor.b  =  0.86f;
					setColor(mColor);
					damageMod  -=  0.04f + 0.04f * s_Lv;//--- 분노 상태원복 --
					forceMod  -=  0.1f;//--- 분노 상태원복 --
					rangeMod  -=  0.1f;//--- 분노 상태원복 --
				}
				//-- 분노의 폭주 --
				if(sType == "furyTrance") {
					// At level 3 this calls deltaAtk(-60). The amount comes from the level, not
					// from s_Value.
					deltaAtk(-s_Lv * 20);//--- 분노의 폭주 상태원복 --
                    Transform trance = Math.findChildObject(transform, "furyTranceFx");
					if(!trance) return;
					Destroy(trance.gameObject);
				}
				//-- 폭주돌격 --
				if(sType == "berserkerRush") {
					// moveMod drops by a flat 0.1 whatever the level.
					moveMod  -=  0.1f;//--- 폭주돌격 상태원복 --
                    Transform rush1 = Math.findChildObject(transform, "berserkerRush1Fx");
					if(rush1) Destroy(rush1.gameObject);
                    Transform rush2 = Math.findChildObject(transform, "berserkerRush2Fx");
					if(!rush2) return;
					Destroy(rush2.gameObject);
				}
				//-- 위력 --
				if(sType == "overPower") {
					deltaAtk(-s_Value);
                    Transform horn = Math.findChildObject(transform, "overPowerHornFx");
					if(horn) Destroy(horn.gameObject);
                    // The horn is found with Math.findChildObject, but the ring uses
                    // mTransform.Find, which only resolves a direct child name or path.
                    Transform ring = mTransform.Find("overPowerRingFx");
					if(!ring) return;
					Destroy(ring.gameObject);
				}
				//-- 공포 --
				if(sType == "fear") {
					// fear gives back level times value to both attack and Tal. Level 2 with value
					// 5 adds 10 to each.
					deltaAtk(s_Lv * s_Value);//--- 공포 상태원복 --
					deltaTal(s_Lv * s_Value);//--- 공포 상태원복 --
				}
				//-- 오버로드 --
				if(sType == "overLord") deltaDef(-s_Value);
				//-- 아이언실드 --
				if(sType == "ironShield") {
					// The shield branches look up a child named after the status and end the
					// method when it is absent.
					Transform shield = mTransform.Find("ironShield");
					if(!shield) return;
					Destroy(shield.gameObject);
				}
				//-- 다이아몬드실드 --
				if(sType == "diamondShield") {
					Transform shield = mTransform.Find("diamondShield");
					if(!shield) return;
					Destroy(shield.gameObject);
				}
				//-- 완전한 방패 --
				if(sType == "perfectShield") {
					Transform shield = mTransform.Find("perfectShield");
					if(!shield) return;
					Destroy(shield.gameObject);
				}
				//-- 퍼펙갑옷 --
				if(sType == "perfectArmor") {
					Transform armor = mTransform.Find("perfectArmor");
					if(!armor) return;
					Destroy(armor.gameObject);
				}
				//-- 거인화 --
				if(sType == "titanForm") {
					// At level 2 each scale axis shrinks by 0.8, defense and vitality drop by 80,
					// rangeMod by 0.6, and weight and bonusWeight by 30.
					transform.localScale  -=  (s_Lv * 0.3f + 0.2f) * Vector3.one;
					mColor.r  =  0.86f;//-- 색상 원복 --
					mColor.g  =  0.86f;
					mColor.b  =  0.86f;
					setColor(mColor);
					deltaDef(-s_Lv * 30 - 20);//--- 거인화 상태원복 --
					deltaVit(-s_Lv * 30 - 20);//--- 거인화 상태원복 --
					rangeMod  -=  0.3f * s_Lv;//--- 거인화 상태원복 --
					weight  -=  15 * s_Lv;
					bonusWeight  -=  15 * s_Lv;
					//-- 거인화 개봉 --
					Transform titan = mTransform.Find("titanFormFx");//-- 땅울림 --
					if(titan) Destroy(titan.gameObject);
					// Only the owning client moves the character to the position Math.getExpandPos
					// derives from the collider height and half width plus 0.1, then broadcasts it
					// with PositionEvent.
					if(!isMine) return;
					transform.position = Math.getExpandPos(transform.position, collider.bounds.size.y, collider.bounds.extents.x + 0.1f);
					PositionEvent();
				}
				//-- 기연 --
				if(sType == "delayQi") {
                    Transform qi = Math.findChildObject(transform, "delayQiFx");
					if(!qi) return;
					Destroy(qi.gameObject);
				}
				//-- 연속공격 --
				if(sType == "comboPlus") deltaAtk(-s_Value);
				//-- 술취함 --
				if(sType == "drunken") {
					// Here damageMod is raised back by 0.1, the reverse of most other branches.
					damageMod  +=  0.1f;
                    Transform fx = Math.findChildObject(transform, "drunkenFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 마비 --
				if(sType == "paralysis") {
					// A character whose action state has changed away from paralysis keeps its
					// current state; only a still-paralysed one goes back to standby.
					if(actionState != "paralysis") return;
					actionState = "standby";
				}
				//-- 아수라 --
				if(sType == "ashura") {
					// Only the RGB channels are reset, as in enrage.
					mColor.r  =  0.86f;//-- 색상 원복 --
					mColor.g  =  0.86f;
					mColor.b  =  0.86f;
					setColor(mColor);
                    Transform fx = Math.findChildObject(transform, "ashuraFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 물먹은 솜 --
				if(sType == "drunk") {
                    Transform fx = Math.findChildObject(transform, "drunkFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 고결 --
				if(sType == "honor") deltaCha(-10 * s_Lv);
				//-- 남김 --
				if(sType == "swallow") {
					// Ending swallow shows the renderers and restores collisions the same way hide
					// does. It also clears the camera's specialTarget for the local player, leaves
					// the swallow state, restores the layer and sends a position event.
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						renderer.enabled = true;
					}
					foreach(GameObject temp in (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Enemy"), GameObject.FindGameObjectsWithTag("Player"))) {
						if(temp && gameObject != temp) Physics.IgnoreCollision(gameObject.collider, temp.collider, false);
					}
					if(Game.mPlayer && gameObject == Game.mPlayer) {
						PlayerCameraControl pc = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
						if(pc) pc.specialTarget = null;
					}
					if(actionState == "swallow") actionState = "standby";
					gameObject.layer = mOriginalLayer;
					PositionEvent();
				}
				//-- 꿀꺽 --
				if(sType == "gobble") {
					// gobble removes exactly the weight its value added from both weight fields.
					weight  -=  s_Value;
					bonusWeight  -=  s_Value;
				}
				//-- 반격 --
				if(sType == "puncture") {}
				//-- 무거움 --
				if(sType == "heavy") {
					// At level 2, heavy removes 30 from both weight and bonusWeight.
					weight  -=  15 * s_Lv;
					bonusWeight  -=  15 * s_Lv;
				}
				//-- 존재감 --
				if(sType == "overPresence") moveMod  +=  0.1f * s_Lv;
				//-- 물방울 보호막 --
				if(sType == "bubbleShield") {
					// Shield and aura branches from here on use mTransform.Find, so they only see
					// direct children.
					Transform bubble = mTransform.Find("bubbleShieldFx");
					if(!bubble) return;
					Destroy(bubble.gameObject);
				}
				//-- 피조개껍질 --
				if(sType == "hardenSkin") deltaDef(-s_Value);
				//-- 마지막희망 --
				if(sType == "lastHope") {
					// At level 2 attack and defense each drop by 30.
					deltaAtk(-s_Lv * 15);
					deltaDef(-s_Lv * 15);
				}
				//-- 구원 --
				if(sType == "salvation") {
					Transform aura = mTransform.Find("salvationFx");
					if(!aura) return;
					Destroy(aura.gameObject);
				}
				//-- 무장해제 --
				if(sType == "noShield") {
					// Defense is given back and every MeshRenderer under mWep1 is shown again.
					deltaDef(s_Value);
					foreach(MeshRenderer shield in mWep1.GetComponentsInChildren(typeof(MeshRenderer))) {
						shield.enabled = true;
					}
				}
				//-- 단순 군것질, 데미지+ --
				if(sType == "wash" || sType == "damagePlus") {}
				//-- 잭팟 --
				if(sType == "fortune") deltaLck(-s_Lv * 10);
				//-- 데미지 룰렛 --
				if(sType == "damageRoulette") {
					// Only the roulette effect child is removed.
					Transform fx = mTransform.Find("damageRouletteFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 무장해제 --
				if(sType == "disarm") doEmoticon("emo_exclaim");
				//-- 정관지계 --
				if(sType == "insight") {
					Transform fx = mTransform.Find("insightFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 강탈 --
				if(sType == "pillage") {}
				//-- 면역 --
				if(sType == "immunity") {
					Transform fx = mTransform.Find("immunityFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 위장 --
				if(sType == "blend") {
					// blend and invisible share transparent materials. Each one restores the
					// normal look only when the other is no longer active, so whichever ends last
					// does it.
					if(!hasStatus("invisible")) {
                        //--- 인비저블 상태가 아니면 반투명 원복 ---
                        foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
                            // The array is edited and assigned back at the end, because changing
                            // entries of the array Renderer.materials returns does not change the
                            // renderer. TTOModelLoader.ShowPet runs once for each replaced
                            // material.
                            Material[] new_mats = renderer.materials;
                            for(int i = 0; i < new_mats.Length; i++) {
                                Material new_material = new_mats[i];
                                if(new_material.shader == Shader.Find("Transparent/Diffuse") || new_material.shader == Shader.Find("Transparent/Diffuse")) {
                                    Material temp_mat = new Material(Shader.Find("Diffuse"));
                                    TTOModelLoader.ShowPet(this.gameObject);
                                    Material new_mat = temp_mat;
                                    if(new_mat) {
                                        new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
                                        new_mat.mainTexture = new_material.mainTexture;
                                        new_mats[i] = new_mat;
                                    }
                                }
                            }
                            renderer.materials = new_mats;
                            renderer.enabled = true;
                        }
					}
					// Without a Chameleon component the branch ends here; with one, its isBlend
					// flag is cleared.
					Chameleon cham = (Chameleon)GetComponent(typeof(Chameleon));
					if(!cham) return;//-- 변색 길드는 위장 상태이상 해제가 되지 않도록 --
					cham.isBlend = false;//--- 블랜드 상태원복 ---
				}
				//-- 투명화 --
				if(sType == "invisible") {
					// While blend is still active, the transparent look is left in place.
					if(hasStatus("blend")) return;
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						// Renderers not on Transparent/Diffuse are re-enabled. Transparent ones
						// get a single default gray Diffuse material that keeps the old main
						// texture.
						if(renderer.material.shader != Shader.Find("Transparent/Diffuse") && renderer.material.shader != Shader.Find("Transparent/Diffuse")) {
							renderer.enabled = true;
						} 
						else {
							Material temp_mat = new Material(Shader.Find("Diffuse"));
							TTOModelLoader.ShowPet(this.gameObject);
							Material new_mat = temp_mat;
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
					}
				}
				//-- 니들감옥 --
				if(sType == "needlePrison") {
					Transform prison = mTransform.Find("needlePrisonFx");
					if(!prison) return;
					Destroy(prison.gameObject);
				}
				//-- 독 --
				if(sType == "poison" || sType == "venomShock") {}
				//-- 결정타 --
				if(sType == "fatalStrike") {
                    // Both effects are looked up before either is destroyed, and only a missing
                    // second one ends the method.
                    Transform fatal1 = Math.findChildObject(transform, "fatalStrikeFx1");
                    Transform fatal2 = Math.findChildObject(transform, "fatalStrikeFx2");
					if(fatal1) Destroy(fatal1.gameObject);
					if(!fatal2) return;
					Destroy(fatal2.gameObject);
				}
				//-- 녹--방어력감소 --
				if(sType == "rust" || sType == "rustyDecay" || sType == "maim") {}
				//-- 축소 --
				if(sType == "reduce") {
					// At level 2 each scale axis grows by 0.2 and rangeMod rises by 0.2, while
					// damageMod and hitMod drop by 0.1. Weapons and accessory are set back to unit
					// scale.
					transform.localScale  =  transform.localScale + 0.1f * s_Lv * Vector3.one;
					if(mWep1) mWep1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					if(mWep2) mWep2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					if(mAcc) mAcc.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					rangeMod  +=  0.1f * s_Lv;//--- 축소 상태원복 --
					damageMod  -=  0.05f * s_Lv;//--- 축소 상태원복 --
					hitMod  -=  0.05f * s_Lv;//--- 축소 상태원복 --
					// As in titanForm, only the owner corrects the position and broadcasts it.
					if(!isMine) return;
					transform.position = Math.getExpandPos(transform.position, collider.bounds.size.y, collider.bounds.extents.x + 0.1f);
					PositionEvent();
				}
				//-- 거대화 --
				if(sType == "enlarge") {
					// enlarge mirrors reduce with the opposite signs, then weapons and accessory
					// are set back to unit scale.
					transform.localScale  =  transform.localScale - 0.1f * s_Lv * Vector3.one;
					if(mWep1) mWep1.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					if(mWep2) mWep2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					if(mAcc) mAcc.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
					rangeMod  -=  0.1f * s_Lv;//--- 거대화 상태원복 --
					damageMod  +=  0.05f * s_Lv;//--- 거대화 상태원복 --
					hitMod  +=  0.05f * s_Lv;//--- 거대화 상태원복 --
					if(!isMine) return;
					transform.position = Math.getExpandPos(transform.position, collider.bounds.size.y, collider.bounds.extents.x + 0.1f);
					PositionEvent();
				}
				//-- 끈질김 --
				if(sType == "sticky") moveMod  +=  0.8f;//--- 끈질김 상태원복 --
				//-- 산성화 --
				if(sType == "acid") deltaDef(s_Lv * 10);//--- 산성화 상태원복 --
				//-- 부스트모드 --
				if(sType == "boost") deltaVit(-s_Lv * 10);//--- 부스터모드 상태원복 --
				//-- 열pack --
				if(sType == "heat") deltaTal(-s_Lv * 10);//--- 열pack 상태원복 --
				//*** 무한루프 방지 ***
				if(sType == "autoLife") {}
				//-- 신속화 --
				if(sType == "rapidTrance") {
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
					setColor(mColor);
				}
				//-- 석화 --
				if(sType == "petrify") {
					// At level 1 petrify gives back 40 defense. Renderers on FX/Petrify get the
					// default Diffuse material, and the rest are re-enabled.
					deltaDef(s_Lv * 20 + 20);//--- 석화 상태원복 --
					if(actionState == "petrify") actionState = "standby";
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						if(renderer.material.shader == Shader.Find("FX/Petrify")) {
							Material new_mat = new Material(Shader.Find("Diffuse"));
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
						else {
							renderer.enabled = true;
						}
					}
				}
				//-- 기적투하 --
				if(sType == "miracleDrop") {
					// At level 2 damageMod and hitMod each drop by 0.3.
					damageMod  -=  0.1f * s_Lv + 0.1f;//--- 기적투하 상태원복 --
					hitMod  -=  0.1f * s_Lv + 0.1f;//--- 기적투하 상태원복 --
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 기적투하 상태원복 --
					setColor(mColor);
				}
				//-- 동조두더지 --
				if(sType == "synchroMole") {
					// For a Mole, the ring effect is removed and the owner plays RPC_synchroMole0
					// locally first. The same action is sent over the network only when the Photon
					// client is initialized, so offline play still runs it.
					if(Type == "Mole") {
						Mole mole = (Mole)GetComponent(typeof(Mole));
						Transform area = mTransform.Find("synchroMoleRingFx");//-- 배경 오라 --
						if(area) Destroy(area.gameObject);
						if(!mole || !isMine) return;
						mole.RPC_synchroMole0(mTransform.position, mTransform.forward, 0);
                        if (!PhotonClient.IsInitialized())
                            return;
						mole.ActionEvent("RPC_synchroMole0", mTransform.position, mTransform.forward, 0);
					}
					else {
						mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
						setColor(mColor);
						// Other characters lose floor(-0.5 × level × value): level 2 with value 15
						// gives -15, and level 1 with value 15 gives floor(-7.5) = -8.
						deltaAtk(Mathf.FloorToInt(-0.5f * s_Lv * s_Value));
						deltaDef(Mathf.FloorToInt(-0.5f * s_Lv * s_Value));
						Transform area = mTransform.Find("synchroMoleFx");
						if(!area) return;
						Destroy(area.gameObject);
					}
				}
				//-- 초재생 --
				if(sType == "instantCast") {
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 초재생 상태원복 --
					setColor(mColor);
				}
				//-- 탈진 --
				if(sType == "ja") deltaTal(-10 * s_Lv);
				//-- 룬의불꽃 --
				if(sType == "runicFlame") {
					Transform flame = mTransform.Find("runicFlameFx");
					if(!flame) return;
					Destroy(flame.gameObject);
				}
				//-- 점화 --
				if(sType == "ignite") hitMod  -=  0.1f * s_Lv;//--- 점화 상태원복 --
				//-- 그라운드락 --
				if(sType == "groundLock") {
					// Child names groundLockFx1 to groundLockFx6 are tried in turn. Missing ones
					// are skipped without ending the method.
					for(int i = 1; i  <=  6; i++) {
						Transform lock_fx = mTransform.Find("groundLockFx" + i);//-- 얼음 감옥(파랑) --
						if(lock_fx) Destroy(lock_fx.gameObject);
					}
				}
				//-- 버틴 --
				if(sType == "buiten") deltaDef(-s_Value);
				//-- 룬모래 --
				if(sType == "runicSand") {
					Transform sand = mTransform.Find("runicSandFx");
					if(!sand) return;
					Destroy(sand.gameObject);
				}
				//-- 불꽃 정령 (fireSoul) 만료 --
				if(sType == "fireKeep") {}
				//-- 붉은 날개 --
				if(sType == "phoenixSoul") deltaAtk(-10 * s_Lv);
				//-- 차가운 철 (GigaCannon) --
				if(sType == "jaSoul") deltaTal(-10 * s_Lv);
				//-- 사냥매 --
				if(sType == "gadinaSoul") deltaDef(-10 * s_Lv);
				//-- 거침없는 힘 --
				if(sType == "buitenSoul") deltaVit(-10 * s_Lv);
				//-- 폐하의 권능 --
				if(sType == "gaosSoul") {
					// At level 2 attack and defense each drop by 16.
					deltaAtk(-8 * s_Lv);
					deltaDef(-8 * s_Lv);
				}
				//-- 불꽃 아바타 (변신) --
				if(sType == "fireAvatar") {
					// Race is set to Tails whatever it was before, Agi and Tal drop by 100, and
					// displayOffset moves down one unit. Every child renderer is shown again.
					isSpecialForm = false;//-- 필살기 변신중인지 표시하는 bool값 --
					Race = eRace.Tails;//-- 본래 종족값으로 전환(변신 전 기본값) --
					deltaAgi(-100);
					deltaTal(-100);
					displayOffset  -=  Vector3.up;
					foreach(Renderer renderer_temp in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						renderer_temp.enabled = true;
					}
				}
				//-- 땅 수호령 (변신) --
				if(sType == "earthForm") {
					isSpecialForm = false;//-- 필살기 변신중인지 표시하는 bool값 --
					Race = eRace.Tails;//-- 본래 종족값으로 전환(변신 전 기본값) --
					deltaAtk(-100);
					deltaDef(-100);
				}
				//-- 다중시전 --
				if(sType == "multiCast") {
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 다중시전 상태원복 --
					setColor(mColor);
				}
				//-- 얼음, 파랑색이 아닌 경우에만 회색으로 원복 --
				if(sType == "ice") {
					// At level 1 moveMod rises by 0.2. The tint is reset only when mColor still
					// equals exactly (0.5, 0.5, 1, 1), so a tint from another status is kept.
					moveMod  +=  0.1f + 0.1f * s_Lv;//--- 얼음 상태원복 --
					if(mColor != new Color(0.5f, 0.5f, 1.0f, 1.0f)) return;
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 얼음 상태원복 --
					setColor(mColor);
				}
				//-- 해동 --
				if(sType == "frost") {
					Transform frost = mTransform.Find("frostFx");
					if(!frost) return;
					Destroy(frost.gameObject);
				}
				//-- 얼음방패 --
				if(sType == "iceShield") {
					Transform shield = mTransform.Find("iceShieldFx");
					if(!shield) return;
					Destroy(shield.gameObject);
				}
				//-- 눈사람 --
				if(sType == "snowMan") {
					// Only a character still in the snowMan state returns to standby; renderers
					// are re-enabled either way.
					if(actionState == "snowMan") actionState = "standby";
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						renderer.enabled = true;
					}
				}
				//-- 집중지력 --
				if(sType == "focusIntellect") {
					Transform fx = mTransform.Find("focusIntellectFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 눈뭉치 --
				if(sType == "snowBall") {
					// The position event goes out first. If the break effect asset cannot be
					// loaded from Resources, an error is logged and nothing is spawned.
					PositionEvent();
					if(actionState == "snowBall") actionState = "standby";
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						renderer.enabled = true;
					}
					Transform ball = mTransform.Find("snowBallFx");
					if(ball) Destroy(ball.gameObject);
					GameObject c_Object = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/snowBall_break", typeof(GameObject));
					if(c_Object) Instantiate(c_Object, mTransform.position, Quaternion.identity);
					else Debug.LogError("Missing snowBall_break effect");
				}
				//-- 차원의 균열 --
				if(sType == "cosmicRift") {
					// Renderers on FX/CosmicRift get the default Diffuse material. The closing
					// effect is spawned through createEffect, not Instantiate.
					isSpecialForm = false;//필살기를 시전했는지 표시하는 bool값.
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						if(renderer.material.shader == Shader.Find("FX/CosmicRift")) {
							Material new_mat = new Material(Shader.Find("Diffuse"));
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
						else {
							renderer.enabled = true;
						}
					}
					GameObject c_Object = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/cosmicRift", typeof(GameObject));
					if(c_Object) createEffect(c_Object, mTransform.position, Quaternion.identity);
					else Debug.LogError("Missing cosmicRift effect");
				}
				//-- 우주의금요일 --
				if(sType == "cosmicFriday") {
					// cosmicFriday reverts the same shader but spawns no effect.
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						if(renderer.material.shader == Shader.Find("FX/CosmicRift")) {
							Material new_mat = new Material(Shader.Find("Diffuse"));
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
						else {
							renderer.enabled = true;
						}
					}
				}
				//-- 수면 --
				if(sType == "sleep") {
					// The exclaim emoticon plays even when the character has already left the
					// sleep state.
					if(actionState == "sleep") actionState = "standby";
					doEmoticon("emo_exclaim");
				}
				//-- 축복 --
				if(sType == "bless") {
					// At level 3 each of the eight stats drops by 16.
					deltaAtk(-4 * s_Lv - 4);
					deltaDef(-4 * s_Lv - 4);
					deltaAgi(-4 * s_Lv - 4);
					deltaVit(-4 * s_Lv - 4);
					deltaMag(-4 * s_Lv - 4);
					deltaCha(-4 * s_Lv - 4);
					deltaTal(-4 * s_Lv - 4);
					deltaLck(-4 * s_Lv - 4);
				}
				//-- 빛묶기 --
				if(sType == "lightBind") {
					Transform bind = mTransform.Find("lightBindFx");
					if(!bind) return;
					Destroy(bind.gameObject);
				}
				//-- 깃털 --
				if(sType == "feather") {
					// At level 2 weight and bonusWeight rise by 10 and run speed drops by 0.5.
					weight  +=  5 * s_Lv;//--- 깃털 상태원복 --
					bonusWeight  +=  5 * s_Lv;//--- 깃털 상태원복 --
					deltaRunSpeed(-0.25f * s_Lv);//-- 깃털 상태원복 --
					Transform feather = mTransform.Find("featherFx");
					if(!feather) return;
					Destroy(feather.gameObject);
				}
				//-- 날개 --
				if(sType == "wing") {
					// Unlike feather, the run-speed change has a base of 0.25, so level 2 lowers
					// it by 0.75.
					weight  +=  5 * s_Lv;//--- 날개 상태원복 --
					bonusWeight  +=  5 * s_Lv;//--- 날개 상태원복 --
					deltaRunSpeed(-0.25f * s_Lv - 0.25f);//--- 날개 상태원복 --
					Transform wing = mTransform.Find("wingFx");
					if(!wing) return;
					Destroy(wing.gameObject);
				}
				//-- 부상 --
				if(sType == "float") {}
				//-- 인봉--공격 --
				if(sType == "sealOfAttack") damageMod  -=  0.10f;
				//-- 인봉--방어 --
				if(sType == "sealOfDefense") hitMod  +=  0.10f;
				//-- 인봉--방어 --
				if(sType == "sealOfEarth") {
					// The seals reverse fixed amounts: damageMod goes down and hitMod goes up,
					// with no level or value involved.
					damageMod  -=  0.05f;
					hitMod  +=  0.15f;
				}
				//-- 인봉--명중 --
				if(sType == "sealOfHeaven") {
					damageMod  -=  0.15f;
					hitMod  +=  0.05f;
				}
				//-- 반발 --
				if(sType == "repel") {
					Transform repel = mTransform.Find("repelFx");
					if(!repel) return;
					Destroy(repel.gameObject);
				}
				//-- 역지사지 --
				if(sType == "reverse") {
					Transform reserve = mTransform.Find("reverseFx");
					if(!reserve) return;
					Destroy(reserve.gameObject);
				}
				//-- 세상자석 --
				if(sType == "worldEncarta") {
					// Value 37 gives FloorToInt(-7.4) = -8 defense, rounding toward negative
					// infinity.
					deltaDef( Mathf.FloorToInt(-0.2f * s_Value) );
					Transform world = mTransform.Find("worldEncartaFx");
					if(!world) return;
					Destroy(world.gameObject);
				}
				//-- 다중캐스팅 --
				if(sType == "massCast") {
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 다중캐스팅 상태원복 --
					setColor(mColor);
				}
				//-- 저주 --
				if(sType == "curse") {
					// At level 2 each of the eight stats is raised by 9.
					deltaAtk(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaDef(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaAgi(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaVit(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaMag(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaCha(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaTal(3 * s_Lv + 3);//--- 저주 상태원복 --
					deltaLck(3 * s_Lv + 3);//--- 저주 상태원복 --
				}
				//-- 악몽 --
				if(sType == "nightmare") {
					// The state is reset only if it is still nightmare.
					if(actionState == "nightmare") actionState = "standby";
					Transform nightmare = mTransform.Find("nightmareFx");
					if(!nightmare) return;
					Destroy(nightmare.gameObject);
				}
				//-- 파멸의 자물쇠 --
				if(sType == "doom") {}
				//-- 명중감소 --
				if(sType == "amplifyDamage") hitMod  -=  0.05f * s_Lv;//--- 명중감수 상태원복 --
				//-- 밤의 수호신 --
				if(sType == "guardianOfTheNight") {
					Transform guardian = mTransform.Find("guardianOfTheNightFx");
					if(!guardian) return;
					Destroy(guardian.gameObject);
				}
				//-- 실명 --
				if(sType == "blind") {
					Transform fx = mTransform.Find("blindFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 혼란 --
				if(sType == "confuse") {
					Transform fx = mTransform.Find("confuseFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 매혹 --
				if(sType == "charm") {
					// The saved layer and the default tint are restored before the effect child is
					// looked up.
					gameObject.layer = mOriginalLayer;
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
					setColor(mColor);
					Transform fx = mTransform.Find("charmFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 마인드 컨트롤 --
				if(sType == "mindControl") {
					// Both flags are recomputed from ownerID and isPlayer, not restored from saved
					// values.
					gameObject.layer = mOriginalLayer;
					if(ownerID == PlayerData.UID) isMine = true; else isMine = false;//-- 조종자가 누구냐에 따라서 isMine 결정 --
					if(isPlayer) isControlled = true; else isControlled = false;//-- 플레이어면 isControlled을 true로 조정. --
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
					setColor(mColor);
					Transform fx = mTransform.Find("mindControlFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 모방 --
				if(sType == "mimic") {
					isTransform = false;
					// If the original form or its CharacterControl is gone, hp is not carried
					// over, but the mimic is still removed and the player rebuilt below.
					CharacterControl temp = mTransformer ? (CharacterControl)mTransformer.GetComponent(typeof(CharacterControl)) : null;
					// hp carries over in proportion. A mimic at 50 of 200 with an original of max
					// 400 leaves the original at 100.
					if(temp) temp.hp = temp.mhp * hp / mhp;
					// The two extra mimic copies held by Bat_allMimic are destroyed along with
					// this object.
					Bat_allMimic bat = (Bat_allMimic)GetComponent(typeof(Bat_allMimic));
					if(bat) {
						if(bat.mMimic1) Destroy(bat.mMimic1);
						if(bat.mMimic2) Destroy(bat.mMimic2);
					}
					Destroy(gameObject);
					//-- 사망처리 (쿠쿠, 자살했네) --
					Hashtable kill_param = new Hashtable();
					// Key 71 is the current character's CID and key 75 is 1. nPosition ×50 and
					// nDirection ×200 are packed like the mount event.
					kill_param.Add(71 , CharacterData.current.CID);
					kill_param.Add(75 , PhotonClient.cInt16(1));
					kill_param.Add(122 , PhotonClient.cInt16(Mathf.RoundToInt(nPosition.x * 50.0f)));
					kill_param.Add(123 , PhotonClient.cInt16(Mathf.RoundToInt(nPosition.y * 50.0f)));
					kill_param.Add(124 , PhotonClient.cInt16(Mathf.RoundToInt(nPosition.z * 50.0f)));
					kill_param.Add(126 , PhotonClient.cInt16(Mathf.RoundToInt(nDirection.x * 200.0f)));
					kill_param.Add(127 , PhotonClient.cInt16(Mathf.RoundToInt(nDirection.y * 200.0f)));
					kill_param.Add(128 , PhotonClient.cInt16(Mathf.RoundToInt(nDirection.z * 200.0f)));
					Game.createPlayer(kill_param);
					//-- 카메라 리타겟 --
					PlayerCameraControl cam = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
					if(cam) cam.target = Game.mPlayer;
				}
				//-- 모든흡혈귀 --
				if(sType == "allMimic") Destroy(gameObject);
				//-- 수치 --
				if(sType == "shame") deltaCha(10 * s_Lv);
				//-- 박쥐혐오 --
				if(sType == "chiroptophobia") {
					Transform fx = mTransform.Find("chiroptophobiaFx");
					if(!fx) return;
					Destroy(fx.gameObject);
				}
				//-- 암흑남기 --
				if(sType == "darkStalker") {
					Transform stalker = mTransform.Find("darkStalkerFx");
					if(!stalker) return;
					Destroy(stalker.gameObject);
				}
				//-- 암흑하인 --
				if(sType == "blackServant") {
					// Ending blackServant kills the character. It sets hp to 0, enters the dead
					// state stamped with Time.time, clears the command and movement, and plays ko
					// once from the start. It also restores the layer, sets isControlled and
					// resets the tint.
					hp = 0;
					actionState = "dead";
					actionTime = Time.time;
					myCommand = "none";
					vMovement = Vector3.zero;
					moveSpeed = 0.0f;
					animation.Rewind();
					animation.Play("ko");
					animation.wrapMode = WrapMode.Once;
					gameObject.layer = mOriginalLayer;
					isControlled = true;
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
					setColor(mColor);
					Transform servant = mTransform.Find("blackServantFx");
					if(servant) Destroy(servant.gameObject);
					// Only the local player's main camera receives OnBlackServantGui with false.
					if(gameObject != Game.mPlayer) return;
					Camera.main.SendMessage("OnBlackServantGui", false);
				}
				//-- 인어보호 --
				if(sType == "seaAegis") {}
				//-- 바람학 반감 --
				if(sType == "zephyrLore") deltaRunSpeed(-0.08f * s_Value);
				//--원소구속 --
				if(sType == "elementalBound") {
					Transform bound = mTransform.Find("elementalBoundFx");
					if(!bound) return;
					Destroy(bound.gameObject);
				}
				//--성운변화 --
				if(sType == "astralShift") deltaTal(-s_Value);
				//-- 피바다 --
				if(sType == "bloodCarnage") {}
				//-- 르갈구슬 --
				if(sType == "flameOfReggu") {
					// Reverses the level-50 stat row of this character's type that the status added.
					// This assumes the row has at least eight entries, in the order attack through luck.
					int[] a_Values = CharacterData.getTypeLevelStat(Type, 50);
					deltaAtk(-a_Values[0]);//--- 공격력 --
					deltaDef(-a_Values[1]);//--- 방어력 --
					deltaAgi(-a_Values[2]);//--- 민첩 --
					deltaVit(-a_Values[3]);//--- 체력 --
					deltaMag(-a_Values[4]);//--- 마력 --
					deltaCha(-a_Values[5]);//--- 매력 --
					deltaTal(-a_Values[6]);//--- 학식 --
					deltaLck(-a_Values[7]);//--- 운 --
				}
				//-- 급병 --
				if(sType == "plague") {
					Transform plague = mTransform.Find("plagueFx");
					if(!plague) return;
					Destroy(plague.gameObject);
				}
				//-- 우울의의식 --
				if(sType == "darkRitual") {
					// The scale shrinks by 0.1 per axis and each of the eight stats drops by 66,
					// with no dependence on level.
					transform.localScale  =  transform.localScale - 0.1f * Vector3.one;
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 색상 원복 --
					setColor(mColor);
					deltaAtk(-66);//--- 원복 ---
					deltaDef(-66);//--- 원복 ---
					deltaAgi(-66);//--- 원복 ---
					deltaVit(-66);//--- 원복 ---
					deltaMag(-66);//--- 원복 ---
					deltaCha(-66);//--- 원복 ---
					deltaTal(-66);//--- 원복 ---
					deltaLck(-66);//--- 원복 ---
				}
				//-- 넥에메시스유충 --
				if(sType == "nemesisLarva") {
					// Renderers on FX/Petrify are swapped back to Diffuse here, as in petrify.
					if(actionState == "nemesisLarva") actionState = "standby";
					gameObject.layer = mOriginalLayer;
					foreach(Renderer renderer in gameObject.GetComponentsInChildren(typeof(Renderer))) {
						if(renderer.material.shader == Shader.Find("FX/Petrify")) {
							Material new_mat = new Material(Shader.Find("Diffuse"));
							if(new_mat) {
								new_mat.color = new Color(0.86f, 0.86f, 0.86f, 1.00f);
								new_mat.mainTexture = renderer.material.mainTexture;
								renderer.material = new_mat;
							}
						}
						else {
							renderer.enabled = true;
						}
					}
					Transform field = mTransform.Find("nemesisLarvaFx");
					if(!field) return;
					Destroy(field.gameObject);
				}
				//-- 연정의굴레 --
				if(sType == "loveBind") {
					Transform bind = mTransform.Find("loveBindFx");
					if(!bind) return;
					Destroy(bind.gameObject);
				}
				//-- 코마 --
				if(sType == "coma") {
					// Hp between zero and s_Value is raised to s_Value: 30 with value 100 becomes
					// 100. At 0 it stays dead.
					if(hp > 0 && hp < s_Value) hp = s_Value;
					Transform coma = mTransform.Find("comaFx");
					if(!coma) return;
					Destroy(coma.gameObject);
				}
				//-- 젖은 --
				if(sType == "wet") {
					// moveMod rises by 0.3 and the tint is reset only if it is still exactly the
					// wet blue.
					moveMod  +=  0.3f;
					if(mColor != new Color(0.39f, 0.68f, 1.00f, 1.00f)) return;
					mColor = new Color(0.86f, 0.86f, 0.86f, 1.00f);//-- 재생 중 상태원복 --
					setColor(mColor);
				}
				//-- 카오스나이트 --
				if(sType == "inferno") {
					// At level 2 hitMod drops by 0.2.
					hitMod  -=  0.1f * s_Lv;
					Transform inferno = mTransform.Find("infernoFx");
					if(!inferno) return;
					Destroy(inferno.gameObject);
				}
				//-- 바람의정령 --
				if(sType == "spiritOfWind") {
					// At level 2 run speed drops by 2 and luck by 60. A missing effect child is
					// simply skipped.
					deltaRunSpeed(-s_Lv);
					deltaLck(-30 * s_Lv);
					Transform spirit_fx = mTransform.Find("spiritOfWindFx");
					if(spirit_fx) Destroy(spirit_fx.gameObject);
				}
			}//---- if(sType != "noDamage") ----
		}//-- if(remove_b == true) 
	}//-- removeStatus --
}
