using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class ChampionMount : MonoBehaviour
{
	public virtual void RPC_nAttack_penguin_fire(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		// Assets are loaded once and cached in the field; later calls reuse the loaded object.
		if (!penguinNAttackFirePrefab) penguinNAttackFirePrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_nAttack_fire", typeof(GameObject)) as GameObject;
		if (penguinNAttackFirePrefab)
		{
			var penguin_fx = Instantiate(penguinNAttackFirePrefab, firePos, Quaternion.FromToRotation(Vector3.forward, fireDir)) as GameObject;
			var penguin_fx_script = penguin_fx.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
			penguin_fx_script.Init(mChar.ActorNr);
			// Lifetime scales with range: with rangeMod 1.5 the projectile lives 2.1 s.
			penguin_fx_script.life = 1.4f * mChar.rangeMod;
		}
		else
		{
			Debug.LogError("Cannot find penguin_nAttack_fire effect");
		}
	}

	public virtual void RPC_nAttack_penguin_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!penguinNAttackHitPrefab) penguinNAttackHitPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/penguin_nAttack_hit", typeof(GameObject)) as GameObject;
		if (penguinNAttackHitPrefab) Instantiate(penguinNAttackHitPrefab, hitPos, transform.rotation);
		else
		{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}

	// The wolf's run attack, named RPC_rAttack_penguin in the file: RAttackWolfRoutine (ChampionMount.WolfBisonPandaWhaleRoutines.cs) runs it;
	// the penguin's run attack is RAttackPenguinGenerator.
	public virtual IEnumerator rAttack_wolf(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		mChar.addTimeOut("nAttack", 2f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.CrossFade("rAttack", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 9f;
		yield return new WaitForSeconds(0.4f);
		// Each wait can be cut short by a knockout or another action; if the state has left
		// "attack", the dash stops and leaves speed as it is (collision switched off for the dash
		// is switched back on before the check that follows it).
		if (mChar.actionState != "attack") yield break;
		mChar.moveSpeed = 16f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			// Voice plays for the owner, or for teammates when the game type is above 4 and the
			// local team matches the original layer minus 7. Teammates hear it at 0.75 volume.
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (!wolfNAttack4Voice) wolfNAttack4Voice = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack4", typeof(AudioClip)) as AudioClip;
				if (wolfNAttack4Voice) audio.PlayOneShot(wolfNAttack4Voice, !mChar.isMine ? 0.75f : 1f);
				else
				{
					Debug.LogError("Cannot find wolf_rAttack voice");
				}
			}
		}
		int rAttackLayer = 130818;
		Array rAttackTargets = Damage.FindRecTarget(transform.position, transform.forward, 2f, 2f, 10f, 2f, rAttackLayer);
		foreach (GameObject rAttackTarget in rAttackTargets)
		{
			if (rAttackTarget && gameObject != rAttackTarget)
			{
				// Collision with everything in the dash box is switched off so the mount can
				// charge through targets; it is switched back on 0.2 s later.
				Physics.IgnoreCollision(gameObject.collider, rAttackTarget.collider, true);
			}
		}
		if (!wolfRAttackPrefab) wolfRAttackPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/wolf_rAttack", typeof(GameObject)) as GameObject;
		if (wolfRAttackPrefab) mChar.createEffect(wolfRAttackPrefab, transform.position, transform.rotation);
		else
		{
			Debug.LogError("Cannot find rAttack_wolf effect");
		}
		yield return new WaitForSeconds(0.2f);
		// Reuses the array found before the dash. An entry destroyed meanwhile is skipped by the
		// null check, so collision is only restored for targets that still exist.
		foreach (GameObject rAttackTarget in rAttackTargets)
		{
			if (rAttackTarget && gameObject != rAttackTarget)
			{
				Physics.IgnoreCollision(gameObject.collider, rAttackTarget.collider, false);
			}
		}
		if (mChar.actionState != "attack") yield break;
		mChar.moveSpeed = 9f;
		if (mChar.isMine)
		{
			// Same layer set as the move-through mask minus this mount's own layer bit, so allies
			// sharing the layer are not hit. This hit pass runs only on the owning client; others
			// get the visuals through ActionEvent.
			int rAttackTargetLayer = 130816 - (1 << gameObject.layer);
			// Box starts 4 units behind the mount, so targets passed through during the dash are
			// still caught after it ends.
			Array rAttackInCaseTargets = Damage.FindRecTarget(transform.position - 4f * transform.forward, transform.forward, 2f, 2f, 6f, 3f, rAttackTargetLayer);
			foreach (GameObject rAttackInCaseTarget in rAttackInCaseTargets)
			{
				if (mChar.hit(21, rAttackInCaseTarget, (int)(1.5f * mChar.atk), 1, 0, Vector3.zero) != 0)
				{
					Vector3 rAttackHitPos = rAttackInCaseTarget.collider.ClosestPointOnBounds(transform.position + 2f * Vector3.up);
					RPC_nAttack_wolf_hit(rAttackHitPos, transform.forward, 0);
					ActionEvent("RPC_nAttack_wolf_hit", rAttackHitPos, transform.forward, 0);
				}
			}
		}
		yield return new WaitForSeconds(0.2f);
		// Standby is restored only if no other command replaced "rAttack" during the waits, so a
		// newer action is never reset here.
		if (mChar.actionState == "attack" && mChar.myCommand == "rAttack")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			// Remote copies snap their network target to the final position so interpolation does
			// not pull the mount back to where the dash began.
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	public virtual IEnumerator RPC_nAttack_bat(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The mount's body of this attack is NAttackBatGenerator (ChampionMount.SheepPenguinBatRoutines.cs); the lines kept below are a
		// shorter form of it without the shot.
		return new NAttackBatGenerator(mPos, tDir, this).GetEnumerator();
#if CHAMPIONMOUNT_REPEAT
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "nAttack";
		mChar.addTimeOut("nAttack", 1.25f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		animation.CrossFade("nAttack", 0.1f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (!audioClip_2) audioClip_2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nAttack2", typeof(AudioClip)) as AudioClip;
				if (audioClip_2) audio.PlayOneShot(audioClip_2, !mChar.isMine ? 0.75f : 1f);
				else
				{
					Debug.LogError("Cannot find bat_nAttack voice");
				}
			}
		}
		yield break;
#endif
	}

	public virtual void RPC_nAttack_bat_fire(Vector3 firePos, Vector3 fireDir, int targetID)
	{
		if (!batNAttackFirePrefab) batNAttackFirePrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_nAttack_fire", typeof(GameObject)) as GameObject;
		if (batNAttackFirePrefab)
		{
			Quaternion bat_fireRotation = Quaternion.FromToRotation(Vector3.forward, fireDir);
			Vector3 eulerAngles = bat_fireRotation.eulerAngles;
			// Zeroing roll keeps the three projectiles level, so the 15-degree yaw spread stays
			// horizontal whatever the fire direction.
			eulerAngles.z = 0f;
			bat_fireRotation.eulerAngles = eulerAngles;
			// i = -1, 0, 1 gives three shots, one unit apart sideways, at -15, 0 and +15 degrees.
			for (int i = -1; i <= 1; i++)
			{
				var bat_fx = Instantiate(batNAttackFirePrefab, firePos + (float)i * transform.right, bat_fireRotation * Quaternion.Euler(0f, (float)(i * 15), 0f)) as GameObject;
				var bat_fx_script = bat_fx.GetComponent(typeof(ProjectileControl)) as ProjectileControl;
				bat_fx_script.Init(mChar.ActorNr);
				bat_fx_script.life = 1.25f * mChar.rangeMod;
			}
		}
		else
		{
			Debug.LogError("Cannot find bat_nAttack_fire effect");
		}
		if (!batNAttackSound) batNAttackSound = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Sounds/bat_nAttack", typeof(AudioClip)) as AudioClip;
		if (batNAttackSound) audio.PlayOneShot(batNAttackSound);
		else
		{
			Debug.LogError("Cannot find bat_nAttack_fireFx sound");
		}
	}

	public virtual void RPC_nAttack_bat_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!batNAttackHitPrefab) batNAttackHitPrefab = Resources.Load("GameAssets/Characters/Mounts/PvpMount/Effects/bat_nAttack_hit") as GameObject;
		if (batNAttackHitPrefab) Instantiate(batNAttackHitPrefab, hitPos, transform.rotation);
		else
		{
			Debug.LogError("Cannot find nAttack_hit effect");
		}
	}

	public virtual IEnumerator RPC_rAttack_bat(Vector3 mPos, Vector3 tDir, int tID)
	{
		// The mount's body of this attack is RAttackBatGenerator (ChampionMount.SheepPenguinBatRoutines.cs); the lines kept below are a
		// shorter form of it without the curse.
		return new RAttackBatGenerator(mPos, this).GetEnumerator();
#if CHAMPIONMOUNT_REPEAT
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "rAttack";
		mChar.addTimeOut("nAttack", 1.8f);
		transform.position = mPos;
		// Keeps the current facing; tDir is not used to turn the bat.
		transform.LookAt(transform.position + transform.forward);
		animation.CrossFade("rAttack", 0.16f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 16f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		{
			if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
			{
				if (!audioClip_27) audioClip_27 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/rAttack2", typeof(AudioClip)) as AudioClip;
				if (audioClip_27) audio.PlayOneShot(audioClip_27, !mChar.isMine ? 0.75f : 1f);
				else
				{
					Debug.LogError("Cannot find bat_rAttack voice");
				}
			}
		}
		yield return new WaitForSeconds(0.4f);
#endif
	}

	public virtual void RPC_cAttack1(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		// Records when charging began; RPC_cAttack0 clears it back to zero.
		chargeStartTime = Time.time;
		if (!cAttack1RingPrefab ) cAttack1RingPrefab = Resources.Load("GameAssets/Characters/Mounts/ChampionMount/Effects/cAttack1_ring", typeof(GameObject) ) as GameObject;
		// The ring is kept so RPC_cAttack0 can destroy it when the charge ends.
		if (cAttack1RingPrefab ) chargeRing = mChar.createEffect(cAttack1RingPrefab, transform.position, transform.rotation);
		else
		{
			Debug.LogError("Cannot find cAttack1_ring effect");
		}
	}

	public virtual IEnumerator RPC_cAttack2(Vector3 mPos, Vector3 tDir, int tID)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack";
		// The 8 s timeout covers the long 1.4 s blend and the charge that follows.
		mChar.addTimeOut("nAttack", 8f);
		transform.position = mPos;
		transform.LookAt(mPos + tDir);
		animation.CrossFade("cAttack2", 1.4f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 13f;
		if (mChar.isMine)
		{
			// Queued hits rather than direct hits, and only on the owning client, so damage is
			// applied once for all peers.
			int layer = 130816 - (1 << gameObject.layer);
			Array hits = Damage.FindRecTarget(transform.position, transform.forward, 3f, 3f, 12f, 10f, layer);
			foreach (GameObject hit in hits)
			{
				// Deals 70% of atk with no push force.
				mChar.queueHit(1, hit, (int)(0.7f * mChar.atk), 1, 0, 0 * transform.up);
			}
		}
		yield return new WaitForSeconds(1.4f);
		// The charge ends in standby, stopped, as NAttackBatGenerator's last step ends the bat's attack, unless another
		// action has replaced it meanwhile.
		if (mChar.actionState == "attack" && mChar.myCommand == "cAttack")
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.moveSpeed = 0f;
			if (!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}

	public virtual void RPC_cAttack0(Vector3 mPos, Vector3 tDir, int tID)
	{
		chargeStartTime = 0f;
		if ( chargeRing ) Destroy(chargeRing as UnityEngine.Object);
	}

	public virtual void RPC_cAttack_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
	{
		if (!cAttackHitPrefab) cAttackHitPrefab = Resources.Load("GameAssets/Characters/Mounts/ChampionMount/Effects/cAttack_hit", typeof(GameObject) ) as GameObject;
		if (cAttackHitPrefab) Instantiate(cAttackHitPrefab, hitPos, transform.rotation);
		else
		{
			Debug.LogError("Cannot find cAttack_hit effect");
		}
	}

	/// <summary>
	/// A mount already knocked out or dead ignores a repeat, so state and timestamps are not reset.
	/// Element 0 must be the position and element 1 the facing.
	/// </summary>
	public virtual void RPC_ko(Array nArray)
	{
		if (mChar.actionState != "ko" && mChar.actionState != "dead")
		{
			var mPos = (Vector3)nArray[0];
			var tDir = (Vector3)nArray[1];
			transform.position = mPos;
			transform.LookAt(mPos + tDir);
			mChar.actionState = "ko";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = new Vector3(0, 0, 0);
			mChar.moveSpeed =0;
			// Dropping the mount status dismounts the rider.
			mChar.removeStatus("mount");
		}
	}

	/// <summary>
	/// Death overrides a knockout but not an earlier death.
	/// </summary>
	public virtual void RPC_dead(Array nArray)
	{
		if (mChar.actionState != "dead")
		{
			var mPos = (Vector3)nArray[0];
			var tDir = (Vector3)nArray[1];
			transform.position = mPos;
			transform.LookAt(mPos + tDir);
			mChar.actionState = "dead";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.vMovement = new Vector3(0, 0, 0);
			mChar.moveSpeed =0;
			mChar.removeStatus("mount");
		}
	}

	public virtual void Main()
	{
	}
}
