/*
 * Keeps a character's stats, equipment, skills and visual effects in step between the local client
 * and the network. Sending methods pack values into Hashtables with byte keys and pass them to
 * PhotonClient.SendEvent, and the on-prefixed handlers unpack incoming tables to change fields or
 * start effects. Positions travel as integers at 50 per world unit and directions at 1000 per
 * unit, and receivers multiply back by 0.02 and 0.001. Each movement sample that is applied first
 * moves nPosition, nSpeed and nTime into oPosition, oSpeed and oTime, so the o-fields hold the
 * sample before the current one. isMine decides the side: most senders run only for the owner, and
 * most movement handlers ignore data for a character this client owns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

public partial class CharacterControl: MonoBehaviour
{
	// The model whose animation the casts play: the character's own object.
	GameObject model { get { return gameObject; } }

	/// <summary>
	/// Returns stat nNum without temporary modifiers: 1–4 are current hp, sp, mp and ko, 5–8 their
	/// maximums, and 9–16 the eight attributes from atk to lck. For the local, untransformed
	/// player, 9–16 are rebuilt from CharacterData instead of read from fields. Any other nNum
	/// returns 0.
	/// </summary>
	public virtual int getBaseStat(int nNum)
	{
		var result = 0;
		
		// Only the character this client plays as, and only while not transformed, takes the
		// rebuilt branch. Every other character returns its raw fields.
		if (isPlayer && ownerID == PlayerData.UID && !isTransform)
		{
			var statNum = nNum;
			if (statNum == 1)
			{
				result = hp;
			}
			else if (statNum == 2)
			{
				result = sp;
			}
			else if (statNum == 3)
			{
				result = mp;
			}
			else if (statNum == 4)
			{
				result = ko;
			}
			else if (statNum == 5)
			{
				result = mhp;
			}
			else if (statNum == 6)
			{
				result = msp;
			}
			else if (statNum == 7)
			{
				result = mmp;
			}
			else if (statNum == 8)
			{
				result = mko;
			}
			else if (statNum == 9 || statNum == 10 || statNum == 11 || statNum == 12 || statNum == 13 || statNum == 14 || statNum == 15 || statNum == 16)
			{
				// Attribute = base stat + bonus + the level table entry for the current type and
				// level. All three are indexed by nNum - 9, so nNum 9 reads index 0 and nNum 16
				// reads index 7.
				var mDataClass = CharacterData.current;
				int[] list = CharacterData.getTypeLevelStat(mDataClass.Type, mDataClass.lv);
				result = mDataClass.getBStat(nNum - 9) + mDataClass.getBonus(nNum - 9) + list[nNum - 9];
				// Each of skills 141–144 adds 2 to every attribute, so all four together add 8.
				if (hasSkill(141))
				{
					result += 2;
				}
				if (hasSkill(142))
				{
					result += 2;
				}
				if (hasSkill(143))
				{
					result += 2;
				}
				if (hasSkill(144))
				{
					result += 2;
					// Skill 441 adds its 10 only when 144 is also held, because the check is
					// nested inside the 144 block.
					if (hasSkill(441))
					{
						result += 10;
					}
				}
				// Type-specific bonuses stack on top of the general ones. For example, a Whale
				// with skills 131–134, 141–144 and 441 gets 60 + 8 + 10 = 78 extra on nNum 12.
				if (Type == "Whale" && nNum == 12)
				{
					if (hasSkill(131))
					{
						result += 15;
					}
					if (hasSkill(132))
					{
						result += 15;
					}
					if (hasSkill(133))
					{
						result += 15;
					}
					if (hasSkill(134))
					{
						result += 15;
					}
				}
				if (Type == "Cat" && nNum == 11)
				{
					if (hasSkill(131))
					{
						result += 5;
					}
					if (hasSkill(132))
					{
						result += 5;
					}
					if (hasSkill(133))
					{
						result += 5;
					}
					if (hasSkill(134))
					{
						result += 5;
					}
				}
				if (Type == "Penguin" && nNum == 13)
				{
					if (hasSkill(121))
					{
						result += 10;
					}
					if (hasSkill(122))
					{
						result += 10;
					}
					if (hasSkill(123))
					{
						result += 10;
					}
					if (hasSkill(124))
					{
						result += 10;
					}
				}
				if (Type == "Penguin" && nNum == 15)
				{
					if (hasSkill(261))
					{
						result += 10;
					}
					if (hasSkill(262))
					{
						result += 10;
					}
					if (hasSkill(263))
					{
						result += 10;
					}
					if (hasSkill(264))
					{
						result += 10;
					}
				}
			}
		}
		else
		{
			// For remote or transformed characters the stored fields are returned unchanged. Their
			// values come from network updates or from the character's own setup.
			var statType = nNum;
			if(statType == 1)
			{
				result = hp;
			}
			else if(statType == 2)
			{
				result = sp;
			}
			else if(statType == 3)
			{
				result = mp;
			}
			else if(statType == 4)
			{
				result = ko;
			}
			else if(statType == 5)
			{
				result = mhp;
			}
			else if(statType == 6)
			{
				result = msp;
			}
			else if(statType == 7)
			{
				result = mmp;
			}
			else if(statType == 8)
			{
				result = mko;
			}
			else if(statType == 9)
			{
				result = atk;
			}
			else if(statType == 10)
			{
				result = def;
			}
			else if(statType == 11)
			{
				result = agi;
			}
			else if(statType == 12)
			{
				result = vit;
			}
			else if(statType == 13)
			{
				result = mag;
			}
			else if(statType == 14)
			{
				result = cha;
			}
			else if(statType == 15)
			{
				result = tal;
			}
			else if(statType == 16)
			{
				result = lck;
			}
		}
		
		return result;
	}

	/// <summary>
	/// The part of a stat that comes from temporary modifiers, found as getStat minus getBaseStat.
	/// It is 0 for transformed characters and for anyone other than the local player, since those
	/// have no separate base.
	/// </summary>
	public virtual int getAddStat(int i)
	{
		return isTransform ? 0 : (isPlayer && ownerID == PlayerData.UID) ? getStat(i) - getBaseStat(i) : 0;
	}

	/// <summary>
	/// Raises one attribute by 1. Key 115 holds a 0-based index from 0 (atk) to 7 (lck), which is
	/// one less than the 1-based 9–16 numbering of getBaseStat. A missing key or any other value
	/// changes nothing.
	/// </summary>
	public virtual void onUpgradeStat(System.Collections.Hashtable evData)
	{
		var StatType = evData[(byte)115];
		Debug.Log(Name + "upgrade stat!");
		var statIndex = StatType;
		// The table value arrives boxed, so each case compares it through RuntimeServices rather
		// than with a C# int comparison.
		if (RuntimeServices.EqualityOperator(statIndex, 0))
		{
			atk++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 1))
		{
			def++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 2))
		{
			agi++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 3))
		{
			vit++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 4))
		{
			mag++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 5))
		{
			cha++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 6))
		{
			tal++;
		}
		else if (RuntimeServices.EqualityOperator(statIndex, 7))
		{
			lck++;
		}
	}

	/// <summary>
	/// Adds the skill in key 118 and, for Wolf skills 231–234 or 241–244, grants a share of the
	/// equipped weapon's or armor's attributes.
	/// </summary>
	public virtual void onUpgradeSkill(System.Collections.Hashtable evData)
	{
		var skillCode = RuntimeServices.UnboxInt32(evData[(byte)118]);
		// Code 0 means no skill is added, but the Wolf checks below still run with it.
		if (skillCode != 0)
		{
			addSkill(skillCode);
		}
		// Each of the eight attributes gains 15% of the matching weapon attribute, rounded down.
		// For example, att[0] = 37 gives FloorToInt(5.55) = 5 atk. Because this runs once per
		// learned skill, four skills from 231–234 stack four times. The bonus is added to the
		// fields and nothing here removes it when the weapon changes.
		if (Type == "Wolf" && (231 <= skillCode && skillCode <= 234) && weapon != "none")
		{
			var weaponItem = ItemData.getItemData(weapon);
			atk += Mathf.FloorToInt(0.15f * weaponItem.att[0]);
			def += Mathf.FloorToInt(0.15f * weaponItem.att[1]);
			agi += Mathf.FloorToInt(0.15f * weaponItem.att[2]);
			vit += Mathf.FloorToInt(0.15f * weaponItem.att[3]);
			mag += Mathf.FloorToInt(0.15f * weaponItem.att[4]);
			cha += Mathf.FloorToInt(0.15f * weaponItem.att[5]);
			tal += Mathf.FloorToInt(0.15f * weaponItem.att[6]);
			lck += Mathf.FloorToInt(0.15f * weaponItem.att[7]);
		}
		// Same 15% rule for skills 241–244, using the armor instead of the weapon.
		if (Type == "Wolf" && (241 <= skillCode && skillCode <= 244) && armor != "none")
		{
			var armorItem = ItemData.getItemData(armor);
			atk += Mathf.FloorToInt(0.15f * armorItem.att[0]);
			def += Mathf.FloorToInt(0.15f * armorItem.att[1]);
			agi += Mathf.FloorToInt(0.15f * armorItem.att[2]);
			vit += Mathf.FloorToInt(0.15f * armorItem.att[3]);
			mag += Mathf.FloorToInt(0.15f * armorItem.att[4]);
			cha += Mathf.FloorToInt(0.15f * armorItem.att[5]);
			tal += Mathf.FloorToInt(0.15f * armorItem.att[6]);
			lck += Mathf.FloorToInt(0.15f * armorItem.att[7]);
		}
	}

	/// <summary>
	/// "none" is the empty-slot marker that the Wolf checks in onUpgradeSkill and the default in
	/// getEquipment rely on.
	/// </summary>
	public virtual void resetEquipment()
	{
		weapon = "none";
		armor = "none";
		accessory = "none";
		boot = "none";
		trinket = "none";
		pet = "none";
	}

	/// <summary>
	/// Slot order is weapon 0, armor 1, accessory 2, boot 3, trinket 4, pet 5. Any other number
	/// returns "none".
	/// </summary>
	public virtual string getEquipment(int nNum)
	{
		var result = "none";
		var slot = nNum;
		if (slot == 0)
		{
			result = weapon;
		}
		else if (slot == 1)
		{
			result = armor;
		}
		else if (slot == 2)
		{
			result = accessory;
		}
		else if (slot == 3)
		{
			result = boot;
		}
		else if (slot == 4)
		{
			result = trinket;
		}
		else if (slot == 5)
		{
			result = pet;
		}
		return result;
	}

	/// <summary>
	/// Parses a list string into the six slots, then asks the object to refresh its equipment
	/// through the EquipMChar message. A null string or "0" leaves every slot and the visuals
	/// untouched.
	/// </summary>
	public virtual void setEquipment(string s)
	{
		if ((s != null) && s != "0")
		{
			// Each item is routed by its heading letter: w, a, c, b, t or p. Items with any other
			// heading are skipped, and when two items share a heading the later one wins. Slots
			// with no item in the list keep their previous value.
			var slist = Stringf.getArray(s);
			foreach (string item in slist)
			{
				var heading = Stringf.getHeading(item);
				if (heading == "w")
				{
					weapon = item;
				}
				else if (heading == "a")
				{
					armor = item;
				}
				else if (heading == "c")
				{
					accessory = item;
				}
				else if (heading == "b")
				{
					boot = item;
				}
				else if (heading == "t")
				{
					trinket = item;
				}
				else if (heading == "p")
				{
					pet = item;
				}
			}
			// Sent once after the whole list is applied, so the refresh sees all slots at the same
			// time. Unity's default SendMessage option requires some component to receive it.
			gameObject.SendMessage("EquipMChar");
		}
	}

	/// <summary>
	/// Broadcasts a single equipment string under key 116 as event 81. The receiving side handles
	/// it in onNetworkEquip.
	/// </summary>
	public virtual void networkEquip(string s)
	{
		var ht = new Hashtable();
		ht.Add((byte)116, s);
		PhotonClient.SendEvent(ActorNr, 81, ht, true, true);
	}

	/// <summary>
	/// Dispatches one equipment string to the matching Equip message by its heading letter. Unlike
	/// setEquipment, it does not write the slot fields here, and an unknown heading does nothing.
	/// </summary>
	public virtual void onNetworkEquip(System.Collections.Hashtable evData)
	{
		var equipString = (string)RuntimeServices.Coerce(evData[(byte)116], typeof(string));
		var heading = Stringf.getHeading(equipString);
		if (heading == "w")
		{
			gameObject.SendMessage("EquipWeapon", equipString);
		}
		else if (heading == "a")
		{
			gameObject.SendMessage("EquipArmor", equipString);
		}
		else if (heading == "c")
		{
			gameObject.SendMessage("EquipAccessory", equipString);
		}
		else if (heading == "b")
		{
			gameObject.SendMessage("EquipBoot", equipString);
		}
		else if (heading == "t")
		{
			gameObject.SendMessage("EquipTrinket", equipString);
		}
		else if (heading == "p")
		{
			gameObject.SendMessage("EquipPet", equipString);
		}
	}

	/// <summary>
	/// Replaces the whole skill list. A null or empty array leaves an empty list, so any skill
	/// checks against that list then find nothing.
	/// </summary>
	public virtual void readSkill(int[] s)
	{
		mSkillList = new UnityScript.Lang.Array();
		if (s != null && s.Length > 0)
		{
			foreach (int value in s)
			{
				mSkillList.Add(value);
			}
		}
	}

	/// <summary>
	/// Spawns an effect prefab and, if it has an EffectControl, binds it to this character before
	/// returning it. Effects without that component are returned unbound.
	/// </summary>
	public virtual GameObject createEffect(GameObject nEffect, Vector3 nPosition, Quaternion nRotation)
	{
		var effect = (GameObject)UnityEngine.Object.Instantiate(nEffect, nPosition, nRotation);
		var component = (EffectControl)effect.GetComponent(typeof(EffectControl));
		if ((bool)component)
		{
			component.InitEffectControl(gameObject);
		}
		return effect;
	}

	/// <summary>
	/// Turns an effect name into its numeric code and broadcasts it as event 88 under key 120. Only
	/// the owner sends, except that "frostBucket" is sent from any instance of the character.
	/// </summary>
	public virtual void RPC_createEffect(string nEffect)
	{
		if (isMine || nEffect == "frostBucket")
		{
			var code = 0;
			var effectName = nEffect;
			// Codes 1–6 and 108–111, which createSpecialEffect also handles, have no name here, so
			// they never start from this method.
			if (effectName == "potion1")
			{
				code = 11;
			}
			else if (effectName == "potion2")
			{
				code = 12;
			}
			else if (effectName == "potion3")
			{
				code = 13;
			}
			else if (effectName == "salve1")
			{
				code = 14;
			}
			else if (effectName == "salve2")
			{
				code = 15;
			}
			else if (effectName == "salve3")
			{
				code = 16;
			}
			else if (effectName == "tonic1")
			{
				code = 17;
			}
			else if (effectName == "tonic2")
			{
				code = 18;
			}
			else if (effectName == "tonic3")
			{
				code = 19;
			}
			else if (effectName == "elixir1")
			{
				code = 21;
			}
			else if (effectName == "elixir2")
			{
				code = 22;
			}
			else if (effectName == "elixir3")
			{
				code = 23;
			}
			else if (effectName == "food")
			{
				code = 24;
			}
			else if (effectName == "desert")
			{
				code = 25;
			}
			else if (effectName == "drink")
			{
				code = 26;
			}
			else if (effectName == "heal1")
			{
				code = 31;
			}
			else if (effectName == "raffle1")
			{
				code = 51;
			}
			else if (effectName == "raffle2")
			{
				code = 52;
			}
			else if (effectName == "raffle3")
			{
				code = 53;
			}
			else if (effectName == "raffle4")
			{
				code = 54;
			}
			else if (effectName == "gold")
			{
				code = 55;
			}
			else if (effectName == "jil")
			{
				code = 56;
			}
			else if (effectName == "exp")
			{
				code = 57;
			}
			else if (effectName == "rp")
			{
				code = 58;
			}
			else if (effectName == "bubbleBurst")
			{
				code = 104;
			}
			else if (effectName == "autoLife")
			{
				code = 107;
			}
			else if (effectName == "doom")
			{
				code = 112;
			}
			else if (effectName == "inferno")
			{
				code = 113;
			}
			else if (effectName == "krathong1")
			{
				code = 1101;
			}
			else if (effectName == "krathong2")
			{
				code = 1102;
			}
			else if (effectName == "krathong3")
			{
				code = 1103;
			}
			else if (effectName == "krathongCoin")
			{
				code = 1104;
			}
			else if (effectName == "partyPopper")
			{
				code = 1111;
			}
			else if (effectName == "iceBucket")
			{
				code = 1112;
			}
			else if (effectName == "frostBucket")
			{
				code = 1113;
			}
			else if (effectName == "lightSeal")
			{
				code = 1591;
			}
			else if (effectName == "fireSeal")
			{
				code = 1592;
			}
			else if (effectName == "waterSeal")
			{
				code = 1593;
			}
			else if (effectName == "windSeal")
			{
				code = 1594;
			}
			else if (effectName == "earthSeal")
			{
				code = 1595;
			}
			else if (effectName == "shadowSeal")
			{
				code = 1596;
			}
			else
			{
				// An unknown name is logged and leaves code at 0, and the check just below then
				// stops without sending.
				Debug.Log("Cannot find special effect name : " + nEffect);
			}
			
			if (code == 0)
			{
				return;
			}
			var ht = new Hashtable();
			ht.Add((byte)120, PhotonClient.cInt16(code));
			// The code is packed before this check, but nothing is sent while the Photon client is
			// not initialized.
			if (!PhotonClient.IsInitialized())
			{
				return;
			}
			PhotonClient.SendEvent(ActorNr, 88, ht, false, true);
		}
	}

	/// <summary>
	/// Plays the raffle sound immediately for codes 51–54, then runs the effect itself as a
	/// coroutine. This is needed because most effects wait for an animation first.
	/// </summary>
	public virtual void onCreateSpecialEffect(int nEffectCode)
	{
		if (nEffectCode >= 51 && nEffectCode <= 54)
		{
			var effectSound = (AudioClip)UnityEngine.Resources.Load("Sound/FX/raffle", typeof(AudioClip));
			if ((object)effectSound != null)
			{
				AudioSource.PlayClipAtPoint(effectSound, transform.position);
			}
		}
		Debug.Log("onCreateSpecialEffect code :" + nEffectCode);
		StartCoroutine(createSpecialEffect(nEffectCode));
	}

	/// <summary>
	/// Plays the effect for nEffectCode. Most cases first wait for a character animation to finish,
	/// then spawn a prefab at the character's position and rotation through createEffect. Codes
	/// 108–111 also apply a temporary buff at the end that lasts 8 seconds. Unknown codes are only
	/// logged.
	/// </summary>
	public virtual IEnumerator createSpecialEffect(int nEffectCode)
	{
		UnityEngine.Object nPrefab = null;
		UnityEngine.Object nEffect = null;
		var effectCode = nEffectCode;
		// Codes 1–6 and the drink codes below share the DrinkEffect prefab. The code is written
		// into rainbowShield.mColorCode, so the same prefab shows a different color per code.
		if (effectCode == 1 || effectCode == 2 || effectCode == 3 || effectCode == 4 || effectCode == 5 || effectCode == 6)
		{
			yield return StartCoroutine(PlayAnimation("happy"));
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/DrinkEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
			rainbowShield nRainbowShield = (rainbowShield)((GameObject)nEffect).GetComponentInChildren(typeof(rainbowShield));
			// The prefab is expected to have a rainbowShield in its children. Without one, this
			// cast result is null and the assignment throws.
			nRainbowShield.mColorCode = nEffectCode;
		}
		else if (effectCode == 11 || effectCode == 12 || effectCode == 13 || effectCode == 14 || effectCode == 15 || effectCode == 16 || effectCode == 17 || effectCode == 18 || effectCode == 19 || effectCode == 21 || effectCode == 22 || effectCode == 23 || effectCode == 24 || effectCode == 25 || effectCode == 26 || effectCode == 108 || effectCode == 109 || effectCode == 110 || effectCode == 111)
		{
			yield return StartCoroutine(PlayAnimation("magicUp"));
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/DrinkEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
			rainbowShield nRainbowShield = (rainbowShield)((GameObject)nEffect).GetComponentInChildren(typeof(rainbowShield));
			nRainbowShield.mColorCode = nEffectCode;
		}
		else if (effectCode == 31)
		{
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/HealEffect2");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if (effectCode == 104)
		{
			yield return StartCoroutine(PlayAnimation("happy"));
			nPrefab = UnityEngine.Resources.Load("Story/Particles/BubbleBurstEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if (effectCode == 112)
		{
			yield return StartCoroutine(PlayAnimation("despair"));
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/DoomEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if (effectCode == 113)
		{
			yield return StartCoroutine(PlayAnimation("happy"));
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/HeatEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if (effectCode == 107)
		{
			// The auto-life bubble shares reservedObjectG with doChatBubble. Either one destroys
			// the other's bubble, so only one bubble shows at a time.
			if ((bool)reservedObjectG)
			{
				UnityEngine.Object.Destroy(reservedObjectG);
			}
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/ChatBubble/chatBubble_autoLife");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			// The bubble spawns at the origin; chatBubble follows mTarget using mOffset.
			reservedObjectG = (GameObject)UnityEngine.Object.Instantiate(nPrefab, Vector3.zero, Quaternion.identity);
			if ((bool)reservedObjectG)
			{
				var nComponent = (chatBubble)reservedObjectG.GetComponent(typeof(chatBubble));
				if ((bool)nComponent)
				{
					nComponent.mTarget = gameObject;
					nComponent.mOffset = chatBubbleOffset;
					yield return StartCoroutine(addTimeOut("autoLifeVisable", 3f));
					// After 3 seconds this destroys whatever reservedObjectG holds at that moment,
					// which may be a chat bubble created during the wait.
					Destroy(reservedObjectG);
				}
			}
			else
			{
				Debug.LogError("Cannot find ChatBubble");
			}
		}
		else if(effectCode == 51)
		{
			// isCritical stays true only while the raffle animation plays and is cleared when it
			// ends.
			isCritical = true;
			yield return StartCoroutine(PlayAnimation("searchU"));
			isCritical = false;
		}
		else if(effectCode == 52)
		{
			isCritical = true;
			yield return StartCoroutine(PlayAnimation("shutup"));
			isCritical = false;
		}
		else if(effectCode == 53)
		{
			isCritical = true;
			yield return StartCoroutine(PlayAnimation("magicCast"));
			isCritical = false;
		}
		else if(effectCode == 54)
		{
			isCritical = true;
			yield return StartCoroutine(PlayAnimation("specialI"));
			isCritical = false;
		}
		else if(effectCode == 1101)
		{
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/krathong_flower");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1102)
		{
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/krathong_leaf");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1103)
		{
			// Unlike codes 51–54, this sets isCritical and leaves it set when the method returns.
			isCritical = true;
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/krathong_candle");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1104)
		{
			isCritical = true;
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/krathong_coin");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1111)
		{
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/partyPopperEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1112)
		{
			nPrefab = UnityEngine.Resources.Load("Story/Particles/FrozenEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1113)
		{
			nPrefab = UnityEngine.Resources.Load("GameAssets/Effects/frostBucketEffect");
			if (!(nPrefab is GameObject))
				nPrefab = (UnityEngine.Object)RuntimeServices.Coerce(nPrefab, typeof(GameObject));
			nEffect = createEffect((GameObject)nPrefab, transform.position, transform.rotation);
		}
		else if(effectCode == 1591)
		{//lightSeal
			// The seal effects load their prefabs into shared fields before launching. The Launch
			// helpers called after each delay then use these loaded assets.
			meleeFX = Resources.Load("Particles/MeleeSwordAttackFX_Instance") as GameObject;
			meleelightFX = Resources.Load("Effects/Prefabs/MeleeLight_Skill1") as GameObject;
			animatedSlash.image.texture = Resources.Load("Textures/Sword_slash") as Texture;
			magicColor = Color.yellow;
			yield return new WaitForSeconds(1.3f);
			animatedSlash.Create3DSlash();
		}
		else if(effectCode == 1592)
		{//fireSeal
			mjAtkFX = Resources.Load("Particles/MjAtkFX_brivatix_instance") as GameObject;
			mjSpark = Resources.Load("Particles/MjSparkFX_brivatix_instance") as GameObject;
			mjLightning = Resources.Load("Particles/MjLightningFX_brivatix_instance") as GameObject;
			mjFire = Resources.Load("Particles/MjFireFX_brivatix_instance") as GameObject;
			mjCloud = Resources.Load("Particles/MjCloudFX_brivatix_instance") as GameObject;
			LaunchMjBarrier();
			yield return new WaitForSeconds(1.6f);
			LaunchMjLightning();
			LaunchMjSpark();
			LaunchMjOrb();
		}
		else if(effectCode == 1593)
		{//waterSeal
			mjAtkFX = Resources.Load("Particles/MjAtkFX_brivatix_instance") as GameObject;
			mjSpark = Resources.Load("Particles/MjSparkFX_brivatix_instance") as GameObject;
			mjLightning = Resources.Load("Particles/MjLightningFX_brivatix_instance") as GameObject;
			mjWater = Resources.Load("Particles/MjWaterFX_brivatix_instance") as GameObject;
			mjCloud = Resources.Load("Particles/MjCloudFX_brivatix_instance") as GameObject;
			LaunchMjBarrier();
			yield return new WaitForSeconds(1.6f);
			LaunchMjRainNimbus();
			LaunchMjSpark();
			LaunchMjOrb();
		}
		else if(effectCode == 1594)
		{//windSeal
			mjPropeller = Resources.Load("Particles/MjPropellerFX_brivatix_instance") as GameObject;
			playSoundFX("APE_catfu_Laugh");
			// The cast animation is started only if it is not already running, so a seal triggered
			// during a cast does not restart it.
			bool notCasting = !model.animation.IsPlaying("magicCast");
			if (notCasting)
			{
				yield return StartCoroutine(PlayAnimation("magicCast"));
			}
			LaunchPropeller();
			yield return new WaitForSeconds(1.6f);
			LaunchMjStorm();
			LaunchPropeller();
		}
		else if(effectCode == 1595)
		{//earthSeal
			mjColor = Color.yellow;
			LaunchMiniTornado();
			yield return new WaitForSeconds(1.4f);
			LaunchMjFairyHeal();
		}
		else if(effectCode == 1596)
		{//shadowSeal
			bool notCasting = !model.animation.IsPlaying("magicCast");
			if (notCasting)
			{
				yield return StartCoroutine(PlayAnimation("magicCast"));
			}
			yield return new WaitForSeconds(1f);
			mjColor = Color.red;
			mjNeedAOEhit = false;
			LaunchMowMowSkill();
		}
		else
		{
			Debug.Log("unhandled effect code!");
		}
		// The buff phase runs only when a prefab branch assigned nEffect. Codes 108–111 reach it
		// through the drink branch above.
		if ((bool)nEffect)
		{
			switch (nEffectCode)
			{
			case 108:
				// +5 on stat 14 for 8 seconds. The effect object is then destroyed and
				// RemoveStatModify undoes the change.
				ModifyStat(14, 5);
				if ((bool)nPrefab)
				{
					yield return StartCoroutine(addTimeOut("buffPointEffect", 8f));
					Destroy(nEffect);
					RemoveStatModify();
				}
				break;
			case 109:
				// Grants 30 mage attacks. After 8 seconds RemoveMageHit ends them, whether or not
				// they were used.
				countMageAttacks = 30;
				if ((bool)nPrefab)
				{
					yield return StartCoroutine(addTimeOut("buffPointEffect", 8f));
					Destroy(nEffect);
					RemoveMageHit();
				}
				break;
			case 110:
				ModifyStat(15, 5);
				if ((bool)nPrefab)
				{
					yield return StartCoroutine(addTimeOut("buffPointEffect", 8f));
					Destroy(nEffect);
					RemoveStatModify();
				}
				break;
			case 111:
				ModifyStat(16, 5);
				if ((bool)nPrefab)
				{
					yield return StartCoroutine(addTimeOut("buffPointEffect", 8f));
					Destroy(nEffect);
					RemoveStatModify();
				}
				break;
			}
		}
	}

	/// <summary>
	/// The owner shows an emoticon locally and broadcasts it as event 74. The broadcast carries the
	/// emotion code, the last synced position and the facing direction, each as Int16, with key 129
	/// always 0. An Int16 holds ±32767, which at ×50 spans about ±655 world units.
	/// </summary>
	public virtual void RPC_emoticon(string eType)
	{
		if (isMine)
		{
			addTimeOut("emoticon", 0.3f);
			var nData = new Hashtable();
			// Uses nPosition, the last position sample, rather than the live transform position.
			var posX = Mathf.RoundToInt(nPosition.x * 50);
			var posY = Mathf.RoundToInt(nPosition.y * 50);
			var posZ = Mathf.RoundToInt(nPosition.z * 50);
			var dirX = Mathf.RoundToInt(mTransform.forward.x * 1000);
			var dirY = Mathf.RoundToInt(mTransform.forward.y * 1000);
			var dirZ = Mathf.RoundToInt(mTransform.forward.z * 1000);
			nData.Add((byte)120, PhotonClient.cInt16(SkillData.getEmotionCode(eType)));
			nData.Add((byte)122, PhotonClient.cInt16(posX));
			nData.Add((byte)123, PhotonClient.cInt16(posY));
			nData.Add((byte)124, PhotonClient.cInt16(posZ));
			nData.Add((byte)126, PhotonClient.cInt16(dirX));
			nData.Add((byte)127, PhotonClient.cInt16(dirY));
			nData.Add((byte)128, PhotonClient.cInt16(dirZ));
			nData.Add((byte)129, PhotonClient.cInt16(0));
			if (PhotonClient.IsInitialized())
			{
				PhotonClient.SendEvent(ActorNr, 74, nData, false, true);
			}
			// Runs locally whether or not the event was sent, so the sender sees its own emoticon
			// even offline.
			doEmoticon(eType);
		}
	}

	/// <summary>
	/// Only non-owners act on an incoming emoticon, because the owner already showed it in
	/// RPC_emoticon.
	/// </summary>
	public virtual void onEmoticon(int ActionCode)
	{
		if (!isMine)
		{
			doEmoticon(SkillData.getEmotionType(ActionCode));
		}
	}

	/// <summary>
	/// Replaces any emoticon still shown with a new emotionDisplay bound to this character.
	/// </summary>
	public virtual void doEmoticon(string eType)
	{
		if ((bool)reservedObjectF)
		{
			UnityEngine.Object.Destroy(reservedObjectF);
		}
		reservedObjectF = (GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("GameAssets/Effects/Emotion/emotionDisplay"), Vector3.zero, Quaternion.identity);
		if ((bool)reservedObjectF)
		{
			var component = (emotionDisplay)reservedObjectF.GetComponent(typeof(emotionDisplay));
			if ((bool)component)
			{
				component.mTarget = gameObject;
				component.mTexture = (Texture)Resources.Load("GameAssets/Effects/Emotion/Assets/Materials/" + Stringf.getString(eType, 4, 99), typeof(Texture));
				var emotion = eType;
				// Three name groups choose a corner: top-right, bottom-right or top-left. Names
				// outside all groups keep the component's default placement.
				if (emotion == "emo_smile" || emotion == "emo_sad" || emotion == "emo_tear" || emotion == "emo_haha" || emotion == "emo_mad" || emotion == "emo_angry")
				{
					component.isTop = true;
					component.isRight = true;
				}
				else if (emotion == "emo_exclaim" || emotion == "emo_blush" || emotion == "emo_pervert" || emotion == "emo_wrath")
				{
					component.isTop = false;
					component.isRight = true;
				}
				else if (emotion == "emo_happy" || emotion == "emo_panic" || emotion == "emo_puke" || emotion == "emo_question" || emotion == "emo_sweat")
				{
					component.isTop = true;
					component.isRight = false;
				}
			}
		}
	}

	/// <summary>
	/// Shows chat text in a bubble above the character, replacing any earlier bubble, including the
	/// auto-life one. Null or empty text does nothing.
	/// </summary>
	public virtual void doChatBubble(string nChat)
	{
		if (!System.String.IsNullOrEmpty(nChat) && nChat.Length != 0)
		{
			if ((bool)reservedObjectG)
			{
				UnityEngine.Object.Destroy(reservedObjectG);
			}
			// Text of up to 20 characters uses the short prefab. For example, 20 characters is
			// short and 21 is long.
			if (nChat.Length <= 20)
			{
				reservedObjectG = (GameObject)UnityEngine.Object.Instantiate((GameObject)UnityEngine.Resources.Load("GameAssets/Effects/ChatBubble/chatBubble_short", typeof(GameObject)), Vector3.zero, Quaternion.identity);
			}
			else
			{
				reservedObjectG = (GameObject)UnityEngine.Object.Instantiate((GameObject)UnityEngine.Resources.Load("GameAssets/Effects/ChatBubble/chatBubble_long", typeof(GameObject)), Vector3.zero, Quaternion.identity);
			}
			if ((bool)reservedObjectG)
			{
				var nComponent = (chatBubble)reservedObjectG.GetComponent(typeof(chatBubble));
				if ((bool)nComponent)
				{
					nComponent.mTarget = gameObject;
					nComponent.mText = nChat;
					nComponent.mOffset = chatBubbleOffset;
				}
			}
			else
			{
				Debug.LogError("Cannot find ChatBubble");
			}
		}
	}

	/// <summary>
	/// Takes a fresh sample of the owner's own movement, shifting the previous sample into the
	/// o-fields. It builds the same scaled table a receiver would get, but applies it locally
	/// through onPositionEvent rather than sending it. ActorNr 0 is skipped.
	/// </summary>
	public virtual void PositionEvent()
	{
		if (isMine && ActorNr != 0)
		{
			oPosition = nPosition;
			oSpeed = nSpeed;
			oTime = nTime;
			nPosition = mTransform.position;
			nSpeed = moveSpeed;
			nTime = Time.time;
			var posX = Mathf.RoundToInt(nPosition.x * 50);
			var posY = Mathf.RoundToInt(nPosition.y * 50);
			var posZ = Mathf.RoundToInt(nPosition.z * 50);
			// Speed is scaled by 1000, so 3.5 units per second becomes 3500, which the receiver
			// turns back into 3.5.
			var speed = Mathf.RoundToInt(nSpeed * 1000);
			var dirX = Mathf.RoundToInt(mTransform.forward.x * 1000);
			var dirZ = Mathf.RoundToInt(mTransform.forward.z * 1000);
			var mData = new Hashtable();
			mData.Add(122, PhotonClient.cInt16(posX));
			mData.Add(123, PhotonClient.cInt16(posY));
			mData.Add(124, PhotonClient.cInt16(posZ));
			mData.Add(125, PhotonClient.cInt16(speed));
			mData.Add(126, PhotonClient.cInt16(dirX));
			mData.Add(128, PhotonClient.cInt16(dirZ));
			onPositionEvent(mData);
		}
	}

	/// <summary>
	/// Applies a received position sample to a character owned elsewhere. The sample is dropped
	/// while the status groundLock is active, or when the game state is 6 or more with game code
	/// 972.
	/// </summary>
	public virtual void onPositionEvent(System.Collections.Hashtable evData)
	{
		if (((int)Game.mGameState >= 6) && Game.mGameCode == 972)
		{
			return;
		}
		if (hasStatus("groundLock"))
		{
			return;
		}
		if (isMine)
		{
			Debug.Log("server disagreed!");
		}
		else
		{
			oPosition = nPosition;
			oSpeed = nSpeed;
			oTime = nTime;
			var posX = RuntimeServices.UnboxSingle(evData[(byte)122]);
			var posY = RuntimeServices.UnboxSingle(evData[(byte)123]);
			var posZ = RuntimeServices.UnboxSingle(evData[(byte)124]);
			var speed = RuntimeServices.UnboxSingle(evData[(byte)125]);
			var dirX = RuntimeServices.UnboxSingle(evData[(byte)126]);
			var dirZ = RuntimeServices.UnboxSingle(evData[(byte)128]);
			// Decoding reverses the sender's scaling. For example, x = 1.234 is sent as
			// RoundToInt(61.7) = 62 and arrives as 1.24, so positions land on a 0.02 grid.
			nPosition = new Vector3(posX * 0.02f, posY * 0.02f, posZ * 0.02f);
			// The vertical component is fixed at 0, so the direction stays flat. Values near unit
			// length come back as about 0.707 from 707.
			nDirection = new Vector3(dirX * 0.001f, 0, dirZ * 0.001f);
			nSpeed = speed * 0.001f;
			nTime = Time.time;
			if (!isPlayer)
			{
				// Non-players turn at once to the received direction, while players' rotation is
				// left to other code.
				mTransform.rotation = Quaternion.LookRotation(nDirection);
			}
		}
	}

	/// <summary>
	/// Called repeatedly by the owner and throttled to one send per 0.1 seconds through nTime.
	/// Owned non-players with ActorNr of 100000 or more send position only while moving faster than
	/// 0.1. The owned player sends position every interval and sends stats only when they change.
	/// </summary>
	public virtual void NetworkUpdate()
	{
		if (isMine && !isPlayer && ActorNr >= 100000)
		{
			if (Time.time > nTime + 0.1f && moveSpeed > 0.1f)
			{
				var pos = mTransform.position;
				var dir = mTransform.forward;
				var hashtable = new Hashtable();
				hashtable[(byte)122] = Mathf.RoundToInt(pos.x * 50);
				hashtable[(byte)123] = Mathf.RoundToInt(pos.y * 50);
				hashtable[(byte)124] = Mathf.RoundToInt(pos.z * 50);
				hashtable[(byte)125] = Mathf.RoundToInt(moveSpeed * 1000);
				hashtable[(byte)126] = Mathf.RoundToInt(dir.x * 1000);
				hashtable[(byte)128] = Mathf.RoundToInt(dir.z * 1000);
				PhotonClient.SendEvent(ActorNr, 71, hashtable, true, false);
				nTime = Time.time;
			}
		}
		else if (isMine && isPlayer && ActorNr != 0)
		{
			// The autosave call runs on every NetworkUpdate call for the owned player, not just
			// when a send is due.
			Game.__AutoSave();
			if (Time.time > nTime + 0.1f)
			{
				var pos = mTransform.position;
				var dir = mTransform.forward;
				var hashtable = new Hashtable();
				hashtable[(byte)122] = Mathf.RoundToInt(pos.x * 50);
				hashtable[(byte)123] = Mathf.RoundToInt(pos.y * 50);
				hashtable[(byte)124] = Mathf.RoundToInt(pos.z * 50);
				hashtable[(byte)125] = Mathf.RoundToInt(moveSpeed * 1000);
				hashtable[(byte)126] = Mathf.RoundToInt(dir.x * 1000);
				hashtable[(byte)128] = Mathf.RoundToInt(dir.z * 1000);
				PhotonClient.SendEvent(ActorNr, 71, hashtable, true, false);
				// A stats update (event 78) goes out only when hp, mhp or the sum of the eight
				// attributes has changed since the last one. A change that keeps the sum equal,
				// such as +1 atk and −1 def, is not sent by itself. Both sends use raw ints, not
				// Int16.
				if (hp != netLastHp || mhp != netLastMhp || atk + def + agi + vit + mag + cha + tal + lck != netLastStatSum)
				{
					hashtable = new Hashtable();
					hashtable[(byte)101] = hp;
					hashtable[(byte)100] = mhp;
					hashtable[(byte)116] = Lv;
					hashtable[(byte)105] = atk;
					hashtable[(byte)106] = def;
					hashtable[(byte)107] = agi;
					hashtable[(byte)108] = vit;
					hashtable[(byte)109] = mag;
					hashtable[(byte)110] = cha;
					hashtable[(byte)111] = tal;
					hashtable[(byte)112] = lck;
					PhotonClient.SendEvent(ActorNr, 78, hashtable, true, false);
					netLastHp = hp;
					netLastMhp = mhp;
					// Stores the values just sent, so the next comparison is against what the
					// network last received.
					netLastStatSum = atk + def + agi + vit + mag + cha + tal + lck;
				}
				nTime = Time.time;
			}
		}
	}

	/// <summary>
	/// A standing-still update: the position and direction are decoded like onPositionEvent, and
	/// nSpeed is forced to 0 so the character stops where it is.
	/// </summary>
	public virtual void onStandby(System.Collections.Hashtable evData)
	{
		if (isMine)
		{
			Debug.Log("server disagreed!");
		}
		else
		{
			var posX = RuntimeServices.UnboxSingle(evData[(byte)122]);
			var posY = RuntimeServices.UnboxSingle(evData[(byte)123]);
			var posZ = RuntimeServices.UnboxSingle(evData[(byte)124]);
			var dirX = RuntimeServices.UnboxSingle(evData[(byte)126]);
			var dirZ = RuntimeServices.UnboxSingle(evData[(byte)128]);
			oPosition = nPosition;
			oSpeed = nSpeed;
			oTime = nTime;
			nPosition = new Vector3(posX * 0.02f, posY * 0.02f, posZ * 0.02f);
			nDirection = new Vector3(dirX * 0.001f, 0, dirZ * 0.001f);
			nSpeed = 0;
			nTime = Time.time;
		}
	}

	/// <summary>
	/// Takes a compact move of at least four ints: x, y and z at ×50 and speed at ×1000. Shorter
	/// arrays and owned characters are ignored.
	/// </summary>
	public virtual void onMove(int[] moveArray)
	{
		if (!isMine && moveArray.Length >= 4)
		{
			var posX = moveArray[0];
			var posY = moveArray[1];
			var posZ = moveArray[2];
			var speed = moveArray[3];
			oPosition = nPosition;
			oSpeed = nSpeed;
			oTime = nTime;
			nPosition = new Vector3(posX * 0.02f, posY * 0.02f, posZ * 0.02f);
			// Direction is derived from the step between the two samples rather than sent. For
			// example, from (0,0,0) to (0.6,0,0.8) gives (0.6,0,0.8). A zero step keeps the old
			// direction, since normalizing a zero vector yields zero.
			var vDirection = Math.vFlat(nPosition - oPosition).normalized;
			if (vDirection != Vector3.zero)
			{
				nDirection = vDirection;
			}
			nSpeed = speed * 0.001f;
			nTime = Time.time;
		}
	}

	/// <summary>
	/// Ownership follows key 81. The character becomes isMine only when that ID equals the local
	/// PlayerData.UID, which switches which side the other methods act on.
	/// </summary>
	public virtual void onChangeOwner(System.Collections.Hashtable evData)
	{
		ownerID = RuntimeServices.UnboxInt32(evData[(byte)81]);
		if (ownerID == PlayerData.UID)
		{
			isMine = true;
		}
		else
		{
			isMine = false;
		}
		Debug.Log("onChangeOwner New Owner ID:" + ownerID);
	}

	/// <summary>
	/// Notifies the main camera, then broadcasts a knock-out as event 75 with Int16 position and a
	/// full 3D direction, including y. Neither step is limited to the owner.
	/// </summary>
	public virtual void KoEvent()
	{
		Camera.main.SendMessage("onActorKo", gameObject);
		if (PhotonClient.IsInitialized())
		{
			var posX = Mathf.RoundToInt(mTransform.position.x * 50);
			var posY = Mathf.RoundToInt(mTransform.position.y * 50);
			var posZ = Mathf.RoundToInt(mTransform.position.z * 50);
			var dirX = Mathf.RoundToInt(1000 * transform.forward.x);
			var dirY = Mathf.RoundToInt(1000 * transform.forward.y);
			var dirZ = Mathf.RoundToInt(1000 * transform.forward.z);
			var hashtable = new Hashtable();
			hashtable.Add((byte)122, PhotonClient.cInt16(posX));
			hashtable.Add((byte)123, PhotonClient.cInt16(posY));
			hashtable.Add((byte)124, PhotonClient.cInt16(posZ));
			hashtable.Add((byte)126, PhotonClient.cInt16(dirX));
			hashtable.Add((byte)127, PhotonClient.cInt16(dirY));
			hashtable.Add((byte)128, PhotonClient.cInt16(dirZ));
			PhotonClient.SendEvent(ActorNr, 75, hashtable, true, true);
		}
	}

	public virtual void onKoEvent(System.Collections.Hashtable evData)
	{
		Debug.Log("On Ko Event :" + gameObject.name);
		if (isMine)
		{
			Debug.Log("server disagreed!");
		}
		else
		{
			// The remote copy sets ko to 0 and passes the decoded position and direction to
			// RPC_ko. The two values are packed in one array, because SendMessage carries a single
			// argument.
			ko = 0;
			var posX = RuntimeServices.UnboxSingle(evData[(byte)122]);
			var posY = RuntimeServices.UnboxSingle(evData[(byte)123]);
			var posZ = RuntimeServices.UnboxSingle(evData[(byte)124]);
			var dirX = RuntimeServices.UnboxSingle(evData[(byte)126]);
			var dirY = RuntimeServices.UnboxSingle(evData[(byte)127]);
			var dirZ = RuntimeServices.UnboxSingle(evData[(byte)128]);
			var vPosition = new Vector3(posX * 0.02f, posY * 0.02f, posZ * 0.02f);
			var vDirection = new Vector3(dirX * 0.001f, dirY * 0.001f, dirZ * 0.001f);
			nTime = Time.time;
			SendMessage("RPC_ko", new UnityScript.Lang.Array(new object[] { vPosition, vDirection }));
		}
	}

	/// <summary>
	/// The owner of a player, or of a character with ActorNr of 300000 or more, broadcasts event 76
	/// with its actor number under key 9. Then every caller builds a local table and applies the
	/// death through onDeadEvent.
	/// </summary>
	public virtual void DeadEvent()
	{
		if (isMine && (isPlayer || ActorNr >= 300000))
		{
			var pos = mTransform.position;
			var dir = mTransform.forward;
			var hashtable = new Hashtable();
			hashtable.Add((byte)9, ActorNr);
			hashtable.Add((byte)122, Mathf.RoundToInt(pos.x * 50f));
			hashtable.Add((byte)123, Mathf.RoundToInt(pos.y * 50f));
			hashtable.Add((byte)124, Mathf.RoundToInt(pos.z * 50f));
			hashtable.Add((byte)126, Mathf.RoundToInt(dir.x * 1000));
			hashtable.Add((byte)127, Mathf.RoundToInt(dir.y * 1000));
			hashtable.Add((byte)128, Mathf.RoundToInt(dir.z * 1000));
			PhotonClient.SendEvent(ActorNr, 76, hashtable, true, false);
		}
		var posX = Mathf.RoundToInt(mTransform.position.x * 50);
		var posY = Mathf.RoundToInt(mTransform.position.y * 50);
		var posZ = Mathf.RoundToInt(mTransform.position.z * 50);
		var dirX = Mathf.RoundToInt(1000 * base.transform.forward.x);
		var dirY = Mathf.RoundToInt(1000 * base.transform.forward.y);
		var dirZ = Mathf.RoundToInt(1000 * base.transform.forward.z);
		var ht = new Hashtable();
		ht.Add(122, PhotonClient.cInt16(posX));
		ht.Add(123, PhotonClient.cInt16(posY));
		ht.Add(124, PhotonClient.cInt16(posZ));
		ht.Add(126, PhotonClient.cInt16(dirX));
		ht.Add(127, PhotonClient.cInt16(dirY));
		ht.Add(128, PhotonClient.cInt16(dirZ));
		// Key 158 carries mLastDamageID, the ID of whoever last dealt damage. It is included only
		// in the locally applied table, not in the broadcast above.
		ht.Add(158, mLastDamageID);
		onDeadEvent(ht);
		Debug.Log("DeadEvent");
	}
}
