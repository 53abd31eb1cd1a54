/*
 * Three coroutines drive a sheep hero's actions: a group heal, a repeating area attack that uses
 * another hero's effect and level, and emote animations with voice lines. Effects and clips are
 * loaded from Resources on first use and cached in fields. Effects and voices play on every
 * client, but heal and damage work runs only for the owning character (mChar.isMine). The emote
 * coroutine writes mChar's action state, command and time, then either returns to standby after a
 * one-shot animation or loops until movement input or another action replaces it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public partial class Sheep : MonoBehaviour {
	IEnumerator divineChannel()
	{
		mChar.addTimeOut("divineChannel", 600.0f);
		// The Resources lookup runs only while the cached field is null, so later casts reuse the
		// loaded prefab.
		if(!divineChannelRingEffect) divineChannelRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Sheep/Effects/divineChannel_ring", typeof(GameObject));
		if(divineChannelRingEffect) mChar.createEffect(divineChannelRingEffect, transform.position, Quaternion.identity);
		else Debug.LogError("Cannot find divineChannel_ring Effect");
		// Voice plays only when the pvoice preference is non-zero (default 1) and the caster is
		// local or the team condition holds; other players' voices play at 0.75 volume.
		if(PlayerPrefs.GetInt("pvoice", 1)!=0) if(mChar.isMine||(Game.mGameType>4&&Game.mTeam==(mChar.mOriginalLayer-7)))
		{
			if(UnityEngine.Random.Range(0, 2)==0)
			{
				if(!divineChannel1Voice) divineChannel1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel1", typeof(AudioClip));
				if(divineChannel1Voice) audio.PlayOneShot(divineChannel1Voice, !mChar.isMine ? 0.75f : 1.0f);
				else Debug.LogError("Cannot find divineChannel1 voice");
			}
			else
			{
				if(!divineChannel2Voice) divineChannel2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/divineChannel2", typeof(AudioClip));
				if(divineChannel2Voice) audio.PlayOneShot(divineChannel2Voice, !mChar.isMine ? 0.75f : 1.0f);
				else Debug.LogError("Cannot find divineChannel2 voice");
			}
		}
		// Only the owning client goes on to compute and send the heals.
		if(!mChar.isMine) yield break;
		yield return new WaitForSeconds(0.2f);
		// Example: type level 50 and character Lv 30 gives pLv = floor(0.5 × 80) = 40, so the
		// caster heals 40 × 8 = 320 and allies 40 × 4 = 160. A type level at or below Lv is used
		// as is; 0 logs an error and heals nothing.
		var pLv=Mathf.Clamp(CharacterData.getTypeLv("Sheep"), 0, 60);
		if(pLv>mChar.Lv) pLv=Mathf.FloorToInt(0.5f*(pLv+mChar.Lv));
		var i=0;
		if(pLv>0)
		{
			mChar.RPC_AddHeal(180, Mathf.FloorToInt(pLv*8), 0, 0, 0, 0, mChar.ActorNr);
			// Searching only the caster's own layer limits targets to that layer; the caster is
			// skipped and i stops healing after five others.
			var targetLayer=1<<gameObject.layer;
			var hitArray=Damage.FindAreaTarget(transform.position, 12.0f, 4.0f, targetLayer);
			foreach(GameObject targetObject in hitArray)
				if(targetObject!=gameObject&&i<5)
				{
					var targetControl=(CharacterControl) targetObject.GetComponent(typeof(CharacterControl));
					if(targetControl) targetControl.RPC_AddHeal(180, Mathf.FloorToInt(pLv*4), 0, 0, 0, 0, mChar.ActorNr);
					i++;
				}
		}
		else Debug.LogError("Support Skill Error");
	}

	IEnumerator shepHighFive()
	{
		mChar.addTimeOut("mineWalker", 600.0f);
		onSupport();
		if(!mineWalkerRingEffect) mineWalkerRingEffect = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/mineWalker_ring", typeof(GameObject));
		if(mineWalkerRingEffect) mChar.createEffect(mineWalkerRingEffect, transform.position, Quaternion.identity);
		else Debug.LogError("Cannot find mineWalker_ring Effect");
		if(!mChar.isMine) yield break;
		var pLv=Mathf.Clamp(CharacterData.getTypeLv("Mole"), 0, 60);
		if(pLv>mChar.Lv) pLv=Mathf.FloorToInt(0.5f*(pLv+mChar.Lv));
		if(pLv>0)
		{
			// 24 ticks spaced 0.5 s apart give 12 seconds; a tick with hp at or below zero deals
			// no damage, but the loop keeps running.
			for(var i=0; i<24; i++)
			{
				yield return new WaitForSeconds(0.5f);
				if(mChar.hp>0)
				{
					// Subtracting 1<<layer clears the caster's own layer bit from the constant
					// mask when that bit is set in it.
					var targetLayer=130816-(1<<gameObject.layer);
					var hitArray=Damage.FindAreaTarget(transform.position, 4.0f, 4.0f, targetLayer);
					foreach(GameObject targetObject in hitArray)
					{
						// Damage falls with squared distance: pLv 40 and a target 3 units away
						// (sqrMagnitude 9) give floor(40 × 0.04 × 31) = 49; at the centre it is
						// 64.
						var dmgVar=Mathf.FloorToInt(pLv*0.04f*(40.0f-(targetObject.transform.position-transform.position).sqrMagnitude));
						mChar.hit(177, targetObject, dmgVar, 1, 0, Vector3.zero);
					}
				}
			}
		}
		else Debug.LogError("Support Skill Error");
	}

	IEnumerator shepotherSkills(string eType, Vector3 mPos, Vector3 tDir)
	{
		// A voice line needs the preference on and more than 2 seconds since the character's last
		// action.
		if(PlayerPrefs.GetInt("pvoice", 1)!=0) if(Time.time>mChar.actionTime+2.0f) if(mChar.isMine||Game.mGameCode==31||(Game.mGameType>4&&Game.mTeam==(mChar.mOriginalLayer-7)))
		{
			var emoSayAudioClip=null as AudioClip;
			switch(eType)
			{
				case "emo_chat":
					emoSayAudioClip=(AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/chat"+UnityEngine.Random.Range(1, 6), typeof(AudioClip));
				break;
				default:
					// Substring(4) strips the four-character prefix, so "emo_cry" loads the clip
					// "cry"; a missing clip leaves null, which the check below skips.
					emoSayAudioClip=(AudioClip) Resources.Load("GameAssets/Characters/Heroes/Sheep/Voices/"+eType.Substring(4, eType.Length-4), typeof(AudioClip));
				break;
			}
			if(emoSayAudioClip) audio.PlayOneShot(emoSayAudioClip);
		}
		// The emote starts from the sent position, facing along tDir after Math.vFlat.
		transform.position=mPos;
		transform.LookAt(mPos+Math.vFlat(tDir));
		mChar.actionState="emotion";
		mChar.actionTime=Time.time;
		mChar.myCommand=eType;
		mChar.addTimeOut(eType, 0.3f);
		mChar.vMovement=transform.forward;
		mChar.moveSpeed=0.0f;
		switch(eType)
		{
			case "emo_hi":
			case "emo_wave":
				PlayAnimation("wave", 0.2f);
			break;
			case "emo_ty":
			case "emo_bow":
				PlayAnimation("bow", 0.2f);
			break;
			case "emo_laugh":
				PlayAnimation("laugh", 0.2f);
			break;
			// Looping emotes go through this branch and never reach the one-shot reset below; an
			// eType with no case here plays nothing new but still loops.
			default:
				switch(eType)
				{
					case "emo_sit":
						PlayAnimation("sit", 0.2f);
					break;
					case "emo_sleep":
						PlayAnimation("sleep", 0.2f);
					break;
					case "emo_cheer":
						PlayAnimation("cheer", 0.2f);
					break;
					case "emo_beg":
						PlayAnimation("beg", 0.2f);
					break;
					case "emo_cry":
						PlayAnimation("cry", 0.2f);
					break;
					case "emo_talk":
					case "emo_chat":
						PlayAnimation("talk", 0.2f);
					break;
					case "emo_pose":
						// The first matching equipment set wins, so order matters; pose15 checks
						// only armor and accessory.
						if(mChar.weapon=="w_shp5"&&mChar.armor=="a_shp5"&&mChar.accessory=="c_shp5") PlayAnimation("pose5", 0.2f);
						else if(mChar.armor=="a_shp15"&&mChar.accessory=="c_shp15") PlayAnimation("pose15", 0.2f);
						else if(mChar.weapon=="w_shp25"&&mChar.armor=="a_shp25"&&mChar.accessory=="c_shp25") PlayAnimation("pose25", 0.2f);
						else if(mChar.weapon=="w_shp35"&&mChar.armor=="a_shp35"&&mChar.accessory=="c_shp35") PlayAnimation("pose35", 0.2f);
						else if(mChar.weapon=="w_shp45"&&mChar.armor=="a_shp45"&&mChar.accessory=="c_shp45") PlayAnimation("pose45", 0.2f);
						else if(mChar.weapon=="w_shp58"&&mChar.armor=="a_all58"&&mChar.accessory=="c_all58") PlayAnimation("pose58", 0.2f);
						else if(mChar.weapon=="w_shp65"&&mChar.armor=="a_shp65"&&mChar.accessory=="c_shp65") PlayAnimation("pose65", 0.2f);
						else if(mChar.weapon=="w_shp46"&&mChar.accessory=="c_all46") PlayAnimation("pose46", 0.2f);
						else if(mChar.weapon=="w_shp56"&&mChar.accessory=="c_all56") animation.Stop();
						else if(mChar.weapon=="w_shp66"&&mChar.accessory=="c_all66") PlayAnimation("pose66", 0.2f);
						else PlayAnimation("pose", 0.2f);
					break;
					case "emo_battle":
						PlayAnimation("battle", 0.2f);
					break;
					case "emo_dance":
						PlayAnimation("dance", 0.2f);
					break;
				}
				animation.wrapMode=WrapMode.Loop;
				if(mChar.isMine)
				{
					yield return new WaitForSeconds(0.5f);
					// The loop ends once another action changes actionState or myCommand, or when
					// axis input outside chat sends emotion0 both locally and through ActionEvent.
					while(mChar.actionState=="emotion"&&mChar.myCommand==eType)
					{
						if(!Chat.ChatActive&&Input.GetAxisRaw("Vertical")+Input.GetAxisRaw("Horizontal")!=0)
						{
							RPC_emotion0(transform.position, transform.forward, 0);
							ActionEvent("RPC_emotion0", transform.position, transform.forward, 0);
							yield break;
						}
						yield return null;
					}
				}
				yield break;
		}
		// Wave, bow and laugh play once; after 1.2 s the state resets to standby only if no newer
		// action has replaced this emote.
		animation.wrapMode=WrapMode.Once;
		yield return new WaitForSeconds(1.2f);
		if(mChar.actionState=="emotion"&&mChar.myCommand==eType)
		{
			mChar.actionState="standby";
			mChar.actionTime=Time.time;
			mChar.myCommand="none";
			mChar.nPosition=transform.position;
		}
	}
}
