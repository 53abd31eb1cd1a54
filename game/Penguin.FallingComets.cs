using UnityEngine;
using System.Collections;

public partial class Penguin : MonoBehaviour {
IEnumerator RPC_fallingComets_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
	mChar.actionState = "attack";
	mChar.actionTime = Time.time;
	mChar.myCommand = "fallingComets";
	transform.position = mPos;
	transform.LookAt((mPos + Math.vFlat(tDir)));
	animation.Rewind();
	PlayAnimation("cast3", 0f);
	animation.wrapMode = WrapMode.Once;
	mChar.vMovement = myTransform.forward;
	mChar.moveSpeed = 0f;
	// Focus is read before the status is removed, so its bonus applies to this cast and is then
	// used up.
	int focusValue = (int)mChar.getStatusValue("focusIntellect");
	// Only the owner removes the status, and removal is broadcast by RPC_RemoveStatus.
	if (mChar.isMine)
		mChar.RPC_RemoveStatus("focusIntellect");
	// Base damage is 15 plus 15 per level, before talAdjust. At sLv 2 that is 45, and with 20
	// focus it is then multiplied by 1.2.
	cometDamage = (int)(mChar.talAdjust((15 + (15 * sLv))) * (1f + (0.01f * focusValue)));
	if (gameObject == Game.mPlayer) {
		CameraEffect cameraEffect = (CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect
		));
		cameraEffect.AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask"
		, new Vector4(0.2f, 0.3f, 0f, 0.3f));
		}
	if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			if (Time.time > nextVoiceTime) {
				// This sets a 12 s cooldown shared by both falling-comet lines.
				nextVoiceTime = (Time.time + 12f);
				if (UnityEngine.Random.Range(0, 2) == 0) {
					if (!fallingCometVoice1)
						fallingCometVoice1 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/fallingComet1"), typeof(AudioClip
						));
					if (((bool)fallingCometVoice1))
						gameObject.audio.PlayOneShot(fallingCometVoice1, !mChar.isMine ? 0.75f : 1f);
					else
						Debug.LogError(("Cannot find fallingComet1 voice"));
				}
				else
				{
					if (!fallingCometVoice2)
						fallingCometVoice2 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/fallingComet2"), typeof(AudioClip
						));
					if (((bool)fallingCometVoice2))
						gameObject.audio.PlayOneShot(fallingCometVoice2, !mChar.isMine ? 0.75f : 1f);
					else
						Debug.LogError(("Cannot find fallingComet2 voice"));
				}
			}
			else
			{
				if (!multiCastVoice)
					multiCastVoice = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/multiCast"), typeof(AudioClip
					));
				if (((bool)multiCastVoice))
					gameObject.audio.PlayOneShot(multiCastVoice, !mChar.isMine ? 0.75f : 1f);
				else
					Debug.LogError(("Cannot find multiCast voice"));
			}
		yield return new WaitForSeconds(0.4f);
		// The cast is dropped if the action was changed during the wind-up, for example by a stun
		// or another command.
		if (mChar.actionState == "attack" && mChar.myCommand == "fallingComets")
		{	
			Instantiate(castEffect, (myTransform.position + myTransform.TransformDirection(0f, 1f, 1f)), myTransform.rotation);
			GameObject mTarget = (GameObject)PhotonClient.ActorNrList[tID];
			int cometIndex = 0;
			// The number of comets is 2 plus 3 per level. At sLv 1 that is 5 comets, spaced 0.15 s
			// apart, or about 0.75 s in total.
			while (cometIndex < (2 + (sLv * 3)))
			{
				// Only the owning client picks positions and deals damage. Other clients run the
				// same loop but spawn comets only when ActionEvent reaches them.
				if (mChar.isMine)
				{
					// If the target no longer exists, cometTarget keeps its last position, so the
					// remaining comets still land there.
					if (((bool)mTarget))
						cometTarget = mTarget.transform.position;
					Vector3 spawnPos = default(Vector3
					);
					Vector3 spawnDir = default(Vector3
					);
					// Skill 442 replaces every comet with a giant comet and widens the scatter
					// from ±8 to ±10.
					if (mChar.hasSkill(442))
					{
						spawnPos = Math.getSpawnPos((cometTarget + new Vector3(UnityEngine.Random.Range(( - 10), 10), 0f, UnityEngine.Random.Range(( - 10), 10))));
						// A zero vector means getSpawnPos found no spot. The fallback takes a new
						// random offset and uses it without that check.
						if (spawnPos == Vector3.zero)
							spawnPos = (cometTarget + new Vector3(UnityEngine.Random.Range(( - 10), 10), 0f, UnityEngine.Random.Range(( - 10), 10)));
						spawnDir = Math.vFlat((spawnPos - myTransform.position));
						StartCoroutine_Auto(RPC_giantComets_fire(spawnPos, spawnDir, tID, sLv));
						if (PhotonClient.IsInitialized())
							ActionEvent((("RPC_giantComets_fire" + (object)sLv))
							, spawnPos, spawnDir, tID);
					}
					else
					{
						spawnPos = Math.getSpawnPos((cometTarget + new Vector3(UnityEngine.Random.Range(( - 8), 8), 0f, UnityEngine.Random.Range(( - 8), 8))));
						if (spawnPos == Vector3.zero)
							spawnPos = (cometTarget + new Vector3(UnityEngine.Random.Range(( - 8), 8), 0f, UnityEngine.Random.Range(( - 8), 8))
							);
						spawnDir = Math.vFlat((spawnPos - myTransform.position));
						StartCoroutine_Auto(RPC_fallingComets_fire(spawnPos, spawnDir, tID, sLv));
						if (PhotonClient.IsInitialized())
							ActionEvent((("RPC_fallingComets_fire" + (object)sLv))
							, spawnPos, spawnDir, tID);
					}
				}
				yield return new WaitForSeconds(0.15f);

				cometIndex++;
			}
			// The state is checked again because the action may have been interrupted while the
			// comets were falling.
			if (!(mChar.actionState != "attack") && !(mChar.myCommand != "fallingComets"))
				if (mChar.isMine && (mChar.getStatusLv("multiCast") > 0)) 
				{
					// reduceStatusLv returns the remaining level. When it reaches zero, the status
					// itself is removed.
					if (mChar.reduceStatusLv("multiCast", 1) == 0)
						mChar.RPC_RemoveStatus("multiCast");
					// The multiCast recast keeps the "attack" state, so the standby reset below is
					// skipped for this pass.
					RPC_fallingComets_multiCast(myTransform.position, Math.vFlat((cometTarget - myTransform.position)), tID, sLv);
					if (PhotonClient.IsInitialized())
						ActionEvent((("RPC_fallingComets_cast" + (object)sLv))
						, myTransform.position, Math.vFlat((cometTarget - myTransform.position)), tID);
				}
				else if (!(mChar.actionState != "attack") && !(mChar.myCommand != "fallingComets"))
				{
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
					mChar.nPosition = myTransform.position;
					yield return null;
				}
		}
	yield break;
}
#if false // a form of RPC_fallingComets_fire (Penguin.SpellRpcs.cs), which is built
/// <summary>
/// This shows the comet effect right away and applies damage 0.6 s later, timed to the impact.
/// </summary>
IEnumerator RPC_fallingComets_fire(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
	if (!fallingCometEffect)
		fallingCometEffect = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Effects/fallingComet"));
	if (((bool)fallingCometEffect))
		Instantiate(fallingCometEffect, mPos, Quaternion.LookRotation(tDir));
	else
		Debug.LogError(("Cannot find fallingComet Effect"));
	yield return new WaitForSeconds(0.6f);
	if (mChar.isMine)
	{
		// 130816 sets layer bits 8 through 16, and subtracting the caster's own layer bit drops
		// that layer from the search, so the comet only hits the other layers in that range.
		int layerMask = (130816 - (1 << gameObject.layer));
		UnityScript.Lang.Array targets = Damage.FindAreaTarget(mPos, 6f, 4f, layerMask);
		// The damage comes from cometDamage as set by the most recent cast, not from a value
		// captured when this comet was spawned.
		int damage = cometDamage;
		foreach (GameObject target in targets)
		{
			// Damage falls off linearly from full at the impact point to half at the 6-unit
			// radius. For example, a target 3 units away gets a falloff of 0.75, so 60 damage
			// becomes 45.
			float falloff = (1f - (0.5f * ((target.transform.position - mPos).magnitude / 6f)
			));
			// The hit type is 242 plus the skill level.
			mChar.hit((242 + sLv), target, Mathf.FloorToInt((damage * falloff)), 0, 0
			, Vector3.zero);
		}
	}
	yield return null;
}
#endif
// the mana vortex's cast, written under the name of its creation (Penguin.SpellRpcs.cs's RPC_manaVortex_create, which the event -251 runs); joined to the name the cast step starts (Penguin.ManaCasts.cs)
IEnumerator RPC_manaVortex_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
	mChar.actionState = "attack";
	mChar.actionTime = Time.time;
	mChar.myCommand = "manaVortex";
	transform.position = mPos;
	transform.LookAt((mPos + Math.vFlat(tDir)));
	animation.Rewind();
	PlayAnimation("cast3", 0f);
	animation.wrapMode = WrapMode.Once;
	mChar.vMovement = myTransform.forward;
	mChar.moveSpeed = 0f;
	if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
			if (!manaVortexVoice1)
				manaVortexVoice1 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/manaVortex1"), typeof(AudioClip
				));
			if (((bool)manaVortexVoice1))
			gameObject.audio.PlayOneShot(manaVortexVoice1, !mChar.isMine ? 0.75f : 1f);
			else
			Debug.LogError(("Cannot find manaVortex1 voice"));
			}
			else
			{
			if (!manaVortexVoice2)
				manaVortexVoice2 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/manaVortex2"), typeof(AudioClip
				));
			if (((bool)manaVortexVoice2))
			gameObject.audio.PlayOneShot(manaVortexVoice2, !mChar.isMine ? 0.75f : 1f);
			else
			Debug.LogError(("Cannot find manaVortex2 voice"));
			}
		yield return new WaitForSeconds(0.4f);
		if (mChar.actionState == "attack" && mChar.myCommand == "manaVortex")
		{	Instantiate(castEffect, (myTransform.position + myTransform.TransformDirection(0f, 1f, 1f)), myTransform.rotation);
			if (mChar.isMine)
			{
				// This aims a point 5 units ahead of the caster and 2 units down from chest
				// height. A zero result means no spot was found.
				Vector3 vortexPos = Math.getSpawnVector((myTransform.position + (2f * Vector3.up)), ((5f * transform.forward) - (2f * Vector3.up)));
				if (vortexPos != Vector3.zero)
					vortexPos = Math.getExpandPos(vortexPos, 1f, 0.5f);
				// If no spot was found, the vortex is placed at the caster's feet.
				if (vortexPos == Vector3.zero)
					vortexPos = myTransform.position;
				// The vortex is created only through ActionEvent, so nothing appears unless
				// PhotonClient is initialized.
				if (PhotonClient.IsInitialized())
					ActionEvent((("RPC_manaVortex_create" + (object)sLv))
					, vortexPos, myTransform.forward, tID);
			}
			yield return new WaitForSeconds(0.3f);
			if (!(mChar.actionState != "attack") && !(mChar.myCommand != "manaVortex"))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = myTransform.position;
				yield return null;
			}
		}
	yield break;
}
public virtual IEnumerator RPC_novaFlare(Vector3 mPos, Vector3 tDir, int tID) { return RPC_novaFlare(mPos, tDir); }
IEnumerator RPC_novaFlare(Vector3 mPos, Vector3 tDir) {
	// Without an active manaVortex, nova flare does nothing except show a game message.
	if (((bool)manaVortex))
	{
		// The vortex is told to flare before the caster's state changes.
		manaVortex.SendMessage("RPC_novaFlare");
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		// The command string "novaFLare" must match the check below exactly, including its
		// capitalisation.
		mChar.myCommand = "novaFLare";
		// The base timeout of 120 is scaled by agiAdjust.
		mChar.addTimeOut("novaFLare", mChar.agiAdjust(120f));
		transform.position = mPos;
		transform.LookAt((mPos + Math.vFlat(tDir)));
		animation.Rewind();
		PlayAnimation("cast4", 0f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = myTransform.forward;
		mChar.moveSpeed = 0f;
		if (PlayerPrefs.GetInt("pvoice", 1) != 0)
			if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					if (!novaFlareVoice1)
						novaFlareVoice1 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/novaFlare1"), typeof(AudioClip
						));
					if (((bool)novaFlareVoice1))
						gameObject.audio.PlayOneShot(novaFlareVoice1, !mChar.isMine ? 0.75f : 1f);
					else
						Debug.LogError(("Cannot find novaFlare1 voice"));
				}
				else
				{
					if (!novaFlareVoice2)
						novaFlareVoice2 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/novaFlare2"), typeof(AudioClip
						));
					if (((bool)novaFlareVoice2))
						gameObject.audio.PlayOneShot(novaFlareVoice2, !mChar.isMine ? 0.75f : 1f);
					else
						Debug.LogError(("Cannot find novaFlare2 voice"));
				}	
			yield return new WaitForSeconds(0.4f);
		if (!(mChar.actionState != "attack") && !(mChar.myCommand != "novaFLare"))
		{
			mChar.actionState = "standby";
			mChar.actionTime = Time.time;
			mChar.myCommand = "none";
			mChar.nPosition = myTransform.position;
			yield return null;
		}
		}
	else
		Camera.main.SendMessage("newGameMessage", "Cannot use manaPool: no manaVortex in place");
	yield break;
}
IEnumerator RPC_meteora_cast(Vector3 mPos, Vector3 tDir, int tID, int sLv) {
	mChar.actionState = "attack";
	mChar.actionTime = Time.time;
	mChar.myCommand = "meteora";
	transform.position = mPos;
	transform.LookAt((mPos + Math.vFlat(tDir)));
	animation.Rewind();
	PlayAnimation("cast3", 0f);
	animation.wrapMode = WrapMode.Once;
	mChar.vMovement = myTransform.forward;
	mChar.moveSpeed = 0f;
	if (PlayerPrefs.GetInt("pvoice", 1) != 0)
		if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!meteoraVoice1)
					meteoraVoice1 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/meteora1"), typeof(AudioClip
					));
				if (((bool)meteoraVoice1))
					gameObject.audio.PlayOneShot(meteoraVoice1, !mChar.isMine ? 0.75f : 1f);
				else
					Debug.LogError(("Cannot find meteora1 voice"));
			}
			else
			{
				if (!meteoraVoice2)
					meteoraVoice2 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/meteora2"), typeof(AudioClip
					));
				if (((bool)meteoraVoice2))
					gameObject.audio.PlayOneShot(meteoraVoice2, !mChar.isMine ? 0.75f : 1f);
				else
					Debug.LogError(("Cannot find meteora2 voice"));
			}
		yield return new WaitForSeconds(0.4f);
		if (mChar.actionState == "attack" && mChar.myCommand == "meteora")
		{	Instantiate(castEffect, (myTransform.position + myTransform.TransformDirection(0f, 1f, 1f)), myTransform.rotation);
			if (mChar.isMine)
			{
				// The meteor lands at the stored meteoraTarget, not at the position of tID.
				StartCoroutine_Auto(RPC_meteora_fire(meteoraTarget, myTransform.forward, tID, sLv));
				if (PhotonClient.IsInitialized())
					ActionEvent((("RPC_meteora_fire" + (object)sLv))
					, meteoraTarget, myTransform.forward, tID);
			}
			yield return new WaitForSeconds(0.4f);
			if (!(mChar.actionState != "attack") && !(mChar.myCommand != "meteora"))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				mChar.nPosition = myTransform.position;
				yield return null;
			}
		}
	yield break;
}
}
