/*
 * Plays the visual for a special item and, after any delay, applies its game results to characters
 * around a point. SpecialEffect is a coroutine keyed on an item value. Most cases load a prefab
 * from Resources, instantiate it at position, then call Damage.FindAreaTarget and send
 * RPC_AddDamage, RPC_AddStatus or RPC_AddHeal to each CharacterControl found. The caster is mChar:
 * its isMine flag decides whether this instance sends those RPCs, and its ActorNr is passed as
 * their source. Thrown items instead pass control to a component on the spawned instance through
 * Init.
 */
using System.Collections;
using UnityEngine;

public partial class Whale : MonoBehaviour
{
	/// <summary>
	/// Runs as a Unity coroutine, so the WaitForSeconds yields only pause when it is started with
	/// StartCoroutine. Calling it directly and not iterating the result runs nothing, not even the
	/// prefab spawn. position is the area centre. direction is used only by cases that orient or
	/// offset their instance. value picks the item.
	/// </summary>
	public IEnumerator SpecialEffect(Vector3 position, Vector3 direction, int value)
	{
		// There is no default branch, so an unlisted value ends the coroutine without a spawn, a
		// log or any RPC.
		switch (value)
		{
		case 81:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
			// Resources.Load gives null for a missing path, and the Unity object test treats that
			// as false. The error is logged, but the area damage below still runs after the wait,
			// so a missing prefab only loses the visual.
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFirework_red Effect");
			}
			// The visual appears at once and the hit lands half a second later. The ownership and
			// game-type test comes after this yield, so it reads their values at hit time, not at
			// spawn time.
			yield return new WaitForSeconds(0.5f);
			// The effect is drawn on every instance that runs this, but only the instance whose
			// mChar.isMine is true sends the damage RPCs, and only when Game.mGameType is above 4.
			// Otherwise each copy of the caster would send its own hit.
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			// The caster's own layer bit is subtracted from a fixed layer mask. When that bit is
			// part of the mask, the search covers the mask's other layers and skips characters on
			// the caster's layer. Compare the 1 << gameObject.layer masks used by the same-layer
			// cases below.
			int range = 130816 - (1 << gameObject.layer);
			// The third argument is fixed at 3 for the fireworks. The bombs scale it by
			// mChar.rangeMod.
			var characters = Damage.FindAreaTarget(position, 12f, 3f, range);
			foreach (GameObject character in characters)
			{
				// Found objects with no CharacterControl fail the Unity null test and are skipped
				// without error.
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
				}
			}
			break;
		}
		case 82:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFirework_yellow Effect");
			}
			yield return new WaitForSeconds(0.5f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
				}
			}
			break;
		}
		case 83:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFirework_green Effect");
			}
			yield return new WaitForSeconds(0.5f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					// This firework and the next send only a status and no damage, but they still
					// search the other-layer mask.
					chControl.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 84:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFirework_blue Effect");
			}
			yield return new WaitForSeconds(0.5f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
				}
			}
			break;
		}
		case 85:
		{
			GameObject effect = null;
			// Game.server picks the prefab: 1 loads the mupia variant, while 0 and any other value
			// load the carronian one.
			int server = Game.server;
			if (server == 0)
			{
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
			}
			else if (server == 1)
			{
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
			}
			else
			{
				effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
			}
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFirework5 Effect");
			}
			yield return new WaitForSeconds(0.5f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			// Unlike fireworks 81 to 84, this one searches only the caster's own layer, so the
			// status goes to characters sharing it.
			var characters = Damage.FindAreaTarget(position, 12f, 3f, 1 << gameObject.layer);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 86:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find mFireCracker Effect");
			}
			// This case has no yield before its ownership test, so the status is sent in the same
			// frame as the spawn. It also uses twice the firework radius argument (24 rather than
			// 12).
			if (mChar.isMine && Game.mGameType > 4)
			{
				int range = 1 << gameObject.layer;
				var characters = Damage.FindAreaTarget(position, 24f, 3f, range);
				foreach (GameObject character in characters)
				{
					CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
					if (chControl)
					{
						chControl.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
					}
				}
			}
			break;
		}
		case 87:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
			if (effect)
			{
				// The popper faces direction. Quaternion.LookRotation logs a warning and returns
				// identity for a zero vector. No RPC is sent, so this item is visual only.
				Instantiate(effect, position, Quaternion.LookRotation(direction));
			}
			else
			{
				Debug.LogError("Cannot find PartyPopper Effect");
			}
			break;
		}
		case 91:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb1 effect");
			}
			// Bombs wait 3 seconds, unlike the half second of fireworks, before the ownership and
			// game-type test and the blast.
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			// 3f * mChar.rangeMod scales the search by the caster's modifier, so a rangeMod of 1.5
			// gives 4.5.
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					// The vector from the blast centre to the target is passed along, here scaled
					// by 4. A target 2 units east gets (8,0,0), while bombs 92 to 96 pass the
					// unscaled (2,0,0).
					chControl.RPC_AddDamage(585, 120, 0, 0, 4f * (character.transform.position - position), mChar.ActorNr);
				}
			}
			break;
		}
		case 92:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb2 effect");
			}
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					// Damage is sent before the status for each target, and both use the caster's
					// ActorNr as source.
					chControl.RPC_AddDamage(585, 90, 0, 0, character.transform.position - position, mChar.ActorNr);
					chControl.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 93:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb3 effect");
			}
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddDamage(585, 75, 0, 0, character.transform.position - position, mChar.ActorNr);
					chControl.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 94:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb4 effect");
			}
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddDamage(585, 60, 0, 0, character.transform.position - position, mChar.ActorNr);
					chControl.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 95:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb5 effect");
			}
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					// Bombs 95 and 96 use their own damage ids (589, 590) where 91 to 94 share
					// 585.
					chControl.RPC_AddDamage(589, 100, 0, 0, character.transform.position - position, mChar.ActorNr);
					chControl.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 96:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find bomb6 effect");
			}
			yield return new WaitForSeconds(3f);
			if (!mChar.isMine || Game.mGameType <= 4)
			{
				yield break;
			}
			int range = 130816 - (1 << gameObject.layer);
			var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl)
				{
					chControl.RPC_AddDamage(590, 100, 0, 0, character.transform.position - position, mChar.ActorNr);
					chControl.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 101:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find warFlag1 effect");
			}
			// Flags have no game-type test, only ownership. Non-owning instances stop after
			// spawning the visual.
			if (!mChar.isMine)
			{
				yield break;
			}
			// The flag ticks until 60 seconds pass or the caster's hp drops to 0 or below,
			// whichever comes first. That is at most about 30 two-second ticks, since the first
			// tick runs at once.
			float expireTime = Time.time + 60f;
			while (Time.time < expireTime && mChar.hp > 0)
			{
				// The mask is rebuilt on each tick, so a layer change on the caster during the 60
				// seconds changes who is targeted.
				int range = 1 << gameObject.layer;
				var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
				foreach (GameObject character in characters)
				{
					CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
					// Only allies on the caster's layer that report isPlayer are affected, so
					// non-player characters on that layer are skipped.
					if (chControl && chControl.isPlayer)
					{
						// The amount is 1 percent of the target's mmp, floored and clamped to
						// 1..9. mmp 500 gives 5, mmp 2000 gives 20 and is clamped to 9, and mmp 50
						// gives 0 and is raised to 1.
						chControl.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * chControl.mmp), 1f, 9f), 2, 0, 0, mChar.ActorNr);
						// The marker status is sent again on each 2-second tick along with the
						// flag's main RPC.
						chControl.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				// The wait comes after the tick, so the first pulse lands in the same frame the
				// flag is placed.
				yield return new WaitForSeconds(2f);
			}
			break;
		}
		case 102:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find warFlag2 effect");
			}
			if (!mChar.isMine)
			{
				yield break;
			}
			float expireTime = Time.time + 60f;
			while (Time.time < expireTime && mChar.hp > 0)
			{
				int range = 1 << gameObject.layer;
				var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
				foreach (GameObject character in characters)
				{
					CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
					if (chControl && chControl.isPlayer)
					{
						chControl.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
						chControl.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
			break;
		}
		case 103:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find warFlag3 effect");
			}
			if (!mChar.isMine)
			{
				yield break;
			}
			float expireTime = Time.time + 60f;
			while (Time.time < expireTime && mChar.hp > 0)
			{
				// The red flag is the only flag aimed at the other-layer mask, and it does not
				// require isPlayer, so any character found with a CharacterControl is hit.
				int range = 130816 - (1 << gameObject.layer);
				var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
				foreach (GameObject character in characters)
				{
					CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
					if (chControl)
					{
						// Damage is 2 percent of the target's mhp, floored and clamped to 1..99.
						// mhp 3000 gives 60, mhp 6000 gives 120 and is clamped to 99, and mhp 40
						// gives 0 and is raised to 1.
						chControl.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * chControl.mhp), 1f, 99f), 0, 0, Vector3.zero, mChar.ActorNr);
						chControl.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
			break;
		}
		case 104:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find warFlag4 effect");
			}
			if (!mChar.isMine)
			{
				yield break;
			}
			float expireTime = Time.time + 60f;
			while (Time.time < expireTime && mChar.hp > 0)
			{
				int range = 1 << gameObject.layer;
				var characters = Damage.FindAreaTarget(position, 12f, 3f * mChar.rangeMod, range);
				foreach (GameObject character in characters)
				{
					CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
					if (chControl && chControl.isPlayer)
					{
						// Same 2 percent of mhp, clamped to 1..99, as the red flag, but passed in
						// the heal's first amount slot and only to players on the caster's own
						// layer.
						chControl.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * chControl.mhp), 1f, 99f), 0, 0, 0, 0, mChar.ActorNr);
						chControl.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
					}
				}
				yield return new WaitForSeconds(2f);
			}
			break;
		}
		// Both values share one prefab, and value is passed to Init so the component can tell them
		// apart. Missing prefabs here and in the thrown cases below fail silently with no log.
		case 111:
		case 112:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
			if (effect)
			{
				// The instance starts one unit above position and faces direction tilted slightly
				// upward by 0.2 of Vector3.up.
				GameObject instance = (GameObject)Instantiate(effect, position + Vector3.up, Quaternion.LookRotation(direction + 0.2f * Vector3.up));
				if (instance)
				{
					BoostEraser boostEraser = (BoostEraser)instance.GetComponent(typeof(BoostEraser));
					if (boostEraser)
					{
						// Any hit logic for this item lives in BoostEraser. This coroutine sends
						// no RPCs for it and ends right after Init.
						boostEraser.Init(value, mChar.ActorNr);
					}
				}
			}
			break;
		}
		case 121:
		case 122:
		{
			// The prefab name is built from value: 121 loads skyLantern1 and 122 loads
			// skyLantern2.
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern" + (value - 120), typeof(GameObject));
			if (effect)
			{
				// The lantern is offset by direction as well as one unit up, so a longer direction
				// vector places it further from position.
				Instantiate(effect, position + direction + Vector3.up, Quaternion.identity);
			}
			break;
		}
		case 131:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
			if (effect)
			{
				GameObject instance = (GameObject)Instantiate(effect, position + Vector3.up, Quaternion.LookRotation(direction + 0.2f * Vector3.up));
				if (instance)
				{
					WaterBall waterBall = (WaterBall)instance.GetComponent(typeof(WaterBall));
					if (waterBall)
					{
						// The caster's own GameObject is passed so the ball knows its thrower,
						// along with the ActorNr used as source elsewhere.
						waterBall.Init(gameObject, mChar.ActorNr);
					}
				}
			}
			break;
		}
		case 141:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
			if (effect)
			{
				// The plane starts 1.2 units up and 0.4 of direction forward of position.
				GameObject instance = (GameObject)Instantiate(effect, position + 1.2f * Vector3.up + 0.4f * direction, Quaternion.LookRotation(direction + 0.2f * Vector3.up));
				if (instance)
				{
					PaperPlane paperPlane = (PaperPlane)instance.GetComponent(typeof(PaperPlane));
					if (paperPlane)
					{
						// The caster's atk and tal are read at throw time and passed to the plane,
						// so later stat changes do not affect a plane already in flight.
						paperPlane.Init(gameObject, mChar.atk, mChar.tal);
					}
				}
			}
			break;
		}
		case 151:
		{
			// Visual only: no log on a missing prefab and no RPC.
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
			if (effect)
			{
				Instantiate(effect, position, Quaternion.identity);
			}
			break;
		}
		case 201:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect)
			{
				// The ring is drawn at transform, not at position, while the area search below
				// is centred on position.
				mChar.createEffect(effect, transform.position, transform.rotation);
			}
			else
			{
				Debug.LogError("Cannot find mAllHpDrug1 Effect");
			}
			// This short wait delays the area heal so it lands just after the ring spawns. None of
			// the 201 to 204 cases tests mChar.isMine or the game type.
			yield return new WaitForSeconds(0.1f);
			// The search covers only the caster's own layer, with a larger area (16, 4) than the
			// fireworks and bombs.
			int range = 1 << gameObject.layer;
			var characters = Damage.FindAreaTarget(position, 16f, 4f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				// Here ownership is tested on the target, not on the caster. Each instance heals
				// only the player character that instance owns, so each player gets the heal once
				// from its own instance.
				if (chControl && chControl.isMine && chControl.isPlayer)
				{
					chControl.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 202:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect)
			{
				mChar.createEffect(effect, transform.position, transform.rotation);
			}
			else
			{
				Debug.LogError("Cannot find mAllMpDrug1 Effect");
			}
			yield return new WaitForSeconds(0.1f);
			int range = 1 << gameObject.layer;
			var characters = Damage.FindAreaTarget(position, 16f, 4f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl && chControl.isMine && chControl.isPlayer)
				{
					// Cases 202 to 204 keep heal id 201 and differ only in which amount slot
					// carries the value: second slot 200, third slot 30, fourth slot 100.
					chControl.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 203:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect)
			{
				mChar.createEffect(effect, transform.position, transform.rotation);
			}
			else
			{
				Debug.LogError("Cannot find mAllSpDrug1 Effect");
			}
			yield return new WaitForSeconds(0.1f);
			int range = 1 << gameObject.layer;
			var characters = Damage.FindAreaTarget(position, 16f, 4f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl && chControl.isMine && chControl.isPlayer)
				{
					chControl.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
				}
			}
			break;
		}
		case 204:
		{
			GameObject effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect)
			{
				mChar.createEffect(effect, transform.position, transform.rotation);
			}
			else
			{
				Debug.LogError("Cannot find mAllKoDrug1 Effect");
			}
			yield return new WaitForSeconds(0.1f);
			int range = 1 << gameObject.layer;
			var characters = Damage.FindAreaTarget(position, 16f, 4f, range);
			foreach (GameObject character in characters)
			{
				CharacterControl chControl = (CharacterControl)character.GetComponent(typeof(CharacterControl));
				if (chControl && chControl.isMine && chControl.isPlayer)
				{
					chControl.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
				}
			}
			break;
		}
		}
	}
}
