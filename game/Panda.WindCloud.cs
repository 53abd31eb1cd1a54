/*
 * Two Panda abilities run here as coroutine generators, each started with the cast position,
 * direction and skill level captured in its fields. Each one puts the shared CharacterControl
 * (self.mChar) into the "attack" state with its own command string, then moves through timed
 * steps. After every wait, IsCasting checks that the state and command are still unchanged, so
 * anything that rewrites either field ends the routine early. SpTransferRoutine aims a bolt effect
 * at a networked target and heals it. WindCloudRoutine is a chain of timed punches that deal area
 * damage. Each routine sets the character back to "standby" only if its own cast is still current
 * at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// [System.Serializable] stands on Panda.cs: the attribute is given once for the whole class.
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Panda : MonoBehaviour
{
	[System.Serializable]
	internal sealed class SpTransferRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		
		internal Vector3 tDir;
		
		internal int tID;
		
		internal int sLv;
		
		internal Panda self;
		
		public SpTransferRoutine(Vector3 mPos, Vector3 tDir, int tID, int sLv, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.tID = tID;
			this.sLv = sLv;
			this.self = self_;
		}
		
		/// <summary>
		/// Boo's generator base enumerates through GetEnumerator, so the whole sequence lives in
		/// Run.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return Run();
		}

		private bool IsCasting()
		{
			return self.mChar.actionState == "attack" && self.mChar.myCommand == "spTransfer";
		}

		private IEnumerator<WaitForSeconds> Run()
		{
			if (tID == 0)
			{
				yield break;
			}
			// tID is an actor number used as a key into PhotonClient.ActorNrList; the entry is
			// coerced to a GameObject when it is stored as another type.
			object found = PhotonClient.ActorNrList[tID];
			if (!(found is GameObject)) found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
			GameObject target = (GameObject)found;
			// Unity's bool conversion is false for a destroyed object as well as for null, so a
			// target that has left also ends the cast before any state changes.
			if (!target)
			{
				yield break;
			}
			self.mChar.actionState = "attack";
			self.mChar.actionTime = Time.time;
			self.mChar.myCommand = "spTransfer";
			// Registers a timeout under the "spTransfer" key, with a length adjusted by agiAdjust
			// from 30.
			self.mChar.addTimeOut("spTransfer", self.mChar.agiAdjust(30f));
			self.transform.position = mPos;
			self.transform.LookAt(mPos + Math.vFlat(tDir));
			self.PlayAnimation("spTransfer", 0.2f);
			self.animation.wrapMode = WrapMode.Once;
			self.mChar.vMovement = self.transform.forward;
			self.mChar.moveSpeed = 0f;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			{
				// The voice plays for the owning client. When Game.mGameType is above 4, it also
				// plays for clients whose Game.mTeam equals the caster's original layer minus 7.
				// The owner hears it at volume 1 and others at 0.75.
				if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
				{
					if (Random.Range(0, 2) == 0)
					{
						// Clips are loaded on first use and cached in fields on Panda, so
						// Resources.Load runs at most once per clip while the load succeeds.
						if (!self.spTransferVoice1)
						{
							self.spTransferVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/spTransfer1", typeof(AudioClip));
						}
						if (self.spTransferVoice1)
						{
							self.audio.PlayOneShot(self.spTransferVoice1, self.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find spTransfer1 voice");
						}
					}
					else
					{
						if (!self.spTransferVoice2)
						{
							self.spTransferVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/spTransfer2", typeof(AudioClip));
						}
						if (self.spTransferVoice2)
						{
							self.audio.PlayOneShot(self.spTransferVoice2, self.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find spTransfer2 voice");
						}
					}
				}
			}
			yield return new WaitForSeconds(0.5f);

			if (!IsCasting())
			{
				yield break;
			}
			if (!self.spTransferEffect)
			{
				self.spTransferEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/spTransfer");
			}
			if (!self.spTransferEffect)
			{
				Debug.LogError("Cannot find spTransfer effect");
			}
			GameObject bolt = (GameObject)Object.Instantiate(self.spTransferEffect, self.transform.position + self.transform.TransformDirection(0f, 0.4f, 0.5f), Quaternion.identity);
			BoltEmitter emitter = (BoltEmitter)bolt.GetComponent(typeof(BoltEmitter));
			float endTime = Time.time + 0.3f;
			// For 0.3 s, yielding null resumes the routine every frame. Each time, the caster
			// turns toward the target at its own cast height and the bolt retargets to the centre
			// of the target's collider bounds.
			while (Time.time < endTime)
			{
				if (!IsCasting())
				{
					// An interrupted cast removes the bolt right away and skips the heal.
					if (bolt)
					{
						Object.Destroy(bolt);
					}
					yield break;
				}
				if (target)
				{
					Vector3 lookPoint = target.transform.position;
					lookPoint.y = mPos.y;
					self.transform.LookAt(lookPoint);
					if (emitter)
					{
						bolt.transform.position = self.transform.position + self.transform.TransformDirection(0f, 0.4f, 0.5f);
						emitter.TargetPosition = target.collider.bounds.center;
					}
				}
				yield return null;
			}

			if (bolt)
			{
				Object.Destroy(bolt);
			}
			// Only the owning client sends the heal RPC, so it is applied once and not once per
			// client. The amount is sLv*15, plus floor(0.25*Lv) when skill 443 is held. For
			// example, sLv 3 and Lv 10 give 45 + 2 = 47.
			if (self.mChar.isMine && target)
			{
				CharacterControl targetControl = (CharacterControl)target.GetComponent(typeof(CharacterControl));
				if (targetControl)
				{
					targetControl.RPC_AddHeal(1, 0, 0, sLv * 15 + (self.mChar.hasSkill(443) ? Mathf.FloorToInt(0.25f * self.mChar.Lv) : 0), 0, 0, self.mChar.ActorNr);
				}
			}
			// The routine resets only if it still owns the action state, so it never overwrites a
			// newer command that replaced it.
			if (IsCasting())
			{
				self.mChar.moveSpeed = 0f;
				self.mChar.actionState = "standby";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "none";
				// On non-owned copies, the network position and direction targets are set to where
				// the routine left the character.
				if (!self.mChar.isMine)
				{
					self.mChar.nPosition = self.transform.position;
					self.mChar.oPosition = self.transform.position;
					self.mChar.nDirection = self.transform.forward;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed class WindCloudRoutine : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal Vector3 mPos;
		
		internal Vector3 tDir;
		
		internal int sLv;
		
		internal Panda self;
		
		public WindCloudRoutine(Vector3 mPos, Vector3 tDir, int sLv, Panda self_)
		{
			this.mPos = mPos;
			this.tDir = tDir;
			this.sLv = sLv;
			this.self = self_;
		}
		
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return Run();
		}

		private bool IsCasting()
		{
			return self.mChar.actionState == "attack" && self.mChar.myCommand == "windCloud";
		}

		private void SpawnEffect(Vector3 position)
		{
			if (self.windCloudEffect)
			{
				Object.Instantiate(self.windCloudEffect, position, Quaternion.identity);
			}
		}

		private void PlayPunch()
		{
			if (self.mChar.isMine)
			{
				self.audio.PlayOneShot(self.punch1Fx);
			}
		}

		/// <summary>
		/// Damage is dealt only on the owning client. Each victim the hit reports as successful
		/// adds 1 sp and starts ShadowFist on that victim.
		/// </summary>
		private void HitArea(int targetMask, int rangeBonus)
		{
			if (!self.mChar.isMine)
			{
				return;
			}
			// The first extent is (3 + rangeBonus) * rangeMod and the second is 2 * rangeMod. For
			// example, with rangeMod 1 and skill 433 held, the extents are 4 and 2.
			UnityScript.Lang.Array targets = Damage.FindAreaTarget(self.transform.position, (3 + rangeBonus) * self.mChar.rangeMod, 2f * self.mChar.rangeMod, targetMask);
			foreach (object item in targets)
			{
				object found = item;
				if (!(found is GameObject)) found = Boo.Lang.Runtime.RuntimeServices.Coerce(found, typeof(GameObject));
				GameObject victim = (GameObject)found;
				// Damage is 0.4*atk plus talAdjust(5*sLv), truncated to int. The first argument to
				// hit is 350 + sLv.
				if (self.mChar.hit(350 + sLv, victim, (int)(0.4f * self.mChar.atk + self.mChar.talAdjust(5 * sLv)), 1, 0, Vector3.zero) != 0)
				{
					self.mChar.sp = self.mChar.sp + 1;
					self.StartCoroutine_Auto(self.ShadowFist(victim));
				}
			}
		}

		private IEnumerator<WaitForSeconds> Run()
		{
			self.mChar.actionState = "attack";
			self.mChar.actionTime = Time.time;
			self.mChar.myCommand = "windCloud";
			// The timeout key is "wind&cloud", while the command that IsCasting checks is
			// "windCloud".
			self.mChar.addTimeOut("wind&cloud", self.mChar.agiAdjust(120f));
			self.transform.position = mPos;
			self.transform.LookAt(mPos + Math.vFlat(tDir));
			self.PlayAnimation("wind&cloud", 0.2f);
			self.animation.wrapMode = WrapMode.Once;
			self.mChar.vMovement = self.transform.forward;
			self.mChar.moveSpeed = 0f;
			if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			{
				if (self.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == self.mChar.mOriginalLayer - 7))
				{
					if (Random.Range(0, 2) == 0)
					{
						if (!self.windCloudVoice1)
						{
							self.windCloudVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/windCloud1", typeof(AudioClip));
						}
						if (self.windCloudVoice1)
						{
							self.audio.PlayOneShot(self.windCloudVoice1, self.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find windCloud1 voice");
						}
					}
					else
					{
						if (!self.windCloudVoice2)
						{
							self.windCloudVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/windCloud2", typeof(AudioClip));
						}
						if (self.windCloudVoice2)
						{
							self.audio.PlayOneShot(self.windCloudVoice2, self.mChar.isMine ? 1f : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find windCloud2 voice");
						}
					}
				}
			}
			if (!self.windCloudSound)
			{
				self.windCloudSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Sounds/windCloud", typeof(AudioClip));
			}
			if (self.windCloudSound)
			{
				self.audio.PlayOneShot(self.windCloudSound);
			}
			else
			{
				Debug.LogError("Cannot find windCloud sound");
			}
			// The mask is the constant with the bit for the caster's own layer subtracted. It and
			// rangeBonus are computed once and reused by every HitArea call.
			int targetMask = 130816 - (1 << self.gameObject.layer);
			int rangeBonus = self.mChar.hasSkill(433) ? 1 : 0;
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			// moveSpeed changes between steps (3, 0, 1, 0, 2, 0), which moves the caster along
			// vMovement while the punches land.
			self.mChar.moveSpeed = 3f;
			if (!self.windCloudEffect)
			{
				self.windCloudEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/windCloud");
			}
			if (self.windCloudEffect)
			{
				Object.Instantiate(self.windCloudEffect, self.transform.position + 0.5f * self.transform.forward, Quaternion.identity);
			}
			else
			{
				Debug.LogError("Cannot find windCloud Effect");
			}
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position + 0.5f * self.transform.forward);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			self.mChar.moveSpeed = 0f;
			SpawnEffect(self.transform.position);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			self.mChar.moveSpeed = 1f;
			// This step plays an effect and a sound but deals no damage.
			SpawnEffect(self.transform.position - 0.3f * self.transform.right);
			PlayPunch();
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			self.mChar.moveSpeed = 0f;
			SpawnEffect(self.transform.position - 0.3f * self.transform.right);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.2f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.4f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position + 0.3f * self.transform.right);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.4f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position + 0.5f * self.transform.right);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.3f);

			if (!IsCasting())
			{
				yield break;
			}
			self.mChar.moveSpeed = 2f;
			yield return new WaitForSeconds(0.1f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position + 0.4f * self.transform.forward);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.1f);

			if (!IsCasting())
			{
				yield break;
			}
			SpawnEffect(self.transform.position + 0.4f * self.transform.forward);
			PlayPunch();
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.2f);

			if (!IsCasting())
			{
				yield break;
			}
			// The last strike stops movement and hits once more, with no effect or punch sound.
			self.mChar.moveSpeed = 0f;
			HitArea(targetMask, rangeBonus);
			yield return new WaitForSeconds(0.1f);

			// The closing reset matches SpTransferRoutine's: it runs only if the cast is still
			// current, and it syncs the network targets on non-owned copies.
			if (IsCasting())
			{
				self.mChar.moveSpeed = 0f;
				self.mChar.actionState = "standby";
				self.mChar.actionTime = Time.time;
				self.mChar.myCommand = "none";
				if (!self.mChar.isMine)
				{
					self.mChar.nPosition = self.transform.position;
					self.mChar.oPosition = self.transform.position;
					self.mChar.nDirection = self.transform.forward;
				}
			}
		}
	}
}
