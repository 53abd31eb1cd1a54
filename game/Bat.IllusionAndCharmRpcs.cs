/*
 * Handles the Bat hero's skill events: it spawns hit effects, keeps up to four mirage orbs in
 * rotating slots, creates and tracks two shadow illusions, swaps positions, ends mind control, and
 * turns illusions or debuffs into heals and bonus damage. Effect prefabs and audio clips are
 * loaded from Resources the first time they are needed and then cached in fields, and a failed
 * load is logged instead of thrown. Targets are looked up by actor number in
 * PhotonClient.ActorNrList. firstIllusion and secondIllusion are set by RPC_shadowIllusion_create
 * and later read by RPC_switch, RPC_mindControl0 and RPC_shadowSacrifice. Damage, heals and
 * statuses are applied only when mChar.isMine, while visuals and sounds play on every client that
 * runs these methods.
 */
using System.Collections;
using System.Text;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Bat : MonoBehaviour
{
	/// <summary>
	/// Spawns the guardian hit effect at hitPos with no rotation; nothing else about the target is
	/// touched.
	/// </summary>
	public virtual void RPC_guardian_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		// The cast uses Unity's overloaded bool test, so a field that was never loaded, or whose
		// asset was destroyed, counts as missing and triggers a fresh Resources.Load.
		if (!(UnityEngine.Object)guardianHitEffect)
		{
			guardianHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Elementals/Shade4/Effects/nAttack_hit", typeof(GameObject));
		}
		if ((UnityEngine.Object)guardianHitEffect)
		{
			UnityEngine.Object.Instantiate((UnityEngine.Object)guardianHitEffect, hitPos, Quaternion.identity);
		}
		else
		{
			Debug.LogError((object)"Cannot find guardian_hit Effect");
		}
	}

	/// <summary>
	/// Spawns a mirage orb at firePos whose scale grows by half per level: sLv 2 gives 1 + 0.5 × 2
	/// = 2 times normal size.
	/// </summary>
	public virtual void RPC_mirageOrb_fire(Vector3 firePos, Vector3 fireDir, int tID, int sLv)
	{
		if (!(UnityEngine.Object)mirageOrbPrefab)
		{
			mirageOrbPrefab = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/mirageOrb", typeof(GameObject));
		}
		if ((UnityEngine.Object)mirageOrbPrefab)
		{
			GameObject orb = (GameObject)(((UnityEngine.Object)UnityEngine.Object.Instantiate((UnityEngine.Object)mirageOrbPrefab, firePos, Quaternion.identity)));
			orb.transform.localScale = Vector3.one * (1f + 0.5f * (float)sLv);
			orb.name = "mirageOrb";
			// Advances a four-slot ring before the orb is stored, e.g. slot 3 becomes (3 + 1) % 4
			// = 0, so the fifth orb replaces whatever is still held in mirageOrbObject1.
			mirageOrbSlot = (mirageOrbSlot + 1) % 4;
			int slot = mirageOrbSlot;
			switch (slot)
			{
			// Slot 0 maps to mirageOrbObject1 through slot 3 to mirageOrbObject4; any orb already
			// in the slot is destroyed first, so this component tracks at most four at once.
			case 0:
				if ((UnityEngine.Object)mirageOrbObject1)
				{
					UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject1);
				}
				mirageOrbObject1 = orb;
				break;
			case 1:
				if ((UnityEngine.Object)mirageOrbObject2)
				{
					UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject2);
				}
				mirageOrbObject2 = orb;
				break;
			case 2:
				if ((UnityEngine.Object)mirageOrbObject3)
				{
					UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject3);
				}
				mirageOrbObject3 = orb;
				break;
			case 3:
				if ((UnityEngine.Object)mirageOrbObject4)
				{
					UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject4);
				}
				mirageOrbObject4 = orb;
				break;
			}
			// The level given to the orb is sLv plus 2 when the character has skill 403, e.g. sLv
			// 3 becomes 5.
			Bat_mirageOrb bat_mirageOrb = (Bat_mirageOrb)orb.GetComponent(typeof(Bat_mirageOrb));
			if ((UnityEngine.Object)bat_mirageOrb)
			{
				// The orb id is mirageOrbSlot + 1, read after the increment. It must stay in step with the
				// cases 1 to 4 in RPC_mirageOrb_destroy, or the wrong orb will be removed.
				bat_mirageOrb.Init(sLv + (mChar.hasSkill(403) ? 2 : 0), tID, mChar.ActorNr, mirageOrbSlot + 1);
			}
		}
		else
		{
			Debug.LogError((object)"Cannot find MirageOrb Effect");
		}
	}

	/// <summary>
	/// Destroys the orb stored for id tID, where 1 to 4 match the slots filled by
	/// RPC_mirageOrb_fire. Any other id does nothing. The field is not cleared, but once Unity has
	/// destroyed the object, later bool checks on it read false.
	/// </summary>
	public virtual void RPC_mirageOrb_destroy(Vector3 firePos, Vector3 fireDir, int tID)
	{
		switch (tID)
		{
		case 1:
			if ((UnityEngine.Object)mirageOrbObject1)
			{
				UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject1);
			}
			break;
		case 2:
			if ((UnityEngine.Object)mirageOrbObject2)
			{
				UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject2);
			}
			break;
		case 3:
			if ((UnityEngine.Object)mirageOrbObject3)
			{
				UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject3);
			}
			break;
		case 4:
			if ((UnityEngine.Object)mirageOrbObject4)
			{
				UnityEngine.Object.Destroy((UnityEngine.Object)mirageOrbObject4);
			}
			break;
		}
	}

	/// <summary>
	/// Creates an illusion from the illusion prefab at mPos facing tDir, registers it under a free
	/// actor number, copies the caster's identity onto it, starts its summon behaviour and stores
	/// it as the first or second illusion.
	/// </summary>
	public virtual void RPC_shadowIllusion_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		GameObject illusionObject = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)illusion, mPos, Quaternion.LookRotation(tDir));
		if ((UnityEngine.Object)illusionObject)
		{
			// The illusion takes the caster's current layer, so layer-based targeting treats it
			// like the caster.
			illusionObject.layer = base.gameObject.layer;
			CharacterControl characterControl = (CharacterControl)illusionObject.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)(object)characterControl != (UnityEngine.Object)null)
			{
				characterControl.ActorNr = tID;
				// Probes for a free key: tID first, then 0, 1, 2 and so on, because each clash
				// sets ActorNr to the loop index before the next pass checks it. If every key
				// through 9998 is taken, the loop ends without adding the illusion.
				for (int i = 0; i < 9999; i++)
				{
					if (!RuntimeServices.EqualityOperator(PhotonClient.ActorNrList[(object)characterControl.ActorNr], (object)null))
					{
						Debug.Log((object)new StringBuilder().Append("ActorNr: ").Append(tID).Append(" already existed")
							.ToString());
						characterControl.ActorNr = i;
						continue;
					}
					// Removing before adding keeps a key that is present with a null value from
					// clashing with Add.
					PhotonClient.ActorNrList.Remove((object)characterControl.ActorNr);
					PhotonClient.ActorNrList.Add((object)characterControl.ActorNr, (object)illusionObject);
					break;
				}
				// Name, owner, guild, level and original layer come from the caster, so the
				// illusion shows as the caster's unit. The flags mark it as a controlled summon
				// and not a player.
				characterControl.Name = mChar.Name;
				characterControl.ownerName = mChar.ownerName;
				characterControl.ownerGuild = mChar.ownerGuild;
				characterControl.mGuildIcon = mChar.mGuildIcon;
				characterControl.mGuildRankIcon = mChar.mGuildRankIcon;
				characterControl.Lv = mChar.Lv;
				characterControl.ownerID = PlayerData.UID;
				characterControl.isPlayer = false;
				characterControl.isControlled = true;
				characterControl.isSummon = true;
				characterControl.mOriginalLayer = mChar.mOriginalLayer;
				characterControl.isMine = characterControl.ownerID == PlayerData.UID;
				characterControl.nPosition = mPos;
				characterControl.nSpeed = 0f;
				if ((UnityEngine.Object)illusion_ring)
				{
					characterControl.createEffect(illusion_ring, mPos, Quaternion.identity);
				}
				else
				{
					Debug.LogError((object)"Cannot find illusion_ring effect");
				}
			}
			Bat_illusion bat_illusion = (Bat_illusion)illusionObject.GetComponent(typeof(Bat_illusion));
			if ((UnityEngine.Object)(object)bat_illusion != (UnityEngine.Object)null)
			{
				// sLv values 4 and up stand for the second illusion offset by 3, so both ranges
				// map to 1 to 3. For example, sLv 5 gives level 2 and ratio 0.25 + 2 × 0.25 =
				// 0.75.
				int level = sLv;
				if (level > 3)
				{
					level -= 3;
				}
				float ratio = 0.25f + (float)level * 0.25f;
				// The interval shrinks with Dream Burst level: level 3 gives 2 − 0.6 = 1.4.
				float interval = 2f - 0.2f * (float)getDreamBurstLv();
				bat_illusion.summon(base.gameObject, ratio, interval, (float)mChar.chaAdjust(60));
			}
			// sLv 1 to 3 fills firstIllusion and 4 and up fills secondIllusion; a new illusion
			// overwrites the stored reference without destroying the old one.
			if (sLv < 4)
			{
				firstIllusion = illusionObject;
			}
			else
			{
				secondIllusion = illusionObject;
			}
		}
	}

	/// <summary>
	/// This runs only for the owning client, only with skill 423, and at most once per second,
	/// gated by nextChiroptophobiaTime.
	/// </summary>
	public virtual void Chiroptophobia()
	{
		if (!mChar.isMine || !mChar.hasSkill(423) || !(Time.time > nextChiroptophobiaTime))
		{
			return;
		}
		// The next allowed run is set before targets are searched, so the one-second gate holds
		// even when no target is found.
		nextChiroptophobiaTime = Time.time + 1f;
		// Subtracts the caster's own layer bit from the constant mask passed to
		// Damage.FindAreaTarget.
		int mask = 130816 - ((int)1 << base.gameObject.layer);
		Array targets = Damage.FindAreaTarget(myTransform.position, 12f, 5f, mask);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)targets);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			GameObject target = (GameObject)(current is GameObject ? current : RuntimeServices.Coerce(current, typeof(GameObject)));
			CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			// Fear level is the sum of the target's blind and confuse levels. With blind 2 and
			// confuse 1 it is 3: a target already at chiroptophobia 2 gets the status again at
			// level 3, while one at level 3 is skipped.
			int fearLv = characterControl.getStatusLv("blind") + characterControl.getStatusLv("confuse");
			if (characterControl.hp > 0 && fearLv > characterControl.getStatusLv("chiroptophobia"))
			{
				characterControl.RPC_AddStatus("chiroptophobia", fearLv, 60, 0, mChar.ActorNr);
			}
			UnityRuntimeServices.Update(enumerator, (object)target);
		}
	}

	/// <summary>
	/// Swaps places with the actor tID: the caster moves to the target's position and the target
	/// moves to mPos. The cooldown is set first, so it applies even when the lookup fails and the
	/// method returns early.
	/// </summary>
	public virtual void RPC_switch(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.addTimeOut("switch", mChar.agiAdjust(12f));
		object entry = PhotonClient.ActorNrList[(object)tID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if (!(UnityEngine.Object)(object)target)
		{
			return;
		}
		CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		myTransform.position = target.transform.position;
		target.transform.position = mPos;
		// nPosition is updated for both sides right after the transforms move, so the stored
		// positions match the swap.
		mChar.nPosition = myTransform.position;
		characterControl.nPosition = mPos;
		// The caster clears lock status 4, or 5 with skill 433; the illusions below always clear
		// 4. All of them also drop their current target.
		mChar.removeLockStatus(4 + (mChar.hasSkill(433) ? 1 : 0));
		mChar.releaseTarget();
		if ((UnityEngine.Object)firstIllusion)
		{
			CharacterControl characterControl2 = (CharacterControl)firstIllusion.GetComponent(typeof(CharacterControl));
			characterControl2.removeLockStatus(4);
			characterControl2.releaseTarget();
		}
		if ((UnityEngine.Object)secondIllusion)
		{
			CharacterControl characterControl3 = (CharacterControl)secondIllusion.GetComponent(typeof(CharacterControl));
			characterControl3.removeLockStatus(4);
			characterControl3.releaseTarget();
		}
		if (!(UnityEngine.Object)switchHitEffect)
		{
			switchHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/switch_hit", typeof(GameObject));
		}
		// The switch effect plays at the caster and at each live illusion, using each one's own
		// rotation.
		if ((UnityEngine.Object)(object)switchHitEffect != (UnityEngine.Object)null)
		{
			UnityEngine.Object.Instantiate((UnityEngine.Object)switchHitEffect, myTransform.position, myTransform.rotation);
			if ((UnityEngine.Object)firstIllusion)
			{
				UnityEngine.Object.Instantiate((UnityEngine.Object)switchHitEffect, firstIllusion.transform.position, firstIllusion.transform.rotation);
			}
			if ((UnityEngine.Object)secondIllusion)
			{
				UnityEngine.Object.Instantiate((UnityEngine.Object)switchHitEffect, secondIllusion.transform.position, secondIllusion.transform.rotation);
			}
		}
		else
		{
			Debug.LogError((object)"Cannot find switch_hit effect");
		}
		// Voices are skipped when the pvoice preference is 0. Otherwise they play for the owner,
		// or in game types above 4 when the local team equals mOriginalLayer − 7; for example,
		// layer 8 matches team 1.
		if (PlayerPrefs.GetInt("pvoice", 1) == 0)
		{
			return;
		}
		if (!(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			return;
		}
		// Random.Range with int bounds excludes the maximum, so this picks 0 or 1 and each voice
		// line has an even chance. The owner hears it at full volume and others at 0.75.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			if (!(UnityEngine.Object)switchVoice1)
			{
				switchVoice1 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/switch1", typeof(AudioClip));
			}
			if ((UnityEngine.Object)(object)switchVoice1 != (UnityEngine.Object)null)
			{
				audio.PlayOneShot(switchVoice1, mChar.isMine ? 1f : 0.75f);
			}
			else
			{
				Debug.LogError((object)"Cannot find switch1 voice");
			}
		}
		else
		{
			if (!(UnityEngine.Object)switchVoice2)
			{
				switchVoice2 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/switch2", typeof(AudioClip));
			}
			if ((UnityEngine.Object)(object)switchVoice2 != (UnityEngine.Object)null)
			{
				audio.PlayOneShot(switchVoice2, mChar.isMine ? 1f : 0.75f);
			}
			else
			{
				Debug.LogError((object)"Cannot find switch2_vc voice");
			}
		}
	}

	/// <summary>
	/// Moves the target hitID to hitPos and plays the swap effect there with the caster's rotation;
	/// the looked-up target is used without a null check.
	/// </summary>
	public virtual void RPC_swap_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		object entry = PhotonClient.ActorNrList[(object)hitID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		target.transform.position = hitPos;
		if (!(UnityEngine.Object)swapHitEffect)
		{
			swapHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/swap_hit", typeof(GameObject));
		}
		if ((UnityEngine.Object)swapHitEffect)
		{
			UnityEngine.Object.Instantiate((UnityEngine.Object)swapHitEffect, hitPos, myTransform.rotation);
		}
		else
		{
			Debug.LogError((object)"Cannot find swap_hit Effect");
		}
	}

	/// <summary>
	/// Plays the charm effect through the target's own CharacterControl.createEffect, at the
	/// target's position with the caster's rotation. A missing target or component skips
	/// everything.
	/// </summary>
	public virtual void RPC_charm_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		object entry = PhotonClient.ActorNrList[(object)hitID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if ((UnityEngine.Object)(object)target != (UnityEngine.Object)null)
		{
			CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)(object)characterControl != (UnityEngine.Object)null)
			{
				if (!(UnityEngine.Object)charmHitEffect)
				{
					charmHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/charm_hit", typeof(GameObject));
				}
				if ((UnityEngine.Object)charmHitEffect)
				{
					characterControl.createEffect(charmHitEffect, target.transform.position, myTransform.rotation);
				}
				else
				{
					Debug.LogError((object)"Cannot find charm_hit Effect");
				}
			}
		}
	}

	/// <summary>
	/// Draws the mind control ring on the owner and aims its bolt at hitObject. This happens only
	/// while the owner's command is "channel" or "mindControl", which is what the double-negated
	/// test reduces to.
	/// </summary>
	public virtual void createMindControlRing(GameObject ownerObject, GameObject hitObject)
	{
		CharacterControl characterControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));
		if (!(characterControl.myCommand != "channel") || !(characterControl.myCommand != "mindControl"))
		{
			if (!(UnityEngine.Object)mindControlRingEffect)
			{
				mindControlRingEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/mindControl_ring", typeof(GameObject));
			}
			if ((UnityEngine.Object)mindControlRingEffect)
			{
				GameObject ring = characterControl.createEffect(mindControlRingEffect, ownerObject.transform.position, ownerObject.transform.rotation);
				if ((UnityEngine.Object)ring != (UnityEngine.Object)null)
				{
					// The ring prefab must have a child named "BoltEmitter"; setting its
					// TargetCollider to the hit object's collider points the bolt at that object.
					GameObject emitterObject = ((Component)ring.transform.Find("BoltEmitter")).gameObject;
					if ((UnityEngine.Object)(object)emitterObject != (UnityEngine.Object)null)
					{
						BoltEmitter boltEmitter = (BoltEmitter)emitterObject.GetComponent(typeof(BoltEmitter));
						if ((UnityEngine.Object)boltEmitter != (UnityEngine.Object)null)
						{
							boltEmitter.TargetCollider = hitObject.collider;
						}
					}
				}
			}
			else
			{
				Debug.LogError((object)"Cannot find mindControl_ring Effect");
			}
		}
	}

	/// <summary>
	/// Ends mind control: it removes the status from actor tID if that actor still exists, then
	/// resets the caster to standby and sends "channel0" to each live illusion.
	/// </summary>
	public virtual void RPC_mindControl0(Vector3 mPos, Vector3 tDir, int tID)
	{
		object entry = PhotonClient.ActorNrList[(object)tID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if ((UnityEngine.Object)target != (UnityEngine.Object)null)
		{
			CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			characterControl.removeStatus("mindControl");
		}
		// Only the local player's camera lock and mindControlTarget are cleared; the other resets
		// below run on every client.
		if ((UnityEngine.Object)(object)gameObject == (UnityEngine.Object)(object)Game.mPlayer)
		{
			PlayerCameraControl playerCameraControl = (PlayerCameraControl)Camera.main.GetComponent(typeof(PlayerCameraControl));
			playerCameraControl.lockedTarget = null;
			playerCameraControl.isLocked = false;
			mindControlTarget = null;
		}
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		// nPosition is pinned to where the caster stands now, so the caster stays at the spot
		// where channeling stopped.
		mChar.nPosition = myTransform.position;
		if ((UnityEngine.Object)firstIllusion)
		{
			firstIllusion.SendMessage("channel0");
		}
		if ((UnityEngine.Object)secondIllusion)
		{
			secondIllusion.SendMessage("channel0");
		}
	}

	/// <summary>
	/// The highest Dream Burst skill wins: 363 gives 3, 362 gives 2, 361 gives 1, none gives 0.
	/// </summary>
	public virtual int getDreamBurstLv()
	{
		return (mChar.hasSkill(363) ? 3 : (mChar.hasSkill(362) ? 2 : (mChar.hasSkill(361) ? 1 : 0)));
	}

	/// <summary>
	/// Plays the Dream Burst hit effect and sound on the target. The local player also gets a short
	/// motion blur on the main camera.
	/// </summary>
	public virtual void RPC_dreamBurst_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		object entry = PhotonClient.ActorNrList[(object)hitID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if ((UnityEngine.Object)(object)target != (UnityEngine.Object)null)
		{
			CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)(object)characterControl != (UnityEngine.Object)null)
			{
				if (!(UnityEngine.Object)dreamBurstHitEffect)
				{
					dreamBurstHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/dreamBurst_hit", typeof(GameObject));
				}
				if ((UnityEngine.Object)(object)dreamBurstHitEffect != (UnityEngine.Object)null)
				{
					// The effect is placed 0.4 units back along −hitDir from the centre of the
					// target's collider bounds, not at hitPos.
					characterControl.createEffect(dreamBurstHitEffect, target.collider.bounds.center - 0.4f * hitDir, myTransform.rotation);
				}
				else
				{
					Debug.LogError((object)"Cannot find dreamBurst_hit Effect");
				}
				if (!(UnityEngine.Object)dreamBurstHitSound)
				{
					dreamBurstHitSound = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/dreamBurst_hit", typeof(AudioClip));
				}
				if ((UnityEngine.Object)dreamBurstHitSound)
				{
					audio.PlayOneShot(dreamBurstHitSound);
				}
				else
				{
					Debug.LogError((object)"Cannot find dreamBurst_hitFX sound");
				}
				if ((UnityEngine.Object)(object)gameObject == (UnityEngine.Object)(object)Game.mPlayer)
				{
					CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect));
					cameraEffect.AddMotionBlur(2f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0.1f, 0f, 0f, 0.1f));
				}
			}
		}
	}

	private int getDarkIntentionLv()
	{
		return mChar.hasSkill(411) ? 1 : 0;
	}

	/// <summary>
	/// Returns 0 without skill 421; otherwise 3, or 4 when Dark Intention (skill 411) adds 1.
	/// </summary>
	private int getMercilessDrainLv()
	{
		return (!mChar.hasSkill(421)) ? 0 : (3 + getDarkIntentionLv());
	}

	/// <summary>
	/// Sets a 120-second, agility-adjusted cooldown, plays a voice line under the same rules as
	/// RPC_switch, then consumes both illusions and heals for a fifth of their remaining hp.
	/// </summary>
	public virtual void RPC_shadowSacrifice(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionTime = Time.time;
		mChar.addTimeOut("shadowSacrifice", mChar.agiAdjust(120f));
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!(UnityEngine.Object)shadowSacrificeVoice1)
				{
					shadowSacrificeVoice1 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowSacrifice1", typeof(AudioClip));
				}
				if ((UnityEngine.Object)shadowSacrificeVoice1)
				{
					audio.PlayOneShot(shadowSacrificeVoice1, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError((object)"Cannot find shadowSacrifice1 voice");
				}
			}
			else
			{
				if (!(UnityEngine.Object)shadowSacrificeVoice2)
				{
					shadowSacrificeVoice2 = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowSacrifice2", typeof(AudioClip));
				}
				if ((UnityEngine.Object)shadowSacrificeVoice2)
				{
					audio.PlayOneShot(shadowSacrificeVoice2, mChar.isMine ? 1f : 0.75f);
				}
				else
				{
					Debug.LogError((object)"Cannot find shadowSacrifice2 voice");
				}
			}
		}
		int healAmount = 0;
		if ((UnityEngine.Object)firstIllusion)
		{
			CharacterControl characterControl = (CharacterControl)firstIllusion.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)characterControl != (UnityEngine.Object)null)
			{
				// Each illusion's hp is read before it is told to disappear. The shares are
				// rounded up separately: hp 101 gives ceil(20.2) = 21.
				healAmount += Mathf.CeilToInt(0.2f * (float)characterControl.hp);
			}
			Bat_illusion bat_illusion = (Bat_illusion)firstIllusion.GetComponent(typeof(Bat_illusion));
			if ((UnityEngine.Object)bat_illusion != (UnityEngine.Object)null)
			{
				bat_illusion.RPC_disappear(firstIllusion.transform.position, firstIllusion.transform.forward, 0);
			}
		}
		if ((UnityEngine.Object)secondIllusion)
		{
			CharacterControl characterControl2 = (CharacterControl)secondIllusion.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)characterControl2 != (UnityEngine.Object)null)
			{
				healAmount += Mathf.CeilToInt(0.2f * (float)characterControl2.hp);
			}
			Bat_illusion bat_illusion2 = (Bat_illusion)secondIllusion.GetComponent(typeof(Bat_illusion));
			if ((UnityEngine.Object)bat_illusion2 != (UnityEngine.Object)null)
			{
				bat_illusion2.RPC_disappear(secondIllusion.transform.position, secondIllusion.transform.forward, 0);
			}
		}
		if (!(UnityEngine.Object)shadowSacrificeRingEffect)
		{
			shadowSacrificeRingEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/shadowSacrifice_ring", typeof(GameObject));
		}
		if ((UnityEngine.Object)shadowSacrificeRingEffect)
		{
			mChar.createEffect(shadowSacrificeRingEffect, myTransform.position, myTransform.rotation);
		}
		else
		{
			Debug.LogError((object)"Cannot find shadowSacrifice_ring Effect");
		}
		// The heal is only sent from the owning client and only when at least one illusion added
		// hp; with none alive, only the ring effect plays.
		if (healAmount > 0 && mChar.isMine)
		{
			mChar.RPC_AddHeal(413, healAmount, 0, 0, 0, 0, mChar.ActorNr);
		}
	}

	/// <summary>
	/// Shows the Soul Eater hit on the target. The owning client then deals bonus damage that
	/// scales with the summed levels of the target's debuffs.
	/// </summary>
	public virtual void RPC_soulEater_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		object entry = PhotonClient.ActorNrList[(object)hitID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if (!(UnityEngine.Object)target)
		{
			return;
		}
		CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if (!(UnityEngine.Object)characterControl)
		{
			return;
		}
		if (!(UnityEngine.Object)soulEaterHitEffect)
		{
			soulEaterHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/soulEater_hit", typeof(GameObject));
		}
		if ((UnityEngine.Object)soulEaterHitEffect)
		{
			characterControl.createEffect(soulEaterHitEffect, target.transform.position, myTransform.rotation);
		}
		else
		{
			Debug.LogError((object)"Cannot find soulEater_hit Effect");
		}
		// Throttles the hit sound to once per 0.2 seconds, so several hits in one burst play it
		// only once.
		if (!(soulEaterHitSoundTime >= Time.time))
		{
			soulEaterHitSoundTime = Time.time + 0.2f;
			if (!(UnityEngine.Object)soulEaterHitSound)
			{
				soulEaterHitSound = (AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/soulEater_hit", typeof(AudioClip));
			}
			if ((UnityEngine.Object)soulEaterHitSound)
			{
				audio.PlayOneShot(soulEaterHitSound, 1f);
			}
			else
			{
				Debug.LogError((object)"Missing soulEater_hitFx sounds");
			}
		}
		if (!mChar.isMine)
		{
			return;
		}
		int debuffLv = 0;
		// Only statuses whose isDebuff() is true count, and their sLv values are added up.
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)characterControl.mStatusList);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			statusClass status = (statusClass)(current is statusClass ? current : RuntimeServices.Coerce(current, typeof(statusClass)));
			if (status.isDebuff())
			{
				debuffLv += status.sLv;
			}
			UnityRuntimeServices.Update(enumerator, (object)status);
		}
		if (debuffLv > 0)
		{
			// Damage is 39 per debuff level, clamped to 39 to 1333: level 3 gives 117, while level
			// 35 would give 1365 and is capped at 1333.
			characterControl.RPC_AddEffectDamage(442, Mathf.Clamp(debuffLv * 39, 39, 1333), 0, 0, Vector3.zero, mChar.ActorNr);
		}
	}

	/// <summary>
	/// Shows the Paranoia hit on the target. The owning client then deals bonus damage based on how
	/// many living allies are near the target.
	/// </summary>
	public virtual void RPC_paranoia_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		object entry = PhotonClient.ActorNrList[(object)hitID];
		GameObject target = (GameObject)(entry is GameObject ? entry : RuntimeServices.Coerce(entry, typeof(GameObject)));
		if (!(UnityEngine.Object)target)
		{
			return;
		}
		CharacterControl characterControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
		if (!(UnityEngine.Object)characterControl)
		{
			return;
		}
		if (!(UnityEngine.Object)paranoiaHitEffect)
		{
			paranoiaHitEffect = (GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/paranoia_hit", typeof(GameObject));
		}
		if ((UnityEngine.Object)paranoiaHitEffect)
		{
			characterControl.createEffect(paranoiaHitEffect, target.transform.position, myTransform.rotation);
		}
		else
		{
			Debug.LogError((object)"Cannot find paranoia_hit Effect");
		}
		if (!mChar.isMine)
		{
			return;
		}
		int friendCount = 0;
		// Allies are searched within 24 units of the target on the target's layer, and only those
		// with a CharacterControl and hp above 0 are counted.
		Array friends = Hate.findFriends(target.transform.position, 24f, target.layer);
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object)friends);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			GameObject friend = (GameObject)(current is GameObject ? current : RuntimeServices.Coerce(current, typeof(GameObject)));
			CharacterControl friendControl = (CharacterControl)friend.GetComponent(typeof(CharacterControl));
			if ((UnityEngine.Object)friendControl && friendControl.hp > 0)
			{
				friendCount++;
			}
			UnityRuntimeServices.Update(enumerator, (object)friend);
		}
		if (friendCount > 0)
		{
			// Damage is 100 per counted ally, clamped to 100 to 1000: 4 allies give 400 and 12
			// give 1000. With no living allies no damage is sent.
			characterControl.RPC_AddEffectDamage(434, Mathf.Clamp(friendCount * 100, 100, 1000), 0, 0, Vector3.zero, mChar.ActorNr);
		}
	}
}
