/*
 * Runs three timed melee skills for the Wolf hero as Unity coroutines: crusader, powerBreak and
 * armorBreak. Each one sets the shared mChar action state and command, then snaps the character's
 * position and facing. It starts the animation, lazily loads and plays a ring effect and a voice
 * line, and then steps through WaitForSeconds pauses. After every pause it continues only if mChar
 * still holds "attack" with its own command, so any action that overwrites that state cancels the
 * rest. Between pauses it sets moveSpeed for a short dash; then, on the owning client only, it
 * finds targets in a box, applies hits and broadcasts hit effects, and finally returns to standby.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class Wolf: MonoBehaviour {
	
	/// <summary>
	/// Lasts 1.8 s when uninterrupted: 0.6 s windup, 0.4 s after the main effect, a 0.4 s dash at
	/// speed 7, and 0.4 s after the hit. mPos and tDir give the start position and facing, and sLv
	/// scales the damage, the heal and the hit id.
	/// </summary>
	IEnumerator crusader(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="crusader";
		// With getDoubleArt, a timeout named after this command is registered, passing
		// agiAdjust(30).
		if (getDoubleArt()) mChar.addTimeOut("crusader",mChar.agiAdjust(30));		
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("crusader",0.2f);
		animation.wrapMode=WrapMode.Once;
		// The movement direction is fixed here to the new facing while moveSpeed stays zero, so
		// the later dash step only has to change the speed.
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		
		// Any lawBringer level above zero swaps the ring effect, main effect and voices, and also
		// adds that level to the damage; otherwise the plain crusader assets are used.
		if (getLawBringerLv() > 0)
		{
			// Prefabs and clips are loaded from Resources on first use and cached in fields. A
			// missing asset logs an error, that effect or voice is skipped, and the skill
			// continues.
			if (!lawBringerRingEffect) lawBringerRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/lawBringer_ring", typeof(GameObject));
			if (lawBringerRingEffect) mChar.createEffect (lawBringerRingEffect, transform.position, transform.rotation); else Debug.LogError("Cannot find lawBringer_ring Effect");
			
			// Voices need the pvoice preference (default 1) to be nonzero. They play for the
			// owner, or when the game type is above 4 and Game.mTeam equals the original layer
			// minus 7; everyone but the owner hears them at 0.75 volume.
			if (PlayerPrefs.GetInt("pvoice",1)!=0 && (mChar.isMine || ((Game.mGameType>4)&&(Game.mTeam==mChar.mOriginalLayer-7)))) {
				// Range(0,2) on ints yields 0 or 1, so each clip is picked with even odds.
				if (UnityEngine.Random.Range(0,2)==0) {
					if (!lawBringerVoice1) lawBringerVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lawBringer1", typeof(AudioClip));
					if (lawBringerVoice1) audio.PlayOneShot(lawBringerVoice1, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find lawBringer1 voice");
				} else {
					if (!lawBringerVoice2) lawBringerVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/lawBringer2", typeof(AudioClip));
					if (lawBringerVoice2) audio.PlayOneShot(lawBringerVoice2, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find lawBringer2 voice");
				}
			}
		}
		else
		{
			if (!crusaderRingEffect) crusaderRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/crusader_ring", typeof(GameObject));
			if (crusaderRingEffect) mChar.createEffect (crusaderRingEffect, transform.position, transform.rotation); else Debug.LogError("Cannot find crusader_ring Effect");
			
			if (PlayerPrefs.GetInt("pvoice",1)!=0) if (mChar.isMine || ((Game.mGameType>4)&&(Game.mTeam==mChar.mOriginalLayer-7))) {
				if (UnityEngine.Random.Range(0,2)==0) {
					if (!crusaderVoice1) crusaderVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/crusader1", typeof(AudioClip));
					if (crusaderVoice1) audio.PlayOneShot(crusaderVoice1, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find crusader1 voice");
				} else {
					if (!crusaderVoice2) crusaderVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/crusader2", typeof(AudioClip));
					if (crusaderVoice2) audio.PlayOneShot(crusaderVoice2, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find crusader2 voice");
				}
			}
		}
	
		yield return new WaitForSeconds(0.6f);
		// Each resume re-checks state and command; if another action replaced them during the
		// wait, the coroutine ends with no further effects, movement or hits.
		if ((mChar.actionState=="attack")&&(mChar.myCommand=="crusader"))
		{
			if (getLawBringerLv() > 0)
			{
				if (!lawBringerEffect) lawBringerEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/lawBringer", typeof(GameObject));
				// The main effect is rotated by Euler(270,90,0) relative to the character, while
				// the ring effect uses the plain rotation.
				if (lawBringerEffect) mChar.createEffect (lawBringerEffect, transform.position, transform.rotation*Quaternion.Euler(270,90,0)); else Debug.LogError("Cannot find lawBringer Effect");
			}
			else
			{
				if (!crusaderEffect) crusaderEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/crusader", typeof(GameObject));
				if (crusaderEffect) mChar.createEffect (crusaderEffect, transform.position, transform.rotation*Quaternion.Euler(270,90,0)); else Debug.LogError("Cannot find crusader Effect");
			}

			yield return new WaitForSeconds(0.4f);
			if ((mChar.actionState=="attack")&&(mChar.myCommand=="crusader"))
			{
				// Dashes forward at speed 7 for the next 0.4 s wait.
				mChar.moveSpeed=7;
					
				yield return new WaitForSeconds(0.4f);
				if ((mChar.actionState=="attack")&&(mChar.myCommand=="crusader"))
				{
					mChar.moveSpeed=0;
					// Only the owning client searches for targets and applies damage; other
					// clients see the hits through the events it sends.
					if (mChar.isMine)
					{
						int aMask=130816 - ( 1 << gameObject.layer);// Cannot Attack Me&Allies
						// The box starts one rangeMod behind the character along forward, and
						// every size scales with rangeMod; for example, rangeMod 1.5 gives 3, 3, 6
						// and 3.
						UnityScript.Lang.Array tarList=Damage.FindRecTarget(transform.position-mChar.rangeMod*transform.forward,transform.forward,2f*mChar.rangeMod,2f*mChar.rangeMod,4f*mChar.rangeMod,2f*mChar.rangeMod,aMask);
						int eHeal=0;
						foreach (GameObject target in tarList) 
						{
							// Damage is 0.4×atk plus talAdjust(10+10×sLv) plus the lawBringer
							// level; a nonzero return counts as a hit.
							int eHr=mChar.hit(210+sLv,target,(int)(0.4f*mChar.atk+mChar.talAdjust(10+10*sLv)+getLawBringerLv()),0,0,0.5f*transform.forward);
							if (eHr!=0) 
							{ 
				                // The hit point is the spot on the target's bounds closest to a
				                // point 1.7 units above the character.
				                Vector3 hitPos=target.collider.ClosestPointOnBounds(transform.position+1.7f*Vector3.up);
								// Plays the hit locally, and the next line sends the same call to
								// others through ActionEvent.
								RPC_crusader_hit(hitPos,transform.forward,0);
								ActionEvent("RPC_crusader_hit",hitPos,transform.forward,0);		
								// Only the largest return across all targets feeds the heal, not
								// their sum.
								eHeal=Mathf.Max(eHr,eHeal);
							}
						}
						// The heal is ceil(0.25×sLv×eHeal): sLv 2 with a best hit of 37 gives
						// ceil(18.5) = 19. If nothing is hit, eHeal stays 0 and the heal is
						// skipped.
						if (eHeal>0) mChar.RPC_AddHeal(210+sLv,Mathf.CeilToInt(0.25f*sLv*eHeal),0,0,0,0,mChar.ActorNr);
					}
					
					yield return new WaitForSeconds(0.4f);
					if ((mChar.actionState=="attack")&&(mChar.myCommand=="crusader"))
					{
						// Finishing sets standby and command "none" and stamps actionTime with the
						// current time.
						mChar.actionState="standby";
						mChar.actionTime=Time.time;
						mChar.myCommand="none";
						// Non-owners copy the final transform into the network position and
						// direction fields so those match where the dash ended.
						if (!mChar.isMine) 
						{
							mChar.nPosition=transform.position;
							mChar.oPosition=transform.position;
							mChar.nDirection=transform.forward;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Lasts 1.0 s when uninterrupted: 0.5 s windup, a 0.2 s dash at speed 6, and 0.3 s after the
	/// hit.
	/// </summary>
	IEnumerator powerBreak(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="powerBreak";
		if (getDoubleArt()) mChar.addTimeOut("powerBreak",mChar.agiAdjust(30));		
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		animation.Rewind();
		// Starts with a 0 blend time, where the other two skills use 0.2.
		PlayAnimation("powerBreak",0.0f);
		animation.wrapMode=WrapMode.Once;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		
		if (PlayerPrefs.GetInt("pvoice",1)!=0) if (mChar.isMine || ((Game.mGameType>4)&&(Game.mTeam==mChar.mOriginalLayer-7))) {
			if (UnityEngine.Random.Range(0,2)==0) {
				if (!powerBreakVoice1) powerBreakVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/powerBreak1", typeof(AudioClip));
				if (powerBreakVoice1) audio.PlayOneShot(powerBreakVoice1, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find powerBreak1 voice");
			} else {
				if (!powerBreakVoice2) powerBreakVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/powerBreak2", typeof(AudioClip));
				if (powerBreakVoice2) audio.PlayOneShot(powerBreakVoice2, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find powerBreak2 voice");
			}
		}
		
		// sLv 1 uses the powerBreak1 effect, and any other level uses powerBreak2.
		if (sLv==1)
		{
			if (!powerBreak1Effect) powerBreak1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/powerBreak1", typeof(GameObject));
			if (powerBreak1Effect) mChar.createEffect (powerBreak1Effect, transform.position, transform.rotation); else Debug.LogError("Cannot find powerBreak1 Effect");
		}
		else
		{
			if (!powerBreak2Effect) powerBreak2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/powerBreak2", typeof(GameObject));
			if (powerBreak2Effect) mChar.createEffect (powerBreak2Effect, transform.position, transform.rotation); else Debug.LogError("Cannot find powerBreak2 Effect");
		}
		
		yield return new WaitForSeconds(0.5f);
		if ((mChar.actionState=="attack")&&(mChar.myCommand=="powerBreak"))
		{		
			mChar.moveSpeed=6;
			
			yield return new WaitForSeconds(0.2f);
			if ((mChar.actionState=="attack")&&(mChar.myCommand=="powerBreak"))
			{
				mChar.moveSpeed=0;
				if (mChar.isMine)
				{
					int aMask=130816 - ( 1 << gameObject.layer);// Cannot Attack Me&Allies
					// Only the fifth argument grows with level, as (2×sLv+2)×rangeMod: sLv 1 gives
					// 4 and sLv 2 gives 6, times rangeMod.
					UnityScript.Lang.Array tarList=Damage.FindRecTarget(transform.position-mChar.rangeMod*transform.forward,transform.forward,1f*mChar.rangeMod,1f*mChar.rangeMod,(2*sLv+2)*mChar.rangeMod,3f*mChar.rangeMod,aMask);
					foreach (GameObject target in tarList) 
					{
						// Damage is 0.5×atk plus talAdjust(15×sLv); the first argument 209+2×sLv
						// gives 211 at level 1 and 213 at level 2.
						int cri=mChar.hit(209+2*sLv,target,(int)(0.5f*mChar.atk+mChar.talAdjust(15*sLv)),0,0,0.5f*transform.forward);
						if (cri!=0) 
						{
			                Vector3 hitPos=target.collider.ClosestPointOnBounds(transform.position+1.5f*Vector3.up);
							RPC_nAttack_hit(hitPos,transform.forward,0);
							ActionEvent("RPC_nAttack_hit",hitPos,transform.forward,0);		
							CharacterControl foeC=(CharacterControl)target.GetComponent(typeof(CharacterControl));
							int abi=Damage.getDebuff(15f,mChar.cha,foeC.cha);
							// Skill 422 adds one to the status's second argument, so sLv 2 becomes
							// 3.
							int area=sLv+(mChar.hasSkill(422)?1:0);
							// The last amount is a tenth of the foe's atk, floored and clamped to
							// 0..15: atk 87 gives 8, and atk 200 gives 15.
							foeC.RPC_AddStatus("powerBreak",area,abi,Mathf.Clamp(Mathf.FloorToInt(0.1f*foeC.atk),0,15),mChar.ActorNr);
						}
					}
				}
				
				yield return new WaitForSeconds(0.3f);
				if ((mChar.actionState=="attack")&&(mChar.myCommand=="powerBreak"))
				{
					mChar.actionState="standby";
					mChar.actionTime=Time.time;
					mChar.myCommand="none";
					if (!mChar.isMine) 
					{
						mChar.nPosition=transform.position;
						mChar.oPosition=transform.position;
						mChar.nDirection=transform.forward;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Lasts 1.0 s when uninterrupted: 0.3 s windup, a 0.3 s dash at speed 5, 0.1 s standing still,
	/// then the effect and hit, and 0.3 s before standby.
	/// </summary>
	IEnumerator armorBreak(Vector3 mPos, Vector3 tDir, int sLv)
	{
		mChar.actionState="attack";
		mChar.actionTime=Time.time;
		mChar.myCommand="armorBreak";
		if (getDoubleArt()) mChar.addTimeOut("armorBreak",mChar.agiAdjust(30));		
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		animation.Rewind();
		PlayAnimation("armorBreak",0.2f);
		animation.wrapMode=WrapMode.Once;
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0;
		
		if (PlayerPrefs.GetInt("pvoice",1)!=0) if (mChar.isMine || ((Game.mGameType>4)&&(Game.mTeam==mChar.mOriginalLayer-7))) {
			if (UnityEngine.Random.Range(0,2)==0) {
				if (!armorBreakVoice1) armorBreakVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/armorBreak1", typeof(AudioClip));
				if (armorBreakVoice1) audio.PlayOneShot(armorBreakVoice1, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find armorBreak1 voice");
			} else {
				if (!armorBreakVoice2) armorBreakVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/armorBreak2", typeof(AudioClip));
				if (armorBreakVoice2) audio.PlayOneShot(armorBreakVoice2, (!mChar.isMine)?0.75f:1f); else Debug.LogError("Cannot find armorBreak2 voice");
			}
		}
		
		if (!armorBreakRingEffect) armorBreakRingEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/armorBreak_ring", typeof(GameObject));
		if (armorBreakRingEffect) mChar.createEffect (armorBreakRingEffect, transform.position, transform.rotation); else Debug.LogError("Cannot find armorBreak_ring Effect");
		
		yield return new WaitForSeconds(0.3f);
		if ((mChar.actionState=="attack")&&(mChar.myCommand=="armorBreak"))
		{		
			mChar.moveSpeed=5;
			
			yield return new WaitForSeconds(0.3f);
			if ((mChar.actionState=="attack")&&(mChar.myCommand=="armorBreak"))
			{		
				// Stops the dash and waits 0.1 s more before the level effect and hit, so both
				// appear where the dash ended.
				mChar.moveSpeed=0;
				
				yield return new WaitForSeconds(0.1f);
				if ((mChar.actionState=="attack")&&(mChar.myCommand=="armorBreak"))
				{
					// sLv 1 uses the armorBreak1 effect, and any other level uses armorBreak2.
					if (sLv==1) 
					{
						if (!armorBreak1Effect) armorBreak1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/armorBreak1", typeof(GameObject));
						if (armorBreak1Effect) mChar.createEffect (armorBreak1Effect, transform.position, transform.rotation); else Debug.LogError("Cannot find armorBreak1 Effect");
					}
					else 
					{
						if (!armorBreak2Effect) armorBreak2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/armorBreak2", typeof(GameObject));
						if (armorBreak2Effect) mChar.createEffect (armorBreak2Effect, transform.position, transform.rotation); else Debug.LogError("Cannot find armorBreak2 Effect");
					}
					if (mChar.isMine)			
					{
						int aMask=130816 - ( 1 << gameObject.layer);// Cannot Attack Me&Allies
						// Every box size but the last scales with sLv: sLv 2 gives 2, 2, 5 and 3,
						// times rangeMod.
						UnityScript.Lang.Array tarList=Damage.FindRecTarget(transform.position-mChar.rangeMod*transform.forward,transform.forward,sLv*mChar.rangeMod,sLv*mChar.rangeMod,(2*sLv+1)*mChar.rangeMod,3f*mChar.rangeMod,aMask);
						foreach (GameObject target in tarList) 
						{
							// Damage is 0.4×atk plus talAdjust(20×sLv), and a nonzero return
							// counts as a hit.
							int cri=mChar.hit(210+sLv,target,(int)(0.4f*mChar.atk+mChar.talAdjust(20*sLv)),0,0,0.5f*transform.forward);
							if (cri!=0) 
							{
				                Vector3 hitPos=target.collider.ClosestPointOnBounds(transform.position+1.5f*Vector3.up);
								RPC_nAttack_hit(hitPos,transform.forward,0);
								ActionEvent("RPC_nAttack_hit",hitPos,transform.forward,0);		
								CharacterControl foeC=(CharacterControl)target.GetComponent(typeof(CharacterControl));
								int abi=Damage.getDebuff(15f,mChar.cha,foeC.cha);
								int area=sLv+(mChar.hasSkill(422)?1:0);
								// Follows the same status pattern as powerBreak, but the amount
								// comes from the foe's def: def 42 gives 4, and def 300 is clamped
								// to 15.
								foeC.RPC_AddStatus("armorBreak",area,abi,Mathf.Clamp(Mathf.FloorToInt(0.1f*foeC.def),0,15),mChar.ActorNr);

							}
						}
					}
					
					yield return new WaitForSeconds(0.3f);
					if ((mChar.actionState=="attack")&&(mChar.myCommand=="armorBreak"))
					{
						mChar.actionState="standby";
						mChar.actionTime=Time.time;
						mChar.myCommand="none";
						if (!mChar.isMine) 
						{
							mChar.nPosition=transform.position;
							mChar.oPosition=transform.position;
							mChar.nDirection=transform.forward;
						}
					}
				}
			}
		}
	}
}
