/*
 * Runs two of the Chameleon's timed skills as coroutines on the partial class. leftStride takes
 * over the character's action state and command, slides the body to its left, plays a voice line
 * and dust, then fires a volley of shots; with skill 423 a spawned double fires a second shot each
 * time. strideLeft and doubleStrideLeft run beside it and stop as soon as the command changes.
 * fatalStrike plays a cast, and after 0.3 s the owning client applies a "fatalStrike" status. Each
 * skill resets to "standby" only if its own command is still active, so a newer action is never
 * overwritten.
 */
using UnityEngine;
using System.Collections;

public partial class Chameleon : MonoBehaviour
{
	/// <summary>
	/// Each physics step re-aims the body at the target and sets movement to the body's left, until
	/// the attack state or the "leftStride" command ends.
	/// </summary>
	IEnumerator strideLeft(Vector3 tPos)
	{
		while(mChar.actionState == "attack" && mChar.myCommand == "leftStride")
		{
			transform.LookAt(Math.vFlat(tPos) + Vector3.up * transform.position.y);
			mChar.vMovement = -transform.right;
			yield return new WaitForFixedUpdate();
		}
	}
	/// <summary>
	/// The double moves along its own right, the opposite side from the body's -right, for as long
	/// as it exists and the command holds. A tPos of Vector3.zero means there is no target, so the
	/// double keeps its spawn heading.
	/// </summary>
	IEnumerator doubleStrideLeft(Vector3 tPos)
	{
		while(doubleStriderObject && mChar.myCommand == "leftStride")
		{
			if(tPos != Vector3.zero) doubleStriderObject.transform.LookAt(Math.vFlat(tPos) + Vector3.up * doubleStriderObject.transform.position.y);
			// Inside WaitForFixedUpdate, Time.deltaTime is the fixed step. For example, runSpeed 5
			// and a 0.02 s step move the double 0.12 units per step.
			doubleStriderObject.transform.Translate((mChar.runSpeed + 1) * doubleStriderObject.transform.right * Time.deltaTime, Space.World);
			yield return new WaitForFixedUpdate();
		}
	}
	IEnumerator leftStride(Vector3 mPos, Vector3 tDir, int tID, int sLv)
	{
		// The target is used only for aiming. A tID of 0 or a missing object leaves the stride
		// unaimed.
		GameObject mPlayer = PhotonClient.ActorNrList[tID] as GameObject;

		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "leftStride";
		mChar.addTimeOut("leftStride", mChar.agiAdjust(60f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("leftStride", 0.2f);
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		mChar.vMovement = -transform.right;
		mChar.moveSpeed = mChar.runSpeed + 1;

		// Strider variation strideLeft Option
		if(tID != 0 && mPlayer) StartCoroutine(strideLeft(mPos + Math.vFlat(tDir)));

		// Any earlier double is destroyed before a new one is created, so only one is tracked in
		// doubleStriderObject.
		if(mChar.hasSkill(423))
		{
			if(doubleStriderObject) Destroy(doubleStriderObject);
			if(!doubleStriderLeftPrefab) doubleStriderLeftPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/doubleStrider_left") as GameObject;
			if(doubleStriderLeftPrefab) doubleStriderObject = mChar.createEffect(doubleStriderLeftPrefab, transform.position, transform.rotation) as GameObject;
			else Debug.LogError("Cannot find doubleStrider_left Effect");
			if(tID != 0 && mPlayer) StartCoroutine(doubleStrideLeft(mPos + Math.vFlat(tDir)));
			else								StartCoroutine(doubleStrideLeft(Vector3.zero));
		}

		// The voice plays only when the "pvoice" preference is on, and for the owner or a teammate
		// when the game type is above 4. One of two clips is chosen at random, at 0.75 volume for
		// non-owners.
		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		if(Random.Range(0, 2) == 0)
		{
			if(!leftStride1Voice) leftStride1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/leftStride1") as AudioClip;
			if(leftStride1Voice) GetComponent<AudioSource>().PlayOneShot(leftStride1Voice, !mChar.isMine? 0.75f: 1f);
			else Debug.LogError("Cannot find leftStride1 voice");
		}
		else
		{
			if(!leftStride2Voice) leftStride2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/leftStride2") as AudioClip;
			if(leftStride2Voice) GetComponent<AudioSource>().PlayOneShot(leftStride2Voice, !mChar.isMine? 0.75f: 1f);
			else Debug.LogError("Cannot find leftStride2 voice");
		}

		if(!strideShotDustPrefab) strideShotDustPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/strideShot_dust") as GameObject;
		if(strideShotDustPrefab) mChar.createEffect(strideShotDustPrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find strideShot_dust Effect");

		Renderer[] renderers = null;
		// The shot count is sLv*2+1. For sLv 2 that gives 5 shots: the first at 0.366 s, then
		// every 0.433 s, so the last fires at about 2.10 s.
		for(int loop = 0; loop < sLv * 2 + 1; loop++)
		{
			yield return loop == 0? new WaitForSeconds(0.366f): new WaitForSeconds(0.433f);

			// Any other command or action state replacing this one ends the volley at once, before
			// the next shot fires; a weapon already hidden is shown again.
			if (mChar.actionState != "attack" || mChar.myCommand != "leftStride")
			{
				if (renderers != null && mChar.getStatus("invisible") == null)
					foreach (var i in renderers) i.enabled = true;
				yield break;
			}

			if(loop == 0)
			{
				// The second weapon is hidden from the first shot onward. Its renderers are kept
				// so the later steps can show them again.
				renderers = mChar.mWep2.GetComponentsInChildren<Renderer>();
				foreach (var i in renderers) i.enabled = false;
			}

			if (nAttack_bowFx1) GetComponent<AudioSource>().PlayOneShot(nAttack_bowFx1);

			// Only the owning client builds the shots. It fires them locally and also sends them
			// through ActionEvent when PhotonClient is initialized.
			if(mChar.isMine)
			{
				Vector3 mProjPos = transform.position + transform.TransformDirection(-0.38f, 1.2f, 1f);
				Vector3 mActualDir_1 = transform.forward;
				// With a target, the shot aims from the muzzle point at the centre of the target's
				// collider bounds; otherwise it goes straight ahead.
				if(mPlayer) mActualDir_1 = mPlayer.collider.bounds.center - mProjPos;
				else 	   mActualDir_1 = transform.forward;
				RPC_nAttack_fire(mProjPos, mActualDir_1, 0);
				if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire", mProjPos, mActualDir_1, 0);

				Vector3 mProjPos_2 = default(Vector3), mActualDir_2 = default(Vector3);
				// The double's muzzle offset mirrors the body's on x (0.4 against -0.38).
				if(mChar.hasSkill(423) && doubleStriderObject != null)
				{
					mProjPos_2 = doubleStriderObject.transform.position + doubleStriderObject.transform.TransformDirection(0.4f, 1.2f, 1f);
					mActualDir_2 = doubleStriderObject.transform.forward;
					if(mPlayer) mActualDir_2 = mPlayer.collider.bounds.center - mProjPos_2;
					else 	   mActualDir_2 = doubleStriderObject.transform.forward;
					RPC_nAttack_fire(mProjPos_2, mActualDir_2, 0);
					if(PhotonClient.IsInitialized()) ActionEvent("RPC_nAttack_fire", mProjPos_2, mActualDir_2, 0);
				}
			}
		}

		yield return new WaitForSeconds(0.2f);

		// The weapon stays hidden if an "invisible" status is active.
		if (mChar.getStatus("invisible") == null) {
			foreach (var i in renderers) i.enabled = true;
		}

		// The reset happens only if no other command replaced this one during the volley.
		if(mChar.actionState == "attack" && mChar.myCommand == "leftStride")
		{
			mChar.moveSpeed = 0;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";

			// On non-owning clients, the networked position and direction fields are set to the
			// pose where the stride ended.
			if(!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
	IEnumerator fatalStrike(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "fatalStrike";
		mChar.addTimeOut("fatalStrike", mChar.agiAdjust(30f));
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		// Rewind restarts cast4 from its first frame, even if it was already playing.
		GetComponent<Animation>().Rewind();
		PlayAnimation("cast4", 0f);
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;

		if(PlayerPrefs.GetInt("pvoice", 1) != 0)
		if(mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
		if(Random.Range(0, 2) == 0)
		{
			if(!fatalStrike1Voice) fatalStrike1Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/fatalStrike1") as AudioClip;
			if(fatalStrike1Voice) GetComponent<AudioSource>().PlayOneShot(fatalStrike1Voice, !mChar.isMine? 0.75f: 1f);
			else Debug.LogError("Cannot find fatalStrike1 voice");
		}
		else
		{
			if(!fatalStrike2Voice) fatalStrike2Voice = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/fatalStrike2") as AudioClip;
			if(fatalStrike2Voice) GetComponent<AudioSource>().PlayOneShot(fatalStrike2Voice, !mChar.isMine? 0.75f: 1f);
			else Debug.LogError("Cannot find fatalStrike2 voice");
		}

		if(!fatalStrikeRingPrefab) fatalStrikeRingPrefab = Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/fatalStrike_ring") as GameObject;
		if(fatalStrikeRingPrefab) mChar.createEffect(fatalStrikeRingPrefab, transform.position, transform.rotation);
		else Debug.LogError("Cannot find fatalStrike_ring Effect");

		yield return new WaitForSeconds(0.3f);

		// The break means this loop body runs at most once. It works as a guarded block that
		// checks the skill is still active after the 0.3 s wait.
		while(mChar.actionState == "attack" && mChar.myCommand == "fatalStrike")
		{
			// With skill 403 the level rises by one and the last numeric argument goes from 5 to
			// 10. For example, sLv 3 gives level 4 and 10.
			if(mChar.isMine)
			mChar.RPC_AddStatus("fatalStrike", sLv + (mChar.hasSkill(403)? 1: 0), mChar.chaAdjust(12),
				5 + (mChar.hasSkill(403)? 5: 0), mChar.ActorNr);

			yield return new WaitForSeconds(0.2f);
			break;
		}

		// As in leftStride, the state is returned to standby only if "fatalStrike" is still the
		// current command.
		if(mChar.actionState == "attack" && mChar.myCommand == "fatalStrike")
		{
			mChar.moveSpeed = 0;
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";

			if(!mChar.isMine)
			{
				mChar.nPosition = transform.position;
				mChar.oPosition = transform.position;
				mChar.nDirection = transform.forward;
			}
		}
	}
}
