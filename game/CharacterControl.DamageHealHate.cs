/*
 * Damage, healing and hate for a character are handled here, passed between clients as Photon
 * events. Each RPC_ method adjusts a hit or heal, applies it on this client through
 * AddEffectDamage or AddHeal, credits score when the source is the local player or its summon or
 * transform, and sends the adjusted values under byte keys. The matching on...Event handler reads
 * those keys on other clients and calls the same Add method. Hate is kept in mHateList as one
 * hateClass per attacker ID, whose hate field is an expiry time, so remaining hate is that time
 * minus Time.time. The getHate... methods pick attack targets from this list.
 */
using System;
using System.Collections;
using UnityEngine;
public partial class CharacterControl : MonoBehaviour
{
	/// <summary>
	/// Reads the hit's values from the event table and starts AddDamage as a coroutine; force
	/// arrives in thousandths and is scaled back here.
	/// </summary>
	public virtual void onDamageEvent(Hashtable data)
	{
		int num = System.Convert.ToInt32(data[120]);
		int num2 = System.Convert.ToInt32(data[151]);
		int num3 = System.Convert.ToInt32(data[152]);
		int num4 = System.Convert.ToInt32(data[153]);
		Vector3 vector = 0.001f * new Vector3(System.Convert.ToSingle(data[154]), System.Convert.ToSingle(data[155]), System.Convert.ToSingle(data[156]));
		int num5 = System.Convert.ToInt32(data[157]);
		StartCoroutine(AddDamage(num, num2, num3, num4, vector, num5));
	}
	/// <summary>
	/// Wraps the arguments and this character in an AddDamageGenerator and returns its enumerator,
	/// so StartCoroutine runs the work step by step.
	/// </summary>
	public virtual IEnumerator AddDamage(int nActionCode, int nDamage, int nKo, int nHate, Vector3 nForce, int attackerID)
	{
		return new CharacterControl.AddDamageGenerator(nActionCode, nDamage, nKo, nHate, nForce, attackerID, this).GetEnumerator();
	}
	/// <summary>
	/// Adjusts an effect hit, applies it here through AddEffectDamage, credits score and sends the
	/// adjusted values as event 92 for onEffectDamageEvent. Outside the Normal and Hold game
	/// states, or when the target is hidden, immune, swallowed or at 0 hp, nothing is applied or
	/// sent.
	/// </summary>
	public virtual void RPC_AddEffectDamage(int ActionCode, int nDamage, int nKo, int nHate, Vector3 nForce, int attackerID)
	{
		if (Game.mGameState != eGameState.Normal && Game.mGameState != eGameState.Hold)
		{
			return;
		}
		if (this.recieveEffectDamage)
		{
			// When Game.mGameCode is 918, a player takes no damage from anyone but itself; KO,
			// hate and force still pass. AddEffectDamage repeats this check for values that arrive
			// by event.
			if (Game.mGameCode == 918 && this.isPlayer && attackerID != this.ActorNr)
			{
				nDamage = 0;
			}
			if (!this.hasStatus("hide") && !this.hasStatus("noDamage") && !this.hasStatus("swallow") && this.hp > 0)
			{
				// A Panda rolling in its attack sends RPC_AddDamage to itself with action code -84
				// and no values, and the incoming hit is dropped.
				if (this.Type == "Panda" && this.actionState == "attack" && this.myCommand == "rollAround")
				{
					this.RPC_AddDamage(-84, 0, 0, 0, Vector3.@zero, this.ActorNr);
					return;
				}
				if (this.Type == "Monkey")
				{
					if (this.hasStatus("fireAvatar"))
					{
						nKo = 0;
					}
					if (this.hasStatus("earthForm"))
					{
						nKo = 0;
					}
				}
				GameObject gameObject = null;
				CharacterControl characterControl = null;
				// With attacker ID 0 no attacker object is looked up, so the cosmic check and
				// score credit below are skipped.
				if (attackerID != 0)
				{
					gameObject = (GameObject)PhotonClient.ActorNrList[attackerID];
				}
				if (gameObject)
				{
					characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				}
				// An attacker inside a cosmic rift or cosmic friday deals nothing. The values are
				// cleared before they are applied here, so this client applies the same zero it
				// sends to the others.
				if (characterControl && (characterControl.hasStatus("cosmicRift") || characterControl.hasStatus("cosmicFriday")))
				{
					nDamage = 0;
					nKo = 0;
					nHate = 0;
					nForce = Vector3.@zero;
				}
				// hitMod is clamped to 0..3 before scaling: 40 damage with hitMod 1.5 gives 60,
				// and a hitMod of 5 counts as 3.
				nDamage = Mathf.FloorToInt(Mathf.Clamp(this.hitMod, 0f, 3f) * (float)nDamage);
				// Hate grows with the scaled damage and ten per KO point: 60 damage, 5 hate and 2
				// KO give 60 + 5 + 20 = 85.
				nHate = Mathf.CeilToInt((float)(nDamage + nHate + nKo * 10));
				this.AddEffectDamage(nDamage, nKo, nHate, nForce, attackerID);
				// The team sent under key 159: Game.mTeam when the local player earns credit for
				// this hit, otherwise 0.
				int num = 0;
				// Credit goes only to an attacker on layer Game.mTeam + 7 that is not on this
				// character's original layer, and only when it is the local player, its summon or
				// its transform. Each adds ceil(0.1 damage + 0.2 KO): 60 damage and 2 KO give
				// ceil(6.4) = 7.
				if (gameObject && gameObject.layer == Game.mTeam + 7 && this.mOriginalLayer != gameObject.layer)
				{
					if (Game.mPlayer && gameObject == Game.mPlayer)
					{
						Game.mGameScore += Mathf.CeilToInt(0.1f * (float)nDamage + 0.2f * (float)nKo);
						num = Game.mTeam;
					}
					else if (Game.mPlayer && characterControl.isSummon && characterControl.mSummoner && characterControl.mSummoner == Game.mPlayer)
					{
						Game.mGameScore += Mathf.CeilToInt(0.1f * (float)nDamage + 0.2f * (float)nKo);
						num = Game.mTeam;
					}
					else if (Game.mPlayer && characterControl.isTransform && characterControl.mTransformer && characterControl.mTransformer == Game.mPlayer)
					{
						Game.mGameScore += Mathf.CeilToInt(0.1f * (float)nDamage + 0.2f * (float)nKo);
						num = Game.mTeam;
					}
				}
				// Keys match those onEffectDamageEvent reads. Force goes out as floored
				// thousandths: 2.5 is sent as 2500 and returns as 2.5, while -0.0015 is sent as -2
				// and returns as -0.002.
				Hashtable hashtable = new Hashtable();
				hashtable.Add(System.Convert.ToByte((byte)120), PhotonClient.cInt16(ActionCode));
				hashtable.Add(System.Convert.ToByte((byte)151), PhotonClient.cInt16(nDamage));
				hashtable.Add(System.Convert.ToByte((byte)152), PhotonClient.cInt16(nKo));
				hashtable.Add(System.Convert.ToByte((byte)153), PhotonClient.cInt16(nHate));
				hashtable.Add(System.Convert.ToByte((byte)154), PhotonClient.cInt16(Mathf.FloorToInt(1000f * nForce.x)));
				hashtable.Add(System.Convert.ToByte((byte)155), PhotonClient.cInt16(Mathf.FloorToInt(1000f * nForce.y)));
				hashtable.Add(System.Convert.ToByte((byte)156), PhotonClient.cInt16(Mathf.FloorToInt(1000f * nForce.z)));
				hashtable.Add(System.Convert.ToByte((byte)157), attackerID);
				hashtable.Add(System.Convert.ToByte((byte)159), PhotonClient.cInt16(num));
				PhotonClient.SendEvent(this.ActorNr, 92, hashtable, true, true);
			}
		}
	}
	/// <summary>
	/// Applies values sent by another client's RPC_AddEffectDamage with the same state and status
	/// gates; hitMod, hate and score are not recomputed.
	/// </summary>
	public virtual void onEffectDamageEvent(Hashtable data)
	{
		if (Game.mGameState != eGameState.Normal && Game.mGameState != eGameState.Hold)
		{
			return;
		}
		if (this.recieveEffectDamage && !this.hasStatus("hide") && !this.hasStatus("noDamage") && !this.hasStatus("swallow"))
		{
			int num = System.Convert.ToInt32(data[System.Convert.ToByte((byte)151)]);
			int num2 = System.Convert.ToInt32(data[System.Convert.ToByte((byte)152)]);
			int num3 = System.Convert.ToInt32(data[System.Convert.ToByte((byte)153)]);
			Vector3 nForce = 0.001f * new Vector3(System.Convert.ToSingle(data[System.Convert.ToByte((byte)154)]), System.Convert.ToSingle(data[System.Convert.ToByte((byte)155)]), System.Convert.ToSingle(data[System.Convert.ToByte((byte)156)]));
			int attackerID = System.Convert.ToInt32(data[System.Convert.ToByte((byte)157)]);
			this.AddEffectDamage(num, num2, num3, nForce, attackerID);
		}
	}
	/// <summary>
	/// Statuses reshape the hit, the result is added to myDamage, myForce and myKo, a damage number
	/// is shown, sleep may break and hate is spread. SmashBall and IronBall types ignore every hit
	/// here.
	/// </summary>
	public virtual void AddEffectDamage(int nDamage, int nKo, int nHate, Vector3 nForce, int attackerID)
	{
		if (Game.mGameState != eGameState.Normal && Game.mGameState != eGameState.Hold)
		{
			return;
		}
		if (this.recieveEffectDamage && !this.hasStatus("hide") && !this.hasStatus("noDamage") && !this.hasStatus("swallow") && !(this.Type == "SmashBall") && !(this.Type == "IronBall"))
		{
			if (Game.mGameCode == 918 && this.isPlayer && attackerID != this.ActorNr)
			{
				nDamage = 0;
			}
			// Statuses act in list order, so order changes the result: 100 damage with sanctuary
			// before a 30 iceShield leaves 50 - 30 = 20, but iceShield first leaves 70, halved to
			// 35.
			IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mStatusList);
			while (enumerator.MoveNext())
			{
				statusClass statusClass = (statusClass)enumerator.Current;
				string sType = statusClass.sType;
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
				if (sType == "noKo")
				{
					nKo = 0;
				}
				else if (sType == "petrify")
				{
					nKo = 0;
				}
				else if (sType == "sanctuary")
				{
					nDamage = Mathf.FloorToInt(0.5f * (float)nDamage);
				}
				else if (sType == "iceShield")
				{
					// With sValue 80 and 50 damage, sValue drops to 30 and damage and KO become 0.
					// With sValue 30 and 50 damage, 20 passes through, KO is kept, and the owning
					// client removes the shield.
					if (statusClass.sValue > (float)nDamage)
					{
						statusClass.sValue = statusClass.sValue - (float)nDamage;
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						nDamage = 0;
						nKo = 0;
						Debug.Log("iceShield!");
					}
					else
					{
						nDamage = (int)((float)nDamage - statusClass.sValue);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						if (this.isMine)
						{
							this.RPC_RemoveStatus("iceShield");
						}
					}
				}
				else if (sType == "snowMan")
				{
					// Same absorb-and-break rule as iceShield, for snowMan.
					if (statusClass.sValue > (float)nDamage)
					{
						statusClass.sValue = statusClass.sValue - (float)nDamage;
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						nDamage = 0;
						nKo = 0;
					}
					else
					{
						nDamage = (int)((float)nDamage - statusClass.sValue);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						if (this.isMine)
						{
							this.RPC_RemoveStatus("snowMan");
						}
					}
				}
				else if (sType == "snowBall")
				{
					// A snowBall absorbs the whole hit even as it breaks. On break the owning
					// client removes it and hits itself through RPC_AddEffectDamage for 150 damage
					// and 15 KO per level, credited to the status's sID; level 2 gives 300 and 30.
					if (statusClass.sValue > (float)nDamage)
					{
						statusClass.sValue = statusClass.sValue - (float)nDamage;
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						nDamage = 0;
						nKo = 0;
					}
					else
					{
						nDamage = 0;
						nKo = 0;
						if (this.isMine)
						{
							this.RPC_RemoveStatus("snowBall");
							this.RPC_AddEffectDamage(1, 150 * statusClass.sLv, 15 * statusClass.sLv, 0, Vector3.@zero, statusClass.sID);
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
						}
					}
				}
				else if (sType == "cosmicRift")
				{
					// cosmicRift also ends special form; like cosmicFriday it cancels damage and
					// KO but leaves force and hate.
					this.isSpecialForm = false;
					nDamage = 0;
					nKo = 0;
				}
				else if (sType == "cosmicFriday")
				{
					nDamage = 0;
					nKo = 0;
				}
				else if (sType == "seaAegis")
				{
					// seaAegis takes twice its sValue off the hit, never below 0: sValue 10 turns
					// 25 damage into 5.
					nDamage = (int)Mathf.Max((float)nDamage - 2f * statusClass.sValue, 0f);
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, statusClass);
				}
			}
			// hp is not changed in this method; the hit is stacked in myDamage, myForce and myKo,
			// so several hits add up.
			this.myDamage += nDamage;
			this.myForce += nForce;
			this.myKo += nKo;
			if (nDamage >= 0)
			{
				if (this.hp > 0)
				{
					// The last attacker is recorded only while this character is alive.
					this.mLastDamageID = attackerID;
				}
				Vector3 position = this.mChar.bounds.center + 0.5f * this.mChar.height * Vector3.@up;
				Damage.displayEffectDamage(position, nDamage, 0);
				if (this.hasStatus("sleep"))
				{
					int statusLv = this.getStatusLv("sleep");
					// Sleep breaks when the hit reaches 6 per level above 1: level 3 needs 12,
					// level 1 wakes on any hit, even 0. Each client applying the hit removes
					// sleep; only the owner adds awake.
					if (nDamage >= 6 * (statusLv - 1))
					{
						this.removeStatus("sleep");
						if (this.isMine)
						{
							this.RPC_AddStatus("awake", statusLv, 6, 0, this.ActorNr);
						}
					}
				}
			}
			// Hits from oneself give no hate. The target gets the full amount, and each other
			// character Hate.findFriends returns within 24 on its layer gets a fifth, rounded up:
			// 85 gives 17.
			if (attackerID != this.ActorNr && nHate > 0)
			{
				this.addHate(attackerID, nHate);
				UnityScript.Lang.Array array = Hate.findFriends(this.mTransform.position, 24f, this.gameObject.layer);
				IEnumerator enumerator2 = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
				while (enumerator2.MoveNext())
				{
					GameObject gameObject = (GameObject)enumerator2.Current;
					if (gameObject != this.gameObject)
					{
						CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator2, gameObject);
						if (characterControl != null)
						{
							characterControl.addHate(attackerID, Mathf.CeilToInt(0.2f * (float)nHate));
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Applies a heal here through AddHeal, credits score and sends it as event 93 for onHealEvent.
	/// The provoke status wipes the hp, mp and sp restore, but KO and hate still pass.
	/// </summary>
	public virtual void RPC_AddHeal(int ActionCode, int nHp, int nMp, int nSp, int nKo, int nHate, int attackerID)
	{
		if (this.recieveHeal)
		{
			if (Game.mGameState != eGameState.Normal && Game.mGameState != eGameState.Hold)
			{
				return;
			}
			if (this.hasStatus("provoke"))
			{
				nHp = 0;
				nMp = 0;
				nSp = 0;
			}
			this.AddHeal(nHp, nMp, nSp, nKo, nHate, attackerID);
			GameObject gameObject = null;
			CharacterControl characterControl = null;
			if (attackerID != 0)
			{
				gameObject = (GameObject)PhotonClient.ActorNrList[attackerID];
			}
			if (gameObject)
			{
				characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			}
			// Credit is ceil(0.2 nHp) of the amount asked, not the amount restored: 33 hp gives
			// ceil(6.6) = 7. Unlike damage, there is no original-layer check.
			int num = 0;
			if (gameObject && gameObject.layer == Game.mTeam + 7)
			{
				if (Game.mPlayer && gameObject == Game.mPlayer)
				{
					Game.mGameScore += Mathf.CeilToInt(0.2f * (float)nHp);
					num = Game.mTeam;
				}
				else if (Game.mPlayer && characterControl.isSummon && characterControl.mSummoner && characterControl.mSummoner == Game.mPlayer)
				{
					Game.mGameScore += Mathf.CeilToInt(0.2f * (float)nHp);
					num = Game.mTeam;
				}
				else if (Game.mPlayer && characterControl.isTransform && characterControl.mTransformer && characterControl.mTransformer == Game.mPlayer)
				{
					Game.mGameScore += Mathf.CeilToInt(0.2f * (float)nHp);
					num = Game.mTeam;
				}
			}
			Hashtable hashtable = new Hashtable();
			hashtable.Add(System.Convert.ToByte((byte)120), PhotonClient.cInt16(ActionCode));
			hashtable.Add(System.Convert.ToByte((byte)101), PhotonClient.cInt16(nHp));
			hashtable.Add(System.Convert.ToByte((byte)102), PhotonClient.cInt16(nMp));
			hashtable.Add(System.Convert.ToByte((byte)103), PhotonClient.cInt16(nSp));
			hashtable.Add(System.Convert.ToByte((byte)104), PhotonClient.cInt16(nKo));
			hashtable.Add(System.Convert.ToByte((byte)153), PhotonClient.cInt16(nHate));
			hashtable.Add(System.Convert.ToByte((byte)157), attackerID);
			hashtable.Add(System.Convert.ToByte((byte)159), PhotonClient.cInt16(num));
			// Key 9 carries this character's actor number.
			hashtable.Add(System.Convert.ToByte((byte)9), this.ActorNr);
			PhotonClient.SendEvent(this.ActorNr, 93, hashtable, true, true);
		}
	}
	/// <summary>
	/// Applies a heal sent by another client; only recieveHeal is checked here, with the alive
	/// check inside AddHeal and no game state check.
	/// </summary>
	public virtual void onHealEvent(Hashtable data)
	{
		if (this.recieveHeal)
		{
			int nHp = System.Convert.ToInt32(data[System.Convert.ToByte((byte)101)]);
			int nMp = System.Convert.ToInt32(data[System.Convert.ToByte((byte)102)]);
			int nSp = System.Convert.ToInt32(data[System.Convert.ToByte((byte)103)]);
			int nKo = System.Convert.ToInt32(data[System.Convert.ToByte((byte)104)]);
			int nHate = System.Convert.ToInt32(data[System.Convert.ToByte((byte)153)]);
			int attackerID = System.Convert.ToInt32(data[System.Convert.ToByte((byte)157)]);
			this.AddHeal(nHp, nMp, nSp, nKo, nHate, attackerID);
		}
	}
	/// <summary>
	/// A dead character cannot be healed. hp, mp, sp and KO are raised with caps, and nearby
	/// enemies gain hate toward the healer.
	/// </summary>
	public virtual void AddHeal(int nHp, int nMp, int nSp, int nKo, int nHate, int attackerID)
	{
		if (this.recieveHeal && this.hp > 0)
		{
			Vector3 position = default(Vector3);
			if (this.hasStatus("cosmicRift") || this.hasStatus("cosmicFriday"))
			{
				nHp = 0;
				nMp = 0;
				nSp = 0;
			}
			// Amounts actually restored, limited by what is missing; they feed the hate below, and
			// KO is not counted.
			int num = Mathf.Min(nHp, this.mhp - this.hp);
			int num2 = Mathf.Min(nMp, this.mmp - this.mp);
			int num3 = Mathf.Min(nSp, this.msp - this.sp);
			this.hp += nHp;
			if (this.hp > this.mhp)
			{
				this.hp = this.mhp;
			}
			// The shown number is nHp as asked, even when the cap restores less.
			if (nHp > 0)
			{
				position = this.mChar.bounds.center + 0.5f * this.mChar.height * Vector3.@up;
				Damage.displayHeal(position, nHp, attackerID);
			}
			this.mp += nMp;
			if (this.mp > this.mmp)
			{
				this.mp = this.mmp;
			}
			this.sp += nSp;
			if (this.sp > 100)
			{
				this.sp = 100;
			}
			this.ko += nKo;
			if (this.ko > this.mko)
			{
				this.ko = this.mko;
			}
			// Hate gains twice the restored total: 50 hp on an 80/100 character with full mp and
			// sp and nHate 0 restores 20 and gives 40.
			nHate += 2 * (num + num2 + num3);
			// Each enemy Hate.findEnemies returns within 24 gets the full amount toward the
			// healer; self-heals spread no hate.
			if (nHate > 0 && attackerID != this.ActorNr)
			{
				UnityScript.Lang.Array array = Hate.findEnemies(this.mTransform.position, 24f, this.gameObject.layer);
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					GameObject gameObject = (GameObject)enumerator.Current;
					CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
					if (characterControl)
					{
						characterControl.addHate(attackerID, nHate);
					}
				}
			}
		}
	}
	/// <summary>
	/// Remaining hate is the entry's expiry minus Time.time, floored; an expired or absent attacker
	/// gives 0. Expiry 130 at time 100.4 returns 29.
	/// </summary>
	public virtual int getHate(int attackerID)
	{
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (hateClass.ID == attackerID)
			{
				return (hateClass.hate - Time.time <= 0f) ? 0 : Mathf.FloorToInt(hateClass.hate - Time.time);
			}
		}
		int result2 = 0;
		return result2;
	}
	/// <summary>
	/// Keeps one entry per attacker ID. An expired entry restarts from the current second rounded
	/// up, so 20 hate at time 100.3 expires at 121; a live entry has its expiry pushed out by hate.
	/// With no attack target yet, the attacker becomes it. Nothing changes when recieveHate is off.
	/// </summary>
	public virtual void addHate(int attackerID, int hate)
	{
		if (this.recieveHate)
		{
			IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
			while (enumerator.MoveNext())
			{
				hateClass hateClass = (hateClass)enumerator.Current;
				if (hateClass.ID == attackerID)
				{
					if (hateClass.hate <= Time.time)
					{
						hateClass.hate = (float)Mathf.CeilToInt(Time.time) + (float)hate;
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
					}
					else
					{
						hateClass.hate = hateClass.hate + (float)hate;
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
					}
					if (!this.myAttackTarget)
					{
						this.myAttackTarget = (GameObject)PhotonClient.ActorNrList[attackerID];
					}
					return;
				}
			}
			hateClass hateClass2 = new hateClass();
			hateClass2.ID = attackerID;
			hateClass2.hate = (float)Mathf.CeilToInt(Time.time) + (float)hate;
			this.mHateList.Push(hateClass2);
			if (this.myAttackTarget)
			{
				return;
			}
			this.myAttackTarget = (GameObject)PhotonClient.ActorNrList[attackerID];
		}
	}
	/// <summary>
	/// Rebuilds the list, lowering this attacker's expiry by hate and dropping it unless it still
	/// lies past the current second rounded up: 130 at time 100.2 minus 25 leaves 105 and stays,
	/// minus 30 leaves 100 and goes. Other entries are kept, expired or not.
	/// </summary>
	public virtual void clearHate(int attackerID, int hate)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (hateClass.ID != attackerID)
			{
				array.Push(hateClass);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
			}
			else
			{
				hateClass.hate = hateClass.hate - (float)hate;
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
				if (hateClass.hate > (float)Mathf.CeilToInt(Time.time))
				{
					array.Push(hateClass);
					UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
				}
			}
		}
		this.mHateList = array;
	}
	/// <summary>
	/// Rebuilds the list without any entry for this attacker.
	/// </summary>
	public virtual void removeHate(int attackerID)
	{
		UnityScript.Lang.Array array = new UnityScript.Lang.Array();
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (hateClass.ID != attackerID)
			{
				array.Push(hateClass);
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
			}
		}
		this.mHateList = array;
	}
	/// <summary>
	/// Scores each living enemy within maxRange as remaining hate + maxRange - |preferRange -
	/// distance| and returns the best. With maxRange 20 and preferRange 5, remaining 10 at distance
	/// 5 scores 30 and beats remaining 18 at distance 15, scoring 28. Only layers above 7 other
	/// than this one's count.
	/// </summary>
	public virtual GameObject getHateTarget(int preferRange, int maxRange)
	{
		if (!PhotonClient.IsInitialized())
		{
			return null;
		}
		int num = 0;
		GameObject gameObject = null;
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (PhotonClient.ActorNrList.Contains(hateClass.ID))
			{
				GameObject gameObject2 = (GameObject)PhotonClient.ActorNrList[hateClass.ID];
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
				if (gameObject2 && gameObject2.layer > 7 && gameObject2.layer != this.gameObject.layer)
				{
					float num2 = Math.vFlat(this.mTransform.position - gameObject2.transform.position).magnitude;
					// A candidate must beat the best so far, kept rounded up and starting at 0, so
					// an expired entry can still win while maxRange outweighs its negative
					// remaining hate.
					if (num2 < (float)maxRange && (float)num < hateClass.hate - Time.time + (float)maxRange - Mathf.Abs((float)preferRange - num2))
					{
						CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
						if (characterControl && characterControl.hp > 0)
						{
							num = Mathf.CeilToInt(hateClass.hate - Time.time + (float)maxRange - Mathf.Abs((float)preferRange - num2));
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
							gameObject = gameObject2;
						}
					}
				}
			}
		}
		return gameObject;
	}
	/// <summary>
	/// Like getHateTarget, but only targets within levelRange in height count, scored as remaining
	/// hate + maxRange with no preferred distance.
	/// </summary>
	public virtual GameObject getHateLevelTarget(int levelRange, int maxRange)
	{
		if (!PhotonClient.IsInitialized())
		{
			return null;
		}
		int num = 0;
		GameObject result = null;
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (PhotonClient.ActorNrList.Contains(hateClass.ID))
			{
				GameObject gameObject = (GameObject)PhotonClient.ActorNrList[hateClass.ID];
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
				if (gameObject && gameObject.layer > 7 && gameObject.layer != this.gameObject.layer && (double)Mathf.Abs(this.mTransform.position.y - gameObject.transform.position.y) < (double)levelRange)
				{
					float num2 = Math.vFlat(this.mTransform.position - gameObject.transform.position).magnitude;
					if (num2 < (float)maxRange && (float)num < hateClass.hate - Time.time + (float)maxRange)
					{
						CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
						if (characterControl && characterControl.hp > 0)
						{
							num = Mathf.CeilToInt(hateClass.hate - Time.time + (float)maxRange);
							UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
							result = gameObject;
						}
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the living hated enemy with the smallest squared Math.vFlat distance under maxRange
	/// squared; hate amount and expiry play no part. The best is kept truncated to an int.
	/// </summary>
	public virtual GameObject getHateClosestTarget(int maxRange)
	{
		if (!PhotonClient.IsInitialized())
		{
			return null;
		}
		int num = maxRange * maxRange;
		GameObject result = null;
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.mHateList);
		while (enumerator.MoveNext())
		{
			hateClass hateClass = (hateClass)enumerator.Current;
			if (PhotonClient.ActorNrList.Contains(hateClass.ID))
			{
				GameObject gameObject = (GameObject)PhotonClient.ActorNrList[hateClass.ID];
				UnityScript.Lang.UnityRuntimeServices.Update(enumerator, hateClass);
				if (gameObject && gameObject.layer > 7 && gameObject.layer != this.gameObject.layer)
				{
					float num2 = Math.vFlat(this.mTransform.position - gameObject.transform.position).sqrMagnitude;
					if ((double)num2 < (double)num)
					{
						CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
						if (characterControl && characterControl.hp > 0)
						{
							num = (int)num2;
							result = gameObject;
						}
					}
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Draws as many random indices as there are entries, repeats allowed, and returns the first
	/// living enemy within maxRange, so a valid entry can go undrawn and null come back. Expiry is
	/// not checked.
	/// </summary>
	public virtual GameObject getRandomHateTarget(int maxRange)
	{
		if (this.mHateList.length == 0)
		{
			return null;
		}
		GameObject gameObject = null;
		for (int i = 0; i < this.mHateList.length; i++)
		{
			int num = UnityEngine.Random.Range(0, this.mHateList.length);
			hateClass hateClass = (hateClass)this.mHateList[num];
			if (hateClass != null)
			{
				gameObject = (GameObject)PhotonClient.ActorNrList[hateClass.ID];
				if (gameObject && gameObject.layer > 7 && gameObject.layer != this.gameObject.layer)
				{
					float sqrMagnitude = Math.vFlat(this.mTransform.position - gameObject.transform.position).sqrMagnitude;
					if ((double)sqrMagnitude < (double)(maxRange * maxRange))
					{
						CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
						if (characterControl && characterControl.hp > 0)
						{
							return gameObject;
						}
					}
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Empties the hate list; myAttackTarget is left as it is.
	/// </summary>
	public virtual void resetHate()
	{
		this.mHateList.Clear();
	}
}
