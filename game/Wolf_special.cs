/*
 * Runs Wolf's secretSong attack as hand-built coroutine state machines: each MoveNext call
 * advances one step and yields a WaitForSeconds that Unity's coroutine runner waits on before
 * calling again. Step 0 claims the character by setting actionState to "attack" and myCommand to
 * "secretSong", snaps the transform to mPos, starts the animation and may play a voice line. Later
 * steps re-check that pair before spawning the ring and final-blade effects and, on the owning
 * instance, damaging what Damage.FindRecTarget returns; any action that overwrites the pair
 * cancels the rest. cke, ckf, ckg and ckh differ in timing, timeout length, damage formula and
 * status amounts, and each returns the character to standby only if it still holds that pair.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public partial class Wolf : MonoBehaviour {
	private sealed partial class cke : IEnumerator<object>, IEnumerator, System.IDisposable {
		/// <summary>
		/// cke runs a 0.3 s wind-up, the ring effect, 0.4 s, backward speed and mask, 0.3 s, then
		/// the final blade and hits, so the hit lands about 1.0 s after the start, followed by up
		/// to 0.4 s more before cleanup.
		/// </summary>
		bool IEnumerator.MoveNext()
		{
			// aefs is the step to run; each case sets it to -1 first, so a call after the last
			// yield falls to default and returns false.
			int num=aefs;
			Wolf wolf=aefu;
			switch (num)
			{
			default:
					return false;
			case 0:
					aefs = -1;
					// Later steps test this pair; if anything else replaces either value, the
					// remaining effects, the hits and the final standby reset are all skipped.
					wolf.mChar.actionState = "attack";
					wolf.mChar.actionTime = Time.time;
					wolf.mChar.myCommand = "secretSong";
					// The timeout is added only when getDoubleArt() is true; its length is
					// agiAdjust(60) here and in ckf, agiAdjust(30) in ckg and ckh.
					if (wolf.getDoubleArt()) wolf.mChar.addTimeOut("secretSong", wolf.mChar.agiAdjust(60f));

					// Snapping to mPos and facing mPos offset by Math.vFlat(tDir) gives every copy
					// of this character the same start pose, whatever it was doing before.
					wolf.mTransform.position = mPos;
					wolf.mTransform.LookAt(mPos + Math.vFlat(tDir));

					// vMovement takes the new facing and speed is zeroed, so the character holds
					// still through the wind-up; step 2 later sets a speed of -2 while vMovement
					// keeps this facing.
					wolf.mChar.vMovement = wolf.mTransform.forward;
					wolf.mChar.moveSpeed = 0f;

					// Rewinding first restarts bladeSong4 from its beginning even if the clip was
					// left at its end; WrapMode.Once then plays it a single time.
					wolf.animation.Rewind();
					wolf.PlayAnimation("bladeSong4", 0.2f);
					wolf.animation.wrapMode = WrapMode.Once;

					// Voice plays only when the pvoice preference is nonzero (1 when unset) and
					// either the character is the local one, or the game type is above 4 and the
					// local team equals mOriginalLayer minus 7.
					if(PlayerPrefs.GetInt("pvoice",1)!=0 && (wolf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7 ))){
						// Random.Range(0,2) on ints returns 0 or 1, so each of the two voice lines
						// has an even chance.
						if(Random.Range(0,2)==0){
							// The clip is loaded once and cached on the Wolf field; a failed load
							// leaves it null, logs an error and is retried on the next cast.
							if(!wolf.audioClip_49)	wolf.audioClip_49 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)) as AudioClip;
							// The owner hears the line at full volume, a teammate at 0.75.
							if(wolf.audioClip_49)	wolf.audio.PlayOneShot(wolf.audioClip_49,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong1 voice");}
						}else{
							if(!wolf.audioClip_50)	wolf.audioClip_50 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_50)	wolf.audio.PlayOneShot(wolf.audioClip_50,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong2 voice");}
						}
					}

            		// Current returns this object, so the runner waits 0.3 s before calling
            		// MoveNext again.
            		aeft = new WaitForSeconds(0.3f);
					aefs = 1;
					return true;
			case 1:
					aefs = -1;
					// The ring effect spawns only if the skill was not interrupted during the 0.3
					// s wait.
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						 // The ring prefab is loaded once, cached on gameObject_44 and spawned at
						 // the wolf's current position and rotation.
						 if(!wolf.gameObject_44) wolf.gameObject_44 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_44)	wolf.mChar.createEffect(wolf.gameObject_44, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_ring effect");}
					  }


            		aeft = new WaitForSeconds(0.4f);
					aefs = 2;
					return true;
			case 2:
					aefs = -1;
					// Set whether or not the check in step 1 passed.
					wolf.mChar.moveSpeed = -2f;

					// 130816 is 131072 minus 256, so bits 8 through 16 are set; subtracting the
					// wolf's own layer bit removes that layer from the search, e.g. layer 9 gives
					// 130304. It is kept in aefv because it is used after the next yield.
					aefv = 130816 - (1 << wolf.gameObject.layer);

            		aeft = new WaitForSeconds(0.3f);
					aefs = 3;
					return true;
			case 3:
					aefs = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						// Motion blur is added only where this wolf is the local player; the cast
						// expects the main camera to carry a CameraEffect component.
						if (wolf.gameObject == Game.mPlayer) ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));

						 if(!wolf.gameObject_43) wolf.gameObject_43 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_43)	wolf.mChar.createEffect(wolf.gameObject_43, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_finalBlade effect");}

						 // Target search and hits run only on the instance that owns the
						 // character, so each hit is applied once while other copies show only the
						 // effects.
						 if (wolf.mChar.isMine)
						 {
							// All four distance arguments scale with rangeMod: at 1.5 they become
							// 1.5, 3, 15 and 4.5.
							IEnumerator enumerator=Damage.FindRecTarget(wolf.mTransform.position, wolf.mTransform.forward, 1f * wolf.mChar.rangeMod, 2f * wolf.mChar.rangeMod, 10f * wolf.mChar.rangeMod, 3f * wolf.mChar.rangeMod, aefv).GetEnumerator();
							while (enumerator.MoveNext())
							{
								GameObject gameObject=(GameObject)enumerator.Current;
								CharacterControl characterControl=gameObject.GetComponent<CharacterControl>();
								if (characterControl)
								{
									// Statuses are sent with tID only to targets that have a
									// CharacterControl; other objects found still take the hit
									// below.
									characterControl.RPC_AddStatus("cut", 1, 3, 0, tID);
									characterControl.RPC_AddStatus("bleed", 3, 12, 0, tID);
								}
								// Damage is truncated to int: with atk 200 it is (int)(120 +
								// talAdjust(75)).
								wolf.mChar.hit(354, gameObject, (int)(0.6f * wolf.mChar.atk + wolf.mChar.talAdjust(75)), 5, 1, 0.2f * wolf.mTransform.forward);
							}
						 }
					  }


            		aeft = new WaitForSeconds(0.2f);
					aefs = 4;
					return true;
			case 4:
					aefs = -1;
					// If the skill is still active, waits another 0.2 s as step 5 before cleanup;
					// if interrupted, breaks straight to the check below, which then changes
					// nothing.
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
            			aeft = new WaitForSeconds(0.2f);
						aefs = 5;
						return true;
					  }
					break;
			case 5:
					aefs = -1;
					break;
			}
			// Reached from step 4 or 5; resets to standby only while this skill still holds the
			// character, so a newer action set in the meantime is left alone.
			if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "secretSong")
			  {
				 wolf.mChar.actionState = "standby";
				 wolf.mChar.actionTime = Time.time;
				 wolf.mChar.myCommand = "none";
				 // For copies not owned here, nPosition, oPosition and nDirection are set to the
				 // pose the skill ended in, since step 0 moved the transform directly.
				 if (!wolf.mChar.isMine)
				   {
					  wolf.mChar.nPosition = (wolf.mChar.oPosition = wolf.mTransform.position);
					  wolf.mChar.nDirection = wolf.mTransform.forward;
				   }
			  }
			// Returning false tells the runner the coroutine is finished.
			return false;
		}

		/// <summary>
		/// Both Current getters return aeft, the wait object from the most recent step.
		/// </summary>
		object IEnumerator<object>.Current
		{
			get
			{
				return aeft;
			}
		}

		void IEnumerator.Reset()
		{
			// Restarting is not supported; a new instance is needed to run the skill again.
			throw new System.NotSupportedException();
		}

		object IEnumerator.Current
		{
			get
			{
				return aeft;
			}
		}
	}
	/// <summary>
	/// Same opening as cke, but the ring, backward speed, mask and final blade all run in one step
	/// right after the 0.3 s wind-up, so the hit lands at 0.3 s instead of about 1.0 s; the mask is
	/// a local because no yield separates it from its use.
	/// </summary>
	private sealed class ckf : IEnumerator<object>, IEnumerator, System.IDisposable {
		/// <summary>
		/// Next step to run; the constructor's initialState picks the first one, with 0 being the
		/// opening step.
		/// </summary>
		private int state;
		/// <summary>
		/// Last yielded WaitForSeconds, returned by both Current getters.
		/// </summary>
		private object current;
		/// <summary>
		/// Owning Wolf whose mChar and transform every step drives; it has to be set before the
		/// first MoveNext.
		/// </summary>
		public Wolf aefy;
		/// <summary>
		/// mPos and tDir give the start position and facing used in step 0; tID is passed with each
		/// status sent to targets.
		/// </summary>
		public Vector3 mPos;
		public Vector3 tDir;
		public int tID;
		public ckf(int initialState)
		{
			state = initialState;
		}
		/// <summary>
		/// Dispose does nothing, so stopping the coroutine early runs no cleanup and actionState
		/// and myCommand stay as the last step left them.
		/// </summary>
		void System.IDisposable.Dispose()
		{
		}
		bool IEnumerator.MoveNext()
		{
			int num=state;
			Wolf wolf=aefy;
			switch (num)
			{
			default:
					return false;
			case 0:
					state = -1;
					wolf.mChar.actionState = "attack";
					wolf.mChar.actionTime = Time.time;
					wolf.mChar.myCommand = "secretSong";
					if (wolf.getDoubleArt()) wolf.mChar.addTimeOut("secretSong", wolf.mChar.agiAdjust(60f));

					wolf.mTransform.position = mPos;
					wolf.mTransform.LookAt(mPos + Math.vFlat(tDir));

					wolf.mChar.vMovement = wolf.mTransform.forward;
					wolf.mChar.moveSpeed = 0f;

					wolf.animation.Rewind();
					wolf.PlayAnimation("bladeSong4", 0.2f);
					wolf.animation.wrapMode = WrapMode.Once;

					if(PlayerPrefs.GetInt("pvoice",1)!=0 && (wolf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7 ))){
						if(Random.Range(0,2)==0){
							if(!wolf.audioClip_49)	wolf.audioClip_49 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_49)	wolf.audio.PlayOneShot(wolf.audioClip_49,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong1 voice");}
						}else{
							if(!wolf.audioClip_50)	wolf.audioClip_50 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_50)	wolf.audio.PlayOneShot(wolf.audioClip_50,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong2 voice");}
						}
					}

            		current = new WaitForSeconds(0.3f);
					state = 1;
					return true;
			case 1:
					state = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						 if(!wolf.gameObject_44) wolf.gameObject_44 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_44)	wolf.mChar.createEffect(wolf.gameObject_44, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_ring effect");}
					  }

					// Set even when the check above failed, as in cke.
					wolf.mChar.moveSpeed = -2f;

					int num2 = 130816 - (1 << wolf.gameObject.layer);

					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						if (wolf.gameObject == Game.mPlayer) ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));

						 if(!wolf.gameObject_43) wolf.gameObject_43 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_43)	wolf.mChar.createEffect(wolf.gameObject_43, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_finalBlade effect");}

						 if (wolf.mChar.isMine)
						 {
							// Uses the mask computed just above in this same step.
							IEnumerator enumerator=Damage.FindRecTarget(wolf.mTransform.position, wolf.mTransform.forward, 1f * wolf.mChar.rangeMod, 2f * wolf.mChar.rangeMod, 10f * wolf.mChar.rangeMod, 3f * wolf.mChar.rangeMod, num2).GetEnumerator();
							while (enumerator.MoveNext())
							{
								GameObject gameObject=(GameObject)enumerator.Current;
								CharacterControl characterControl=gameObject.GetComponent<CharacterControl>();
								if (characterControl)
								{
									characterControl.RPC_AddStatus("cut", 1, 3, 0, tID);
									characterControl.RPC_AddStatus("bleed", 3, 12, 0, tID);
								}
								// Same damage formula as cke: 0.6 times atk plus talAdjust(75),
								// truncated to int.
								wolf.mChar.hit(354, gameObject, (int)(0.6f * wolf.mChar.atk + wolf.mChar.talAdjust(75)), 5, 1, 0.2f * wolf.mTransform.forward);
							}
						 }
					  }


            		current = new WaitForSeconds(0.2f);
					state = 2;
					return true;
			case 2:
					state = -1;
					// Same tail as cke: a further 0.2 s only if uninterrupted, then the standby
					// check.
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
            			current = new WaitForSeconds(0.2f);
						state = 3;
						return true;
					  }
					break;
			case 3:
					state = -1;
					break;
			}
			if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "secretSong")
			  {
				 wolf.mChar.actionState = "standby";
				 wolf.mChar.actionTime = Time.time;
				 wolf.mChar.myCommand = "none";
				 if (!wolf.mChar.isMine)
				   {
					  wolf.mChar.nPosition = (wolf.mChar.oPosition = wolf.mTransform.position);
					  wolf.mChar.nDirection = wolf.mTransform.forward;
				   }
			  }
			return false;
		}

		object IEnumerator<object>.Current
		{
			get
			{
				return current;
			}
		}

		void IEnumerator.Reset()
		{
			throw new System.NotSupportedException();
		}

		object IEnumerator.Current
		{
			get
			{
				return current;
			}
		}
	}
	/// <summary>
	/// Same timing as ckf; differs in a 30 rather than 60 timeout before agiAdjust and in damage of
	/// full atk plus talAdjust(50).
	/// </summary>
	private sealed class ckg : IEnumerator<object>, IEnumerator, System.IDisposable {
		private int state;
		private object current;
		public Wolf aegb;
		public Vector3 mPos;
		public Vector3 tDir;
		public int tID;
		public ckg(int initialState)
		{
			state = initialState;
		}
		void System.IDisposable.Dispose()
		{
		}
		bool IEnumerator.MoveNext()
		{
			int num=state;
			Wolf wolf=aegb;
			switch (num)
			{
			default:
					return false;
			case 0:
					state = -1;
					wolf.mChar.actionState = "attack";
					wolf.mChar.actionTime = Time.time;
					wolf.mChar.myCommand = "secretSong";
					if (wolf.getDoubleArt()) wolf.mChar.addTimeOut("secretSong", wolf.mChar.agiAdjust(30f));

					wolf.mTransform.position = mPos;
					wolf.mTransform.LookAt(mPos + Math.vFlat(tDir));

					wolf.mChar.vMovement = wolf.mTransform.forward;
					wolf.mChar.moveSpeed = 0f;

					wolf.animation.Rewind();
					wolf.PlayAnimation("bladeSong4", 0.2f);
					wolf.animation.wrapMode = WrapMode.Once;

					if(PlayerPrefs.GetInt("pvoice",1)!=0 && (wolf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7 ))){
						if(Random.Range(0,2)==0){
							if(!wolf.audioClip_49)	wolf.audioClip_49 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_49)	wolf.audio.PlayOneShot(wolf.audioClip_49,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong1 voice");}
						}else{
							if(!wolf.audioClip_50)	wolf.audioClip_50 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_50)	wolf.audio.PlayOneShot(wolf.audioClip_50,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong2 voice");}
						}
					}

            		current = new WaitForSeconds(0.3f);
					state = 1;
					return true;
			case 1:
					state = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						 if(!wolf.gameObject_44) wolf.gameObject_44 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_44)	wolf.mChar.createEffect(wolf.gameObject_44, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_ring effect");}
					  }

					wolf.mChar.moveSpeed = -2f;

					int num2 = 130816 - (1 << wolf.gameObject.layer);

					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						if (wolf.gameObject == Game.mPlayer) ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));

						 if(!wolf.gameObject_43) wolf.gameObject_43 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_43)	wolf.mChar.createEffect(wolf.gameObject_43, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_finalBlade effect");}

						 if (wolf.mChar.isMine)
						 {
							IEnumerator enumerator=Damage.FindRecTarget(wolf.mTransform.position, wolf.mTransform.forward, 1f * wolf.mChar.rangeMod, 2f * wolf.mChar.rangeMod, 10f * wolf.mChar.rangeMod, 3f * wolf.mChar.rangeMod, num2).GetEnumerator();
							while (enumerator.MoveNext())
							{
								GameObject gameObject=(GameObject)enumerator.Current;
								CharacterControl characterControl=gameObject.GetComponent<CharacterControl>();
								if (characterControl)
								{
									characterControl.RPC_AddStatus("cut", 1, 3, 0, tID);
									characterControl.RPC_AddStatus("bleed", 3, 12, 0, tID);
								}
								// With atk 200 this is (int)(200 + talAdjust(50)), against 0.6
								// times atk plus talAdjust(75) in cke and ckf.
								wolf.mChar.hit(354, gameObject, (int)(wolf.mChar.atk + wolf.mChar.talAdjust(50)), 5, 1, 0.2f * wolf.mTransform.forward);
							}
						 }
					  }


            		current = new WaitForSeconds(0.2f);
					state = 2;
					return true;
			case 2:
					state = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
            			current = new WaitForSeconds(0.2f);
						state = 3;
						return true;
					  }
					break;
			case 3:
					state = -1;
					break;
			}
			if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "secretSong")
			  {
				 wolf.mChar.actionState = "standby";
				 wolf.mChar.actionTime = Time.time;
				 wolf.mChar.myCommand = "none";
				 if (!wolf.mChar.isMine)
				   {
					  wolf.mChar.nPosition = (wolf.mChar.oPosition = wolf.mTransform.position);
					  wolf.mChar.nDirection = wolf.mTransform.forward;
				   }
			  }
			return false;
		}

		object IEnumerator<object>.Current
		{
			get
			{
				return current;
			}
		}

		void IEnumerator.Reset()
		{
			throw new System.NotSupportedException();
		}

		object IEnumerator.Current
		{
			get
			{
				return current;
			}
		}
	}
	/// <summary>
	/// Same as ckg except that cut and bleed are both sent with 5 as their second argument instead
	/// of 1 and 3.
	/// </summary>
	private sealed class ckh : IEnumerator<object>, IEnumerator, System.IDisposable {
		private int state;
		private object current;
		public Wolf aege;
		public Vector3 mPos;
		public Vector3 tDir;
		public int tID;
		public ckh(int initialState)
		{
			state = initialState;
		}
		void System.IDisposable.Dispose()
		{
		}
		bool IEnumerator.MoveNext()
		{
			int num=state;
			Wolf wolf=aege;
			switch (num)
			{
			default:
					return false;
			case 0:
					state = -1;
					wolf.mChar.actionState = "attack";
					wolf.mChar.actionTime = Time.time;
					wolf.mChar.myCommand = "secretSong";
					if (wolf.getDoubleArt()) wolf.mChar.addTimeOut("secretSong", wolf.mChar.agiAdjust(30f));

					wolf.mTransform.position = mPos;
					wolf.mTransform.LookAt(mPos + Math.vFlat(tDir));

					wolf.mChar.vMovement = wolf.mTransform.forward;
					wolf.mChar.moveSpeed = 0f;

					wolf.animation.Rewind();
					wolf.PlayAnimation("bladeSong4", 0.2f);
					wolf.animation.wrapMode = WrapMode.Once;

					if(PlayerPrefs.GetInt("pvoice",1)!=0 && (wolf.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == wolf.mChar.mOriginalLayer - 7 ))){
						if(Random.Range(0,2)==0){
							if(!wolf.audioClip_49)	wolf.audioClip_49 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong1", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_49)	wolf.audio.PlayOneShot(wolf.audioClip_49,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong1 voice");}
						}else{
							if(!wolf.audioClip_50)	wolf.audioClip_50 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/bladeSong2", typeof(AudioClip)) as AudioClip;
							if(wolf.audioClip_50)	wolf.audio.PlayOneShot(wolf.audioClip_50,(wolf.mChar.isMine)?1:0.75f);
							else{Debug.LogError("Cannot find bladeSong2 voice");}
						}
					}

            		current = new WaitForSeconds(0.3f);
					state = 1;
					return true;
			case 1:
					state = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						 if(!wolf.gameObject_44) wolf.gameObject_44 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_ring", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_44)	wolf.mChar.createEffect(wolf.gameObject_44, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_ring effect");}
					  }

					wolf.mChar.moveSpeed = -2f;

					int num2 = 130816 - (1 << wolf.gameObject.layer);

					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
						if (wolf.gameObject == Game.mPlayer) ((CameraEffect)Camera.main.gameObject.GetComponent(typeof(CameraEffect))).AddMotionBlur(4f, 2f, 2f, new Vector4(0.5f, 0.5f, 0f, 0f), "speedMask", new Vector4(0f, 0.1f, 0.1f, 0.2f));

						 if(!wolf.gameObject_43) wolf.gameObject_43 = Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/bladeSong_finalBlade", typeof(GameObject)) as GameObject;
						 if(wolf.gameObject_43)	wolf.mChar.createEffect(wolf.gameObject_43, wolf.mTransform.position, wolf.mTransform.rotation);else{Debug.LogError("Cannot find bladeSong_finalBlade effect");}

						 if (wolf.mChar.isMine)
						 {
							IEnumerator enumerator=Damage.FindRecTarget(wolf.mTransform.position, wolf.mTransform.forward, 1f * wolf.mChar.rangeMod, 2f * wolf.mChar.rangeMod, 10f * wolf.mChar.rangeMod, 3f * wolf.mChar.rangeMod, num2).GetEnumerator();
							while (enumerator.MoveNext())
							{
								GameObject gameObject=(GameObject)enumerator.Current;
								CharacterControl characterControl=gameObject.GetComponent<CharacterControl>();
								if (characterControl)
								{
									// The third and later arguments match the other coroutines;
									// only the second changes.
									characterControl.RPC_AddStatus("cut", 5, 3, 0, tID);
									characterControl.RPC_AddStatus("bleed", 5, 12, 0, tID);
								}
								wolf.mChar.hit(354, gameObject, (int)(wolf.mChar.atk + wolf.mChar.talAdjust(50)), 5, 1, 0.2f * wolf.mTransform.forward);
							}
						 }
					  }


            		current = new WaitForSeconds(0.2f);
					state = 2;
					return true;
			case 2:
					state = -1;
					if (!(wolf.mChar.actionState != "attack" || wolf.mChar.myCommand != "secretSong"))
					  {
            			current = new WaitForSeconds(0.2f);
						state = 3;
						return true;
					  }
					break;
			case 3:
					state = -1;
					break;
			}
			if (wolf.mChar.actionState == "attack" && wolf.mChar.myCommand == "secretSong")
			  {
				 wolf.mChar.actionState = "standby";
				 wolf.mChar.actionTime = Time.time;
				 wolf.mChar.myCommand = "none";
				 if (!wolf.mChar.isMine)
				   {
					  wolf.mChar.nPosition = (wolf.mChar.oPosition = wolf.mTransform.position);
					  wolf.mChar.nDirection = wolf.mTransform.forward;
				   }
			  }
			return false;
		}

		object IEnumerator<object>.Current
		{
			get
			{
				return current;
			}
		}

		void IEnumerator.Reset()
		{
			throw new System.NotSupportedException();
		}

		object IEnumerator.Current
		{
			get
			{
				return current;
			}
		}
	}
	private sealed partial class cki : IEnumerator<object>, IEnumerator, System.IDisposable {
		/// <summary>
		/// Holds the initialState passed to the constructor.
		/// </summary>
		private int aegf;
		private object aegg;
		/// <summary>
		/// Owning Wolf, carried with the same mPos, tDir and tID inputs the other coroutines use.
		/// </summary>
		public Wolf aegh;
		public Vector3 mPos;
		public Vector3 tDir;
		public int tID;
		public cki(int initialState)
		{
			aegf = initialState;
		}
		/// <summary>
		/// Empty, as in ckf, so disposing runs no cleanup.
		/// </summary>
		void System.IDisposable.Dispose()
		{
		}
	}
}
