/*
 * Runs a Monkey character's support skills, its Gaos summon, its emotes and its item, mount and
 * coin use as network-called RPC_ methods. Most support RPCs first play their ring effect, camera
 * shake or voice on every client, loading each prefab or clip from Resources into a cached field
 * on first use. Then, only on the owning client (characterControl.isMine), they derive a skill
 * level and apply hits, heals or statuses. The useItem, useMount, useCoin and doEmotion entry
 * points run the matching RPC locally as a coroutine and then forward it to other clients through
 * ActionEvent. Longer actions are handed to nested generator or Routine classes that wrap this
 * instance.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Monkey : MonoBehaviour
{
	/// <summary>
	/// Creates a Gaos summon at mPos facing tDir and links it to this character as summoner. Any
	/// summon already held in summonObject is told to unsummon first, so this character keeps only
	/// one summon reference.
	/// </summary>
	public virtual void RPC_summonGaos_create(Vector3 mPos, Vector3 tDir, int tID)
	{
		// Only the local player's own character spends the item and refreshes the item menu;
		// remote copies of the same RPC only build the summon.
		if (characterControl.isMine && gameObject == Game.mPlayer)
		{
			CharacterData.current.removeInventory("m_spo5", 1);
			if (gameGui)
				gameGui.ResetItemMenu();
		}
		// Skill 422 adds an extra ring effect at the caster; it does not change how the summon
		// itself is built.
		if (characterControl.hasSkill(422))
		{
			if (!bigCastRingEffect)
				bigCastRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (bigCastRingEffect)
				Instantiate(bigCastRingEffect, myTransform.position, myTransform.rotation);
			else
				Debug.LogError("Cannot find volcanicSoul_ring Effect");
		}
		if (summonObject)
			summonObject.SendMessage("unsummon");
		// The prefab is loaded once and kept in gaosPrefab; if loading fails, an error is logged
		// on each call and no summon is created.
		if (!gaosPrefab)
			gaosPrefab = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gaos/Gaos", typeof(GameObject));
		if (gaosPrefab)
			summonObject = (GameObject)Instantiate(gaosPrefab, mPos, Quaternion.LookRotation(tDir));
		else
			Debug.LogError("Cannot find gaos gameObject");
		// When instantiation failed, everything below is skipped, so eMonSummonType and the
		// summon's ownership fields are left as they were.
		if (summonObject)
		{
			summonObject.layer = characterControl.mOriginalLayer;
			eMonSummonType = eMonkeySummonType.gaos;
			CharacterControl summonControl = summonObject.GetComponent(typeof(CharacterControl)) as CharacterControl;
			if (summonControl != null)
			{
				for (int i = tID; i < 9999; i++)
				{
					if (PhotonClient.ActorNrList[i] == null)
					{
						PhotonClient.ActorNrList.Remove(summonControl.ActorNr);
						PhotonClient.ActorNrList.Add(summonControl.ActorNr, gameObject);
						summonControl.ActorNr = i;
						break;
					}
					Debug.Log("ActorNr: " + summonControl.ActorNr + " already existed");
				}
				// The id is built from the owner: ownerID % 90 is taken first and then times 1000.
				// For ownerID 1234, 1234 % 90 = 64, giving 100000 + 64000 + SummonSlot(...) =
				// 164000 + slot.
				summonControl.ActorNr = 100000 + characterControl.ownerID % 90 * 1000 + TTOModelLoader.SummonSlot(summonControl);
				// Registers the summon under its new id so that later lookups by ActorNr, such as
				// tID in other RPCs, resolve to this object.
				PhotonClient.ActorNrList[summonControl.ActorNr] = summonControl.gameObject;
				summonControl.ownerID = characterControl.ownerID;
				summonControl.ownerName = characterControl.ownerName;
				summonControl.ownerGuild = characterControl.ownerGuild;
				summonControl.mGuildIcon = characterControl.mGuildIcon;
				summonControl.isPlayer = false;
				summonControl.isControlled = false;
				summonControl.isSummon = true;
				summonControl.mSummoner = gameObject;
				summonControl.mOriginalLayer = characterControl.mOriginalLayer;
				// The summon is controlled locally only on the client whose PlayerData.UID matches
				// the copied owner id; every other client treats it as remote.
				if (summonControl.ownerID == PlayerData.UID)
					summonControl.isMine = true;
				else
					summonControl.isMine = false;
				summonControl.nPosition = mPos;
				summonControl.nSpeed = 0f;
				// The summon icon is set only on the local player's own GUI.
				if (Game.mPlayer && gameObject == Game.mPlayer && gameGui)
					gameGui.SetSummonChar(summonControl, (Texture)Resources.Load("GameGui/Icons/Summons/Gaos", typeof(Texture)));
			}
			// The Gaos coroutine receives the summoner's ActorNr, not the summon's.
			Gaos gaos = summonObject.GetComponent(typeof(Gaos)) as Gaos;
			if ((bool)gaos)
				gaos.StartCoroutine_Auto(gaos.summon(characterControl.ActorNr));
		}
	}

	private void onSupport()
	{
	}

	/// <summary>
	/// The nested generator receives only this instance; mPos, tDir and tID are not passed on.
	/// </summary>
	public virtual IEnumerator RPC_obsidianFang(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.ObsidianFangGenerator(this).GetEnumerator();
	}

	/// <summary>
	/// Spawns the hit effect at the hit point, oriented along hitDir; it applies no damage itself.
	/// </summary>
	public virtual void RPC_obsidianFang_hit(Vector3 hitPos, Vector3 hitDir, int tID)
	{
		if (!obsidianFangHitEffect)
			obsidianFangHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/obsidianFang_hit", typeof(GameObject));
		if (obsidianFangHitEffect)
			Instantiate(obsidianFangHitEffect, hitPos, Quaternion.LookRotation(hitDir));
		else
			Debug.LogError("Cannot find obsidianFang_hit Effect");
	}

	/// <summary>
	/// Registers the timeout, plays the ring effect, camera shake and a voice on every client, then
	/// on the owner hits enemies around the caster.
	/// </summary>
	public virtual void RPC_stunningGround(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.addTimeOut("stunningGround", 600f);
		if (!stunningGroundRingEffect)
			stunningGroundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Effects/stunningGround_ring", typeof(GameObject));
		if (stunningGroundRingEffect)
			characterControl.createEffect(stunningGroundRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find stunningGround_ring Effect");
		// sqrMagnitude < 400 means the camera is closer than 20 units; farther viewers get no
		// shake.
		if ((Camera.main.transform.position - myTransform.position).sqrMagnitude < 400f)
			Camera.main.SendMessage("AddCamereShake", 0.3f);
		// Voices play only if the "pvoice" preference (default 1) is non-zero, and only for the
		// owner or, when Game.mGameType > 4, for players whose team equals the caster's original
		// layer minus 7.
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == characterControl.mOriginalLayer - 7)))
		{
			// Random.Range with int bounds excludes the upper bound, so this picks 0 or 1 with
			// equal chance between the two voice clips.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!stunningGround1Voice)
					stunningGround1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround1", typeof(AudioClip));
				if (stunningGround1Voice)
					audio.PlayOneShot(stunningGround1Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find stunningGround1 voice");
			}
			else
			{
				if (!stunningGround2Voice)
					stunningGround2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/stunningGround2", typeof(AudioClip));
				if (stunningGround2Voice)
					audio.PlayOneShot(stunningGround2Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find stunningGround2 voice");
			}
		}
		if (characterControl.isMine)
		{
			// Level comes from the stored type level, clamped to 0..60. If it exceeds the
			// character's Lv, it is replaced by the floored average. Example: typeLv 75 clamps to
			// 60, and with Lv 20 it becomes floor(0.5 * 80) = 40.
			int typeLv = CharacterData.getTypeLv("Bison");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			// A level of 0 (no stored type level) applies nothing and logs an error instead.
			if (level > 0)
			{
				// 0x1FF00 sets the bits for layers 8 through 16. Subtracting the caster's own
				// layer bit clears it when that layer lies in that range; for layer 9 the mask is
				// 0x1FD00.
				int layerMask = 0x1FF00 - (1 << gameObject.layer);
				Array array = Damage.FindAreaTarget(myTransform.position, 6f, 4f, layerMask);
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					// Entries of the untyped Array that are not already GameObjects are converted
					// with RuntimeServices.Coerce before use.
					GameObject candidate = current as GameObject;
					if (candidate == null)
					{
						candidate = (GameObject)RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject target = candidate;
					// Each found target gets hit id 172, with the derived level passed in both
					// level arguments and Vector3.up as the direction.
					characterControl.hit(172, target, level, level, 0, Vector3.up);
					UnityRuntimeServices.Update(enumerator, target);
				}
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Heals the caster and up to five other characters on the caster's own layer.
	/// </summary>
	public virtual void RPC_psalmOfEnergy(Vector3 mPos, Vector3 tDir, int tID)
	{
		Monkey monkey = this;
		characterControl.addTimeOut("psalmOfEnergy", 600f);
		monkey.onSupport();
		if (!psalmOfEnergyRingEffect)
			psalmOfEnergyRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/psalmOfEnergy_ring", typeof(GameObject));
		if (psalmOfEnergyRingEffect)
			characterControl.createEffect(psalmOfEnergyRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find psalmOfEnergy_ring Effect");
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Panda");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			if (level > 0)
			{
				// The caster's own heal uses the full level in the fourth argument; the allies
				// below get half of it.
				characterControl.RPC_AddHeal(173, 0, 0, level, 0, 0, characterControl.ActorNr);
				// Unlike the damage skills, the mask holds only the caster's layer, so only
				// same-layer characters are found.
				int layerMask = 1 << gameObject.layer;
				Array array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, layerMask);
				int healedCount = 0;
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						current = RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject ally = (GameObject)current;
					// The caster is skipped here because it was already healed above. healedCount
					// rises even when a target has no CharacterControl, so at most five targets
					// are processed.
					if (ally != this.gameObject && healedCount < 5)
					{
						CharacterControl targetControl = ally.GetComponent(typeof(CharacterControl)) as CharacterControl;
						UnityRuntimeServices.Update(enumerator, ally);
						if ((bool)targetControl)
							targetControl.RPC_AddHeal(173, 0, 0, Mathf.FloorToInt((float)level * 0.5f), 0, 0, characterControl.ActorNr);
						healedCount++;
					}
				}
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Same flow as the Bison skill, but the owner gains a "seaAegis" status on itself instead of
	/// hitting targets.
	/// </summary>
	public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.addTimeOut("seaAegis", 600f);
		if (!seaAegisRingEffect)
			seaAegisRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring", typeof(GameObject));
		if (seaAegisRingEffect)
			characterControl.createEffect(seaAegisRingEffect, myTransform.position, myTransform.rotation);
		else
			Debug.LogError("Cannot find assassinate_hit Effect");
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == characterControl.mOriginalLayer - 7)))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!seaAegis1Voice)
					seaAegis1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1", typeof(AudioClip));
				if (seaAegis1Voice)
					audio.PlayOneShot(seaAegis1Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find seaAegis1 voice");
			}
			else
			{
				if (!seaAegis2Voice)
					seaAegis2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2", typeof(AudioClip));
				if (seaAegis2Voice)
					audio.PlayOneShot(seaAegis2Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find seaAegis2 voice");
			}
		}
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Whale");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			// The status uses fixed arguments 9 and 12 with the derived level; it is applied only
			// to the caster.
			if (level > 0)
				characterControl.RPC_AddStatus("seaAegis", 9, 12, level, characterControl.ActorNr);
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Unlike the other generators, this one also receives tID.
	/// </summary>
	public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.AssassinateGenerator(tID, this).GetEnumerator();
	}

	/// <summary>
	/// Plays the ring effect and, on the owner, puts a "zephyrLore" status on the caster; there is
	/// no voice for this skill.
	/// </summary>
	public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
	{
		Monkey monkey = this;
		characterControl.addTimeOut("zephyrLore", 600f);
		monkey.onSupport();
		if (!zephyrLoreRingEffect)
			zephyrLoreRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring", typeof(GameObject));
		if (zephyrLoreRingEffect)
			characterControl.createEffect(zephyrLoreRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find zephyrLore_ring Effect");
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Chameleon");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			if (level > 0)
				characterControl.RPC_AddStatus("zephyrLore", 9, 12, level, characterControl.ActorNr);
			else
				Debug.LogError("Support Skill Error");
		}
	}

	public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.MineWalkerGenerator(this).GetEnumerator();
	}

	/// <summary>
	/// Restores a share of the target's maxima. The target is looked up by tID, and nothing
	/// happens, not even the effect, when tID is 0 or resolves to nothing.
	/// </summary>
	public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
	{
		Monkey monkey = this;
		characterControl.addTimeOut("replenishment", 600f);
		monkey.onSupport();
		// Looks up tID in the actor registry, coercing the entry to GameObject when it is stored
		// as another type.
		object item = PhotonClient.ActorNrList[tID];
		if (!(item is GameObject))
		{
			item = RuntimeServices.Coerce(item, typeof(GameObject));
		}
		GameObject target = (GameObject)item;
		if ((bool)target && tID != 0)
		{
			CharacterControl targetControl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
			if ((bool)targetControl)
			{
				// The ring effect is drawn at the caster's position, not at the target.
				if (!replenishmentRingEffect)
					replenishmentRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring", typeof(GameObject));
				if (replenishmentRingEffect)
					characterControl.createEffect(replenishmentRingEffect, myTransform.position, Quaternion.identity);
				else
					Debug.LogError("Cannot find replenishment_ring Effect");
				if (characterControl.isMine)
				{
					int typeLv = CharacterData.getTypeLv("Rabbit");
					int level = Mathf.Clamp(typeLv, 0, 60);
					if (level > characterControl.Lv)
						level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
					// Each restored amount is level percent of the target's maximum. With level 40
					// and mhp 1000, floor(40 * 0.01 * 1000) = 400.
					if (level > 0)
						targetControl.RPC_AddHeal(178, Mathf.FloorToInt((float)level * 0.01f * targetControl.mhp), Mathf.FloorToInt((float)level * 0.01f * targetControl.mmp), Mathf.FloorToInt((float)level * 0.01f * targetControl.msp), Mathf.FloorToInt((float)level * 0.01f * targetControl.mko), 0, characterControl.ActorNr);
					else
						Debug.LogError("Support Skill Error");
				}
			}
		}
	}

	/// <summary>
	/// Puts the "elementalBound" status on every character found on the other layers covered by
	/// 0x1FF00 within the search area.
	/// </summary>
	public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
	{
		Monkey monkey = this;
		characterControl.addTimeOut("elementalBound", 600f);
		monkey.onSupport();
		if (!elementalBoundRingEffect)
			elementalBoundRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring", typeof(GameObject));
		if (elementalBoundRingEffect)
			characterControl.createEffect(elementalBoundRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find elementalBound_ring Effect");
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Monkey");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			if (level > 0)
			{
				int layerMask = 0x1FF00 - (1 << gameObject.layer);
				Array array = Damage.FindAreaTarget(myTransform.position, 12f, 4f, layerMask);
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is GameObject))
					{
						current = RuntimeServices.Coerce(current, typeof(GameObject));
					}
					GameObject target = (GameObject)current;
					CharacterControl targetControl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
					UnityRuntimeServices.Update(enumerator, target);
					if ((bool)targetControl)
						targetControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt((float)(0.2 * (double)level)), 0, characterControl.ActorNr);
				}
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// The nested generator receives only this instance.
	/// </summary>
	public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.DivineChannelGenerator(this).GetEnumerator();
	}

	/// <summary>
	/// Restores a resource on the caster and then starts the "astralShift" status.
	/// </summary>
	public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.addTimeOut("astralShift", 600f);
		if (!astralShiftRingEffect)
			astralShiftRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring", typeof(GameObject));
		if (astralShiftRingEffect)
			characterControl.createEffect(astralShiftRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find astralShift_ring Effect");
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == characterControl.mOriginalLayer - 7)))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!astralShift1Voice)
					astralShift1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1", typeof(AudioClip));
				if (astralShift1Voice)
					audio.PlayOneShot(astralShift1Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find astralShift1 voice");
			}
			else
			{
				if (!astralShift2Voice)
					astralShift2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2", typeof(AudioClip));
				if (astralShift2Voice)
					audio.PlayOneShot(astralShift2Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find astralShift2 voice");
			}
		}
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Penguin");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			if (level > 0)
			{
				// The third heal argument is level * 3; level 40 gives 120.
				characterControl.RPC_AddHeal(180, 0, Mathf.FloorToInt((float)(level * 3)), 0, 0, 0, characterControl.ActorNr);
				// The status is applied through the local addStatus coroutine, while the other
				// support skills call RPC_AddStatus.
				characterControl.StartCoroutine_Auto(characterControl.addStatus("astralShift", 9, 12, level, characterControl.ActorNr));
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// On the owner, puts the "bloodCarnage" status on the character whose ActorNr is tID. The
	/// effect and voice still play for the caster even if tID resolves to nothing.
	/// </summary>
	public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
	{
		characterControl.addTimeOut("bloodCarnage", 600f);
		if (!bloodCarnageRingEffect)
			bloodCarnageRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring", typeof(GameObject));
		if (bloodCarnageRingEffect)
			characterControl.createEffect(bloodCarnageRingEffect, myTransform.position, Quaternion.identity);
		else
			Debug.LogError("Cannot find bloodCarnage_ring Effect");
		if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (characterControl.isMine || (Game.mGameType > 4 && Game.mTeam == characterControl.mOriginalLayer - 7)))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!bloodCarnage1Voice)
					bloodCarnage1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1", typeof(AudioClip));
				if (bloodCarnage1Voice)
					audio.PlayOneShot(bloodCarnage1Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find bloodCarnage1 voice");
			}
			else
			{
				if (!bloodCarnage2Voice)
					bloodCarnage2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2", typeof(AudioClip));
				if (bloodCarnage2Voice)
					audio.PlayOneShot(bloodCarnage2Voice, (!characterControl.isMine) ? 0.75f : 1f);
				else
					Debug.LogError("Cannot find bloodCarnage2 voice");
			}
		}
		if (characterControl.isMine)
		{
			int typeLv = CharacterData.getTypeLv("Bat");
			int level = Mathf.Clamp(typeLv, 0, 60);
			if (level > characterControl.Lv)
				level = Mathf.FloorToInt((float)(0.5 * (level + characterControl.Lv)));
			if (level > 0)
			{
				object item = PhotonClient.ActorNrList[tID];
				if (!(item is GameObject))
				{
					item = RuntimeServices.Coerce(item, typeof(GameObject));
				}
				GameObject target = (GameObject)item;
				if ((bool)target)
				{
					CharacterControl targetControl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
					if ((bool)targetControl)
						targetControl.RPC_AddStatus("bloodCarnage", 9, 12, level, characterControl.ActorNr);
				}
			}
			else
				Debug.LogError("Support Skill Error");
		}
	}

	/// <summary>
	/// Expects emotionArray to hold the emotion name at index 0, a Vector3 at index 1 and a target
	/// at index 2. Only the owning client acts.
	/// </summary>
	public virtual void doEmotion(Array emotionArray)
	{
		if (characterControl.isMine)
		{
			object emotionType = emotionArray[0];
			// The unboxing cast requires index 1 to be a Vector3; the value itself is discarded.
			_ = (Vector3)emotionArray[1];
			Vector3 forward = myTransform.forward;
			object targetItem = emotionArray[2];
			if (!(targetItem is GameObject))
			{
				targetItem = RuntimeServices.Coerce(targetItem, typeof(GameObject));
			}
			GameObject target = (GameObject)targetItem;
			int targetID = 0;
			if ((bool)target)
			{
				CharacterControl targetControl = target.GetComponent(typeof(CharacterControl)) as CharacterControl;
				if ((bool)targetControl)
				{
					targetID = targetControl.ActorNr;
					// Except for sit and sleep, the character turns toward a valid target. A
					// missing target keeps the current forward, and targetID stays 0.
					if (!RuntimeServices.EqualityOperator(emotionType, "emo_sit") && !RuntimeServices.EqualityOperator(emotionType, "emo_sleep"))
					{
						// Math.vFlat is applied to the offset before normalizing, and the result
						// becomes the facing passed to both calls below.
						Vector3 vector = Math.vFlat(target.transform.position - myTransform.position);
						forward = vector.normalized;
					}
				}
			}
			// Emotes start only from standby, run or an ongoing emotion; any other action state
			// ignores the request.
			if (characterControl.actionState == "standby" || characterControl.actionState == "run" || characterControl.actionState == "emotion")
			{
				Monkey monkey = this;
				Monkey monkey2 = this;
				object emotionName = emotionType;
				if (!(emotionType is string))
				{
					emotionName = RuntimeServices.Coerce(emotionName, typeof(string));
				}
				// The emote runs locally first and is then broadcast with the same name, position,
				// facing and target id. Unlike the use* methods, the broadcast is not gated on
				// PhotonClient.IsInitialized.
				monkey.StartCoroutine_Auto(monkey2.RPC_emotion((string)emotionName, myTransform.position, forward, targetID));
				Monkey monkey3 = this;
				object eventName = emotionType;
				if (!(emotionType is string))
				{
					eventName = RuntimeServices.Coerce(eventName, typeof(string));
				}
				monkey3.ActionEvent((string)eventName, myTransform.position, forward, targetID);
			}
		}
	}

	public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.EmotionGenerator(eType, mPos, tDir, this).GetEnumerator();
	}

	/// <summary>
	/// Ends an emote by returning to standby. It does nothing when the character is not in the
	/// emotion state.
	/// </summary>
	public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
	{
		if (characterControl.actionState == "emotion")
		{
			characterControl.actionState = "standby";
			characterControl.actionTime = Time.time;
			characterControl.myCommand = "none";
			// Remote copies snap their network position and direction targets to the current
			// transform, so they do not drift toward stale interpolation targets.
			if (!characterControl.isMine)
			{
				characterControl.nPosition = myTransform.position;
				characterControl.oPosition = myTransform.position;
				characterControl.nDirection = myTransform.forward;
			}
		}
	}

	/// <summary>
	/// Maps an item code to a numeric id in groups of ten. An unknown code logs an error and leaves
	/// the id at 0, so nothing is used.
	/// </summary>
	public virtual void useItem(string nItem)
	{
		int itemID = 0;
		string text = nItem;
		if (text == "f_fwk1")
			itemID = 81;
		else if (text == "f_fwk2")
			itemID = 82;
		else if (text == "f_fwk3")
			itemID = 83;
		else if (text == "f_fwk4")
			itemID = 84;
		else if (text == "f_fwk5")
			itemID = 85;
		else if (text == "f_fwk6")
			itemID = 86;
		else if (text == "f_fwk7")
			itemID = 87;
		else if (text == "f_bmb1")
			itemID = 91;
		else if (text == "f_bmb2")
			itemID = 92;
		else if (text == "f_bmb3")
			itemID = 93;
		else if (text == "f_bmb4")
			itemID = 94;
		else if (text == "f_bmb5")
			itemID = 95;
		else if (text == "f_bmb6")
			itemID = 96;
		else if (text == "f_wfg1")
			itemID = 101;
		else if (text == "f_wfg2")
			itemID = 102;
		else if (text == "f_wfg3")
			itemID = 103;
		else if (text == "f_wfg4")
			itemID = 104;
		else if (text == "f_ebs1")
			itemID = 111;
		else if (text == "f_ebs2")
			itemID = 112;
		else if (text == "f_skl1")
			itemID = 121;
		else if (text == "f_skl2")
			itemID = 122;
		else if (text == "f_wtb1")
			itemID = 131;
		else if (text == "f_ppl1")
			itemID = 141;
		else if (text == "f_wdv1")
			itemID = 151;
		else if (text == "f_ahb1")
			itemID = 201;
		else if (text == "f_amb1")
			itemID = 202;
		else if (text == "f_asb1")
			itemID = 203;
		else if (text == "f_akb1")
			itemID = 204;
		else
			Debug.LogError("Unknown used item command :" + nItem);
		// Only the owner triggers the item. It runs locally and is sent to others only when the
		// Photon client is initialized.
		if (characterControl.isMine && itemID != 0)
		{
			StartCoroutine_Auto(RPC_useItem(myTransform.position, myTransform.forward, itemID));
			if (PhotonClient.IsInitialized())
				ActionEvent("RPC_useItem", myTransform.position, myTransform.forward, itemID);
		}
	}

	/// <summary>
	/// The Routine wrapper carries mPos, tDir and tID into UseSpecialItem.
	/// </summary>
	public virtual IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.UseSpecialItemRoutine(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// MountData.getID returns 0 for an unrecognised mount, which stops the call.
	/// </summary>
	public virtual void useMount(string nMount)
	{
		int id = MountData.getID(nMount);
		if (characterControl.isMine && id != 0)
		{
			// The same position from getExpandPos is used for both the local coroutine and the
			// broadcast, so all clients spawn the mount at one spot.
			Vector3 expandPos = Math.getExpandPos(gameObject.transform.position, 1f, 1f);
			StartCoroutine_Auto(RPC_useMount(expandPos, gameObject.transform.forward, id));
			if (PhotonClient.IsInitialized())
				ActionEvent("RPC_useMount", expandPos, gameObject.transform.forward, id);
		}
	}

	public virtual IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.SummonMountRoutine(mPos, tDir, tID, this).GetEnumerator();
	}

	/// <summary>
	/// The coin code from CoinData.getCode must be non-zero. The coin is spawned at the character's
	/// current position and facing.
	/// </summary>
	public virtual void useCoin(string nCoin)
	{
		int code = CoinData.getCode(nCoin);
		if (characterControl.isMine && code != 0)
		{
			StartCoroutine_Auto(RPC_useCoin(gameObject.transform.position, gameObject.transform.forward, code));
			if (PhotonClient.IsInitialized())
				ActionEvent("RPC_useCoin", gameObject.transform.position, gameObject.transform.forward, code);
		}
	}

	public virtual IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID)
	{
		return new Monkey.SummonCoinRoutine(mPos, tDir, tID, this).GetEnumerator();
	}
	// The coroutine classes named above, each running the method that holds its body.
	internal sealed class UseSpecialItemRoutine : Routine { public UseSpecialItemRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.UseSpecialItem(mPos, tDir, tID)) {} }
	/// <summary>
	/// Each constructor builds its enumerator from the given arguments and this instance, so the
	/// values passed to the RPC are fixed when the RPC is called.
	/// </summary>
	internal sealed class SummonMountRoutine : Routine { public SummonMountRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.SummonMount(mPos, tDir, tID)) {} }
	internal sealed class SummonCoinRoutine : Routine { public SummonCoinRoutine(Vector3 mPos, Vector3 tDir, int tID, Monkey self_) : base(self_.SummonCoin(mPos, tDir, tID)) {} }
}
