/*
 * Plays the visual and gameplay effect of an item chosen by the num code, written as a coroutine
 * so fuses, delays and repeating pulses can be expressed with yield. Most branches load a prefab
 * from Resources, spawn it at pos and optionally wait. They then ask Damage.FindAreaTarget for
 * objects around pos and call RPC_AddDamage, RPC_AddStatus or RPC_AddHeal on each CharacterControl
 * found. Layer masks choose the side: the own-layer bit picks objects sharing this object's layer,
 * and the fixed mask minus that bit picks the others. Some branches only spawn a visual, and
 * others hand control to a spawned component through Init; a code with no matching case ends
 * without doing anything.
 */
using UnityEngine;
using System.Collections;
public partial class Wolf : MonoBehaviour
{
	/// <summary>
	/// Because this returns IEnumerator, it runs as a coroutine that suspends at each
	/// WaitForSeconds. pos and dir are value parameters, so the area search after a delay still
	/// uses the position captured at the call.
	/// </summary>
	public IEnumerator bomb(Vector3 pos, Vector3 dir, int num)
	{
		// These locals are declared once before the switch and reused by every branch. Prefab
		// locals inside the cases need distinct names such as effect, effect2 and effect3, because
		// all sections of a C# switch share one declaration space.
		int layerMask;
		GameObject[] targets;
		CharacterControl script;
		switch (num)
		{
		case 81:

			// Fireworks 81 to 84 share one pattern: spawn unrotated at pos, wait half a second,
			// then affect the area. Only the prefab and the call made on each target differ.
			GameObject effect = (GameObject)Resources.Load("GameAssets/Effects/Special/firework1", typeof(GameObject));
			if (effect)
				Instantiate(effect, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFirework_red Effect");
			yield return new WaitForSeconds(0.5f);
			// The visual plays wherever this runs, but the area effect is applied only when
			// mChar.isMine is true and Game.mGameType is above 4. Both are checked after the wait,
			// so they reflect the state at that moment.
			if (mChar.isMine && Game.mGameType > 4)
			{
				// The mask is the fixed value 130816 with this object's own layer bit removed, so
				// objects on the caller's layer are not found; for layer 9, 130816 - 512 gives
				// 130304.
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						// Passes Vector3.zero where the bombs below pass the offset from pos to
						// the target.
						script.RPC_AddDamage(581, 30, 0, 0, Vector3.zero, mChar.ActorNr);
					}
				}
			}
			break;
		case 82:
			GameObject effect2 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework2", typeof(GameObject));
			if (effect2)
				Instantiate(effect2, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFirework_yellow Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						// Same search and mask as 81, but the damage call uses 582 with 5 in both
						// the second and third amount slots.
						script.RPC_AddDamage(582, 5, 5, 0, Vector3.zero, mChar.ActorNr);
					}
				}
			}
			break;
		case 83:
			GameObject effect3 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework3", typeof(GameObject));
			if (effect3)
				Instantiate(effect3, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFirework_green Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						// Cases 83 and 84 apply a status instead of damage, to the same set of
						// objects.
						script.RPC_AddStatus("awareness", 2, 1, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 84:
			GameObject effect4 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework4", typeof(GameObject));
			if (effect4)
				Instantiate(effect4, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFirework_blue Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddStatus("mpSap", 1, 1, 10, mChar.ActorNr);
					}
				}
			}
			break;
		case 85:
			GameObject effect5 = null;
			// Case 85 picks its prefab by Game.server: 1 loads the mupia prefab, while 0 and any
			// other value load the carronian one.
			switch (Game.server)
			{
			case 0:
				effect5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			case 1:
				effect5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_mupia", typeof(GameObject));
				break;
			default:
				effect5 = (GameObject)Resources.Load("GameAssets/Effects/Special/firework5_carronian", typeof(GameObject));
				break;
			}
			if (effect5)
				Instantiate(effect5, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFirework5 Effect");
			yield return new WaitForSeconds(0.5f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				// Unlike 81 to 84, the mask is only this object's own layer, so the bless status
				// goes to objects sharing the caller's layer.
				layerMask = 1 << gameObject.layer;
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddStatus("bless", 2, 15, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 86:
			GameObject effect6 = (GameObject)Resources.Load("GameAssets/Effects/Special/fireCracker", typeof(GameObject));
			if (effect6)
				Instantiate(effect6, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find mFireCracker Effect");
			// The fire cracker applies its status at once with no wait, and passes 24.0f rather
			// than 12.0f as the second search argument.
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 1 << gameObject.layer;
				targets = Damage.FindAreaTarget(pos, 24.0f, 3.0f, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddStatus("awake", 4, 3, 10, mChar.ActorNr);
					}
				}
			}
			break;
		case 87:
			GameObject effect7 = (GameObject)Resources.Load("GameAssets/Effects/Special/partyPopper", typeof(GameObject));
			// The party popper is purely visual: it is rotated to face dir and has no area effect.
			if (effect7)
				Instantiate(effect7, pos, Quaternion.LookRotation(dir));
			else
				Debug.LogError("Cannot find PartyPopper Effect");
			break;
		case 91:
			GameObject effect8 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb1", typeof(GameObject));
			if (effect8)
				Instantiate(effect8, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb1 effect");
			// Bombs 91 to 96 wait a 3-second fuse before the owner and game-type checks. They then
			// scale the third search argument by mChar.rangeMod, so a rangeMod of 1.5 makes it
			// 4.5.
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						// The vector is the offset from the blast point to the target, multiplied
						// by 4 here. A target 2 units away gets a vector of length 8, while the
						// other bombs pass the raw offset of length 2.
						script.RPC_AddDamage(585, 120, 0, 0, 4.0f * (target.transform.position - pos), mChar.ActorNr);
					}
				}
			}
			break;
		case 92:
			GameObject effect9 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb2", typeof(GameObject));
			if (effect9)
				Instantiate(effect9, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb2 effect");
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddDamage(585, 90, 0, 0, target.transform.position - pos, mChar.ActorNr);
						// Bombs 92 to 96 follow the damage on each target with a status, in that
						// order per target.
						script.RPC_AddStatus("burn", 2, 6, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 93:
			GameObject effect10 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb3", typeof(GameObject));
			if (effect10)
				Instantiate(effect10, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb3 effect");
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddDamage(585, 75, 0, 0, target.transform.position - pos, mChar.ActorNr);
						script.RPC_AddStatus("paralysis", 2, 3, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 94:
			GameObject effect11 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb4", typeof(GameObject));
			if (effect11)
				Instantiate(effect11, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb4 effect");
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddDamage(585, 60, 0, 0, target.transform.position - pos, mChar.ActorNr);
						script.RPC_AddStatus("blind", 2, 12, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 95:
			GameObject effect12 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb5", typeof(GameObject));
			if (effect12)
				Instantiate(effect12, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb5 effect");
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						// Bombs 95 and 96 pass 589 and 590 as the first damage argument, where 91
						// to 94 all pass 585.
						script.RPC_AddDamage(589, 100, 0, 0, target.transform.position - pos, mChar.ActorNr);
						script.RPC_AddStatus("plague", 4, 15, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 96:
			GameObject effect13 = (GameObject)Resources.Load("GameAssets/Effects/Special/bomb6", typeof(GameObject));
			if (effect13)
				Instantiate(effect13, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find bomb6 effect");
			yield return new WaitForSeconds(3.0f);
			if (mChar.isMine && Game.mGameType > 4)
			{
				layerMask = 130816 - (1 << gameObject.layer);
				targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
				foreach (GameObject target in targets)
				{
					script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
					if (script)
					{
						script.RPC_AddDamage(590, 100, 0, 0, target.transform.position - pos, mChar.ActorNr);
						script.RPC_AddStatus("frost", 4, 3, 0, mChar.ActorNr);
					}
				}
			}
			break;
		case 101:
			GameObject effect14 = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag1", typeof(GameObject));
			if (effect14)
				Instantiate(effect14, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find warFlag1 effect");
			// War flags skip the Game.mGameType check and depend only on mChar.isMine. The loop
			// pulses every 2 seconds for 60 seconds of Time.time, about 30 pulses, and stops at
			// the next check once mChar.hp is 0 or below.
			if (mChar.isMine)
			{
				float time = Time.time + 60.0f;
				while (Time.time < time && mChar.hp > 0)
				{
					// The mask is recomputed on every pulse, so a layer change on this object
					// during the 60 seconds takes effect on the next pulse.
					layerMask = 1 << gameObject.layer;
					targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					foreach (GameObject target in targets)
					{
						script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if (script && script.isPlayer)
						{
							// The amount is 1 percent of the target's mmp, floored and clamped to
							// 1..9. For example, mmp 450 gives 4, mmp 50 gives 0 raised to 1, and
							// mmp 2000 gives 20 cut to 9.
							script.RPC_AddHeal(101, 0, (int)Mathf.Clamp(Mathf.Floor(0.01f * script.mmp), 1, 9), 2, 0, 0, mChar.ActorNr);
							script.RPC_AddStatus("yellowFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2.0f);
				}
			}
			break;
		case 102:
			GameObject effect15 = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag2", typeof(GameObject));
			if (effect15)
				Instantiate(effect15, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find warFlag2 effect");
			if (mChar.isMine)
			{
				float time = Time.time + 60.0f;
				while (Time.time < time && mChar.hp > 0)
				{
					layerMask = 1 << gameObject.layer;
					targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					foreach (GameObject target in targets)
					{
						script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if (script && script.isPlayer)
						{
							// The blue flag applies two statuses per pulse and no heal.
							script.RPC_AddStatus("cleanse", 4, 1, 0, mChar.ActorNr);
							script.RPC_AddStatus("blueFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2.0f);
				}
			}
			break;
		case 103:
			GameObject effect16 = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag3", typeof(GameObject));
			if (effect16)
				Instantiate(effect16, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find warFlag3 effect");
			if (mChar.isMine)
			{
				float time = Time.time + 60.0f;
				while (Time.time < time && mChar.hp > 0)
				{
					// The red flag is the only war flag that searches off the caller's layer, and
					// it drops the isPlayer check, so any CharacterControl found is hit.
					layerMask = 130816 - (1 << gameObject.layer);
					targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					foreach (GameObject target in targets)
					{
						script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if (script)
						{
							// Damage is 2 percent of the target's mhp, floored and clamped to
							// 1..99. For example, mhp 3000 gives 60, mhp 20 gives 0 raised to 1,
							// and mhp 10000 gives 200 cut to 99.
							script.RPC_AddDamage(103, (int)Mathf.Clamp(Mathf.Floor(0.02f * script.mhp), 1, 99), 0, 0, Vector3.zero, mChar.ActorNr);
							script.RPC_AddStatus("redFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2.0f);
				}
			}
			break;
		case 104:
			GameObject effect17 = (GameObject)Resources.Load("GameAssets/Effects/Special/warFlag4", typeof(GameObject));
			if (effect17)
				Instantiate(effect17, pos, Quaternion.identity);
			else
				Debug.LogError("Cannot find warFlag4 effect");
			if (mChar.isMine)
			{
				float time = Time.time + 60.0f;
				while (Time.time < time && mChar.hp > 0)
				{
					layerMask = 1 << gameObject.layer;
					targets = Damage.FindAreaTarget(pos, 12.0f, 3.0f * mChar.rangeMod, layerMask);
					foreach (GameObject target in targets)
					{
						script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
						if (script && script.isPlayer)
						{
							// Uses the same 2-percent formula as the red flag, but in the second
							// RPC_AddHeal slot, where the yellow flag puts its amount in the
							// third.
							script.RPC_AddHeal(104, (int)Mathf.Clamp(Mathf.Floor(0.02f * script.mhp), 1, 99), 0, 0, 0, 0, mChar.ActorNr);
							script.RPC_AddStatus("whiteFlag", 1, 3, 0, mChar.ActorNr);
						}
					}
					yield return new WaitForSeconds(2.0f);
				}
			}
			break;
		case 111:
			// Cases 111 and 112 load the same boostEraser prefab. Each failed step breaks out
			// without logging, so a missing prefab or component just produces no effect.
			GameObject effectGuide = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
			if (!effectGuide)
				break;
			// Spawned one unit above pos and turned toward dir tilted upward by 0.2.
			GameObject boostEraser = (GameObject)Instantiate(effectGuide, pos + Vector3.up, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
			if (!boostEraser)
				break;

			BoostEraser boostEraserScript = (BoostEraser)boostEraser.GetComponent(typeof(BoostEraser));
			if (!boostEraserScript)
				break;
			// Init receives num, so the spawned component can tell 111 from 112, along with the
			// actor number of the user.
			boostEraserScript.Init(num, mChar.ActorNr);
			break;
		case 112:

			GameObject effectSkyLantern = (GameObject)Resources.Load("GameAssets/Effects/Special/boostEraser", typeof(GameObject));
			if (!effectSkyLantern)
				break;
			GameObject boostEraser1 = (GameObject)Instantiate(effectSkyLantern, pos + Vector3.up, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
			if (!boostEraser1)
				break;

			BoostEraser boostEraserScript1 = (BoostEraser)boostEraser1.GetComponent(typeof(BoostEraser));
			if (!boostEraserScript1)
				break;
			boostEraserScript1.Init(num, mChar.ActorNr);
			break;
		case 121:
			// The prefab name is built from the code: 121 loads skyLantern1 and 122 loads
			// skyLantern2. The lantern spawns one unit above pos, offset by dir.
			GameObject effectsky = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern" + (num - 120), typeof(GameObject));
			if (!effectsky)
				break;
			Instantiate(effectsky, pos + dir + Vector3.up, Quaternion.identity);
			break;
		case 122:
			GameObject effectsky1 = (GameObject)Resources.Load("GameAssets/Effects/Special/skyLantern" + (num - 120), typeof(GameObject));
			if (!effectsky1)
				break;
			Instantiate(effectsky1, pos + dir + Vector3.up, Quaternion.identity);
			break;
		case 131:
			GameObject waterBallcast = (GameObject)Resources.Load("GameAssets/Effects/Special/waterBall", typeof(GameObject));
			if (!waterBallcast)
				break;
			GameObject waterBall = (GameObject)Instantiate(waterBallcast, pos + Vector3.up, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
			if (!waterBall)
				break;
			WaterBall waterBallScript = (WaterBall)waterBall.GetComponent(typeof(WaterBall));
			if (!waterBallScript)
				break;
			// The water ball receives this GameObject and the actor number; its behaviour after
			// spawning lives in WaterBall.
			waterBallScript.Init(gameObject, mChar.ActorNr);
			break;
		case 141:
			GameObject paperPlaneCast = (GameObject)Resources.Load("GameAssets/Effects/Special/paperPlane", typeof(GameObject));
			if (!paperPlaneCast)
				break;
			// The plane starts 1.2 units above pos and 0.4 along dir. Init hands it the caller's
			// atk and tal as they are at spawn time.
			GameObject paperPlane = (GameObject)Instantiate(paperPlaneCast, pos + 1.2f * Vector3.up + 0.4f * dir, Quaternion.LookRotation(dir + 0.2f * Vector3.up));
			if (!paperPlane)
				break;
			PaperPlane paperPlaneScript = (PaperPlane)paperPlane.GetComponent(typeof(PaperPlane));
			if (!paperPlaneScript)
				break;
			paperPlaneScript.Init(gameObject, mChar.atk, mChar.tal);
			break;
		case 151:
			GameObject whiteDove = (GameObject)Resources.Load("GameAssets/Effects/Special/whiteDove", typeof(GameObject));
			if (!whiteDove)
				break;
			Instantiate(whiteDove, pos, Quaternion.identity);
			break;
		case 201:
			// Cases 201 to 204 spawn the ring at this object's transform rather than at pos,
			// through mChar.createEffect instead of Instantiate. They search around pos after 0.1
			// seconds.
			GameObject effect18 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect18)
				mChar.createEffect(effect18, transform.position, transform.rotation);
			else
				Debug.LogError("Cannot find mAllHpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			// These cases do not check mChar.isMine; instead each target must itself report isMine
			// and isPlayer before it is affected.
			layerMask = 1 << gameObject.layer;
			targets = Damage.FindAreaTarget(pos, 16.0f, 4.0f, layerMask);
			foreach (GameObject target in targets)
			{
				script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (script && script.isMine && script.isPlayer)
					script.RPC_AddHeal(201, 600, 0, 0, 0, 0, mChar.ActorNr);
			}
			break;
		case 202:
			GameObject effect19 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect19)
				mChar.createEffect(effect19, transform.position, transform.rotation);
			else
				Debug.LogError("Cannot find mAllMpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			layerMask = 1 << gameObject.layer;
			targets = Damage.FindAreaTarget(pos, 16.0f, 4.0f, layerMask);
			foreach (GameObject target in targets)
			{
				script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (script && script.isMine && script.isPlayer)
					script.RPC_AddHeal(201, 0, 200, 0, 0, 0, mChar.ActorNr);
			}
			break;
		case 203:
			GameObject effect20 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect20)
				mChar.createEffect(effect20, transform.position, transform.rotation);
			else
				Debug.LogError("Cannot find mAllSpDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			layerMask = 1 << gameObject.layer;
			targets = Damage.FindAreaTarget(pos, 16.0f, 4.0f, layerMask);
			foreach (GameObject target in targets)
			{
				script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (script && script.isMine && script.isPlayer)
					script.RPC_AddHeal(201, 0, 0, 30, 0, 0, mChar.ActorNr);
			}
			break;
		case 204:
			GameObject effect21 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject));
			if (effect21)
				mChar.createEffect(effect21, transform.position, transform.rotation);
			else
				Debug.LogError("Cannot find mAllKoDrug1 Effect");
			yield return new WaitForSeconds(0.1f);
			layerMask = 1 << gameObject.layer;
			targets = Damage.FindAreaTarget(pos, 16.0f, 4.0f, layerMask);
			foreach (GameObject target in targets)
			{
				script = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				// All four cases pass 201 as the first argument and differ only in which slot
				// carries the amount: 600 second for 201, 200 third for 202, 30 fourth for 203 and
				// 100 fifth for 204.
				if (script && script.isMine && script.isPlayer)
					script.RPC_AddHeal(201, 0, 0, 0, 100, 0, mChar.ActorNr);
			}
			break;
		}
	}
}
