/*
 * Three coroutines run the Mole hero's basic shot, its chained follow-up shots and its dig charge.
 * They coordinate through the shared character fields actionState, myCommand and actionTime. After
 * every yield each coroutine re-checks those fields, so a newer action that overwrote them stops
 * the older coroutine or keeps it from resetting state. Voice, sound and effect assets are loaded
 * from Resources on first use and cached in fields. Projectiles are spawned only by the owning
 * client in game types above 4. That client calls RPC_nAttack_fire or RPC_cAttack0 locally and,
 * when Photon is initialized, also sends the same call through ActionEvent.
 */
using UnityEngine;
using System.Collections;

public partial class Mole : MonoBehaviour
{
	private IEnumerator nAttack(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		// actionTime set here is the base that nAttack_dash uses to schedule its repeats, and
		// myCommand marks this coroutine as the current owner of the attack state.
		mChar.myCommand = "nAttack1";
		mChar.addTimeOut("nAttack", 1.5f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		PlayAnimation("nAttack1", 0.2f);
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		// The voice plays only with the pvoice preference on (default 1), and only for the local
		// character or, in game types above 4, a character on the local team. It plays at volume
		// 0.75 for non-local characters.
		if ((PlayerPrefs.GetInt("pvoice", 1) != 0))
		{
			if ((mChar.isMine || (((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))))
			{
				if ((!nAttack1Voice))
				{
					nAttack1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/nAttack1", typeof(AudioClip));
				}
				if (nAttack1Voice)
				{
					audio.PlayOneShot(nAttack1Voice, (mChar.isMine) ? 1 : 0.75f);
				}
				else
				{
					Debug.LogError("Cannot find nAttack1 voice");
				}
			}
		}
		yield return new WaitForSeconds(0.3f);
		// The 0.3 s wind-up may have been interrupted by another action; in that case nothing
		// fires and the state is left alone.
		if ((mChar.actionState == "attack"))
		{
			if ((mChar && mChar.mWep1 && mChar.mWep1.animation))
			{
				mChar.mWep1.animation.Play("fire");
			}
			if ((mChar.weapon == "w_mol25"))
			{
				if ((!trumpetDoSound))
				{
					trumpetDoSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_do", typeof(AudioClip));
				}
				if ((!trumpetReSound))
				{
					trumpetReSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_re", typeof(AudioClip));
				}
				if ((!trumpetMeSound))
				{
					trumpetMeSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_me", typeof(AudioClip));
				}
				// Mathf.Repeat wraps the index around growTable. With a table length of 4 and
				// growStack 3, the next index is Repeat(4, 4) = 0. Table values 1, 2 and 3 pick
				// the do, re or me clip, and any other value plays nothing.
				growStack = ((int)(Mathf.Repeat((growStack + 1), growTable.Length)));
				var nCode = growTable[growStack];
				if ((nCode == 1))
				{
					if (trumpetDoSound)
					{
						audio.PlayOneShot(trumpetDoSound);
					}
				}
				else
				{
					if ((nCode == 2))
					{
						if (trumpetReSound)
						{
							audio.PlayOneShot(trumpetReSound);
						}
					}
					else
					{
						if (((nCode == 3) && trumpetMeSound))
						{
							audio.PlayOneShot(trumpetMeSound);
						}
					}
				}
			}
			if ((mChar.isMine && (Game.mGameType > 4)))
			{
				if (nAttack_fireFx && (mChar.weapon != "w_mol25"))
				{
					audio.PlayOneShot(nAttack_fireFx, 1f);
				}
				// The default muzzle offset is (0.2, 1, 0.6) in local space. If the weapon has a
				// firePoint child, its offset from mPos is used instead.
				var tP = transform.TransformDirection(new Vector3(0.2f, 1f, 0.6f));
				var fP = Math.findChildObject(mChar.mWep1.transform, "firePoint");
				if (fP)
				{
					tP = (fP.transform.position - mPos);
				}
				var mP = (mPos + tP);
				// tDir is used as an offset from mPos (see LookAt above), so subtracting the
				// muzzle offset gives the vector from the muzzle to the target.
				var tD = (tDir - tP);
				// The w_mol59 weapon fires two shots, 0.3 units to each side along
				// transform.right, with directions turned by +9 and -9 through Math.rotateH. Each
				// shot is sent as its own ActionEvent.
				if ((mChar.weapon == "w_mol59"))
				{
					RPC_nAttack_fire((mP - (0.3f * transform.right)), Math.rotateH(tD, 9), 0);
					RPC_nAttack_fire((mP + (0.3f * transform.right)), Math.rotateH(tD, -9), 0);
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_nAttack_fire", (mP - (0.3f * transform.right)), Math.rotateH(tD, 9), 0);
					}
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_nAttack_fire", (mP + (0.3f * transform.right)), Math.rotateH(tD, -9), 0);
					}
				}
				else
				{
					RPC_nAttack_fire(mP, tD, 0);
					if (PhotonClient.IsInitialized())
					{
						ActionEvent("RPC_nAttack_fire", mP, tD, 0);
					}
				}
			}
			yield return new WaitForSeconds(0.4f);
			// The indexer check makes sure the weapon has a root clip before playing it.
			if ((mChar && mChar.mWep1 && mChar.mWep1.animation && mChar.mWep1.animation["root"]))
			{
				mChar.mWep1.animation.Play("root");
			}
			// Requiring myCommand to still be nAttack1 keeps this older coroutine from resetting a
			// follow-up nAttack_dash, which replaces myCommand with nAttackN.
			if (((mChar.actionState == "attack") && (mChar.myCommand == "nAttack1")))
			{
				mChar.actionState = "standby";
				mChar.actionTime = Time.time;
				mChar.myCommand = "none";
				// For a remote character, the networked position and direction fields are reset to
				// where the attack left the transform.
				if ((!mChar.isMine))
				{
					mChar.nPosition = transform.position;
					mChar.oPosition = transform.position;
					mChar.nDirection = transform.forward;
				}
			}
		}
	}

	/// <summary>
	/// This coroutine does not set actionTime at its start, so its timing depends on the actionTime
	/// stored by the attack that started the chain.
	/// </summary>
	private IEnumerator nAttack_dash(Vector3 mPos, Vector3 tDir, int repeat)
	{
		mChar.actionState = "attack";
		mChar.myCommand = ("nAttack" + repeat);
		// The wait resolves to actionTime + repeat*0.5 - 0.3 in absolute time. If actionTime is 10
		// and repeat is 2 when called at 10.4, the wait is -0.4 + 1.0 - 0.3 = 0.3 s, so the shot
		// starts at 10.7.
		yield return new WaitForSeconds((((mChar.actionTime - Time.time) + (repeat * 0.5f)) - 0.3f));
		if ((mChar.actionState == "attack"))
		{
			transform.LookAt(mPos + Math.vFlat(tDir));
			mChar.moveSpeed = 0;
			mChar.addTimeOut("nAttack", 1.5f);
			// Rewinding restarts nAttack2 from its first frame even if the previous repeat is
			// still playing it.
			animation.Rewind();
			PlayAnimation("nAttack2", 0);
			animation.wrapMode = WrapMode.Once;
			if ((PlayerPrefs.GetInt("pvoice", 1) != 0))
			{
				if ((mChar.isMine || (((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))))
				{
					if ((!nAttack2Voice))
					{
						nAttack2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/nAttack2", typeof(AudioClip));
					}
					if (nAttack2Voice)
					{
						audio.PlayOneShot(nAttack2Voice, (mChar.isMine) ? 1 : 0.75f);
					}
					else
					{
						Debug.LogError("Cannot find nAttack2 voice");
					}
				}
			}
			yield return new WaitForSeconds(0.2f);
			if ((mChar.actionState == "attack"))
			{
				if ((mChar && mChar.mWep1 && mChar.mWep1.animation))
				{
					mChar.mWep1.animation.Play("fire");
				}
				if ((mChar.weapon == "w_mol25"))
				{
					if ((!trumpetDoSound))
					{
						trumpetDoSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_do", typeof(AudioClip));
					}
					if ((!trumpetReSound))
					{
						trumpetReSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_re", typeof(AudioClip));
					}
					if ((!trumpetMeSound))
					{
						trumpetMeSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/trumpet_me", typeof(AudioClip));
					}
					growStack = ((int)(Mathf.Repeat((growStack + 1), growTable.Length)));
					var nTCode = growTable[growStack];
					if ((nTCode == 1))
					{
						if (trumpetDoSound)
						{
							audio.PlayOneShot(trumpetDoSound);
						}
					}
					else
					{
						if ((nTCode == 2))
						{
							if (trumpetReSound)
							{
								audio.PlayOneShot(trumpetReSound);
							}
						}
						else
						{
							if (((nTCode == 3) && trumpetMeSound))
							{
								audio.PlayOneShot(trumpetMeSound);
							}
						}
					}
				}
				// Unlike nAttack, this path plays nAttack_fireFx even for the w_mol25 weapon, on
				// top of the trumpet note.
				if ((mChar.isMine && (Game.mGameType >= 5)))
				{
					if (nAttack_fireFx)
					{
						audio.PlayOneShot(nAttack_fireFx, 1f);
					}
					var tP = transform.TransformDirection(new Vector3(0.2f, 1f, 0.6f));
					var fP = Math.findChildObject(mChar.mWep1.transform, "firePoint");
					if (fP)
					{
						tP = (fP.transform.position - mPos);
					}
					var mP = (mPos + tP);
					var tD = (tDir - tP);
					if ((mChar.weapon == "w_mol59"))
					{
						RPC_nAttack_fire((mP - (0.3f * transform.right)), Math.rotateH(tD, 9), 0);
						RPC_nAttack_fire((mP + (0.3f * transform.right)), Math.rotateH(tD, -9), 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack_fire", (mP - (0.3f * transform.right)), Math.rotateH(tD, 9), 0);
						}
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack_fire", (mP + (0.3f * transform.right)), Math.rotateH(tD, -9), 0);
						}
					}
					else
					{
						RPC_nAttack_fire(mP, tD, 0);
						if (PhotonClient.IsInitialized())
						{
							ActionEvent("RPC_nAttack_fire", mP, tD, 0);
						}
					}
				}
				yield return new WaitForSeconds(0.3f);
				if ((mChar && mChar.mWep1 && mChar.mWep1.animation && mChar.mWep1.animation["root"]))
				{
					mChar.mWep1.animation.Play("root");
				}
				// The comparison uses this call's own repeat number, so only the newest repeat
				// returns the character to standby.
				if (((mChar.actionState == "attack") && (mChar.myCommand == ("nAttack" + repeat))))
				{
					mChar.actionState = "standby";
					mChar.actionTime = Time.time;
					mChar.myCommand = "none";
				}
			}
		}
	}

	private IEnumerator cAttack(Vector3 mPos, Vector3 tDir)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = "cAttack1";
		// Skill 411 swaps the animation, the voice, the wind-up length, the dust effect and the
		// heal while burrowed.
		mChar.addTimeOut("cAttack", 1f);
		transform.position = mPos;
		transform.LookAt(mPos + Math.vFlat(tDir));
		if (mChar.hasSkill(411))
		{
			PlayAnimation("superDig", 0f);
		}
		else
		{
			PlayAnimation("dig1", 0f);
		}
		animation.wrapMode = WrapMode.Once;
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0;
		if ((PlayerPrefs.GetInt("pvoice", 1) != 0))
		{
			if ((mChar.isMine || (((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))))
			{
				// nextDigVoiceTime limits the dig voice to once every 2 seconds.
				if ((Time.time > nextDigVoiceTime))
				{
					nextDigVoiceTime = (Time.time + 2);
					if (mChar.hasSkill(411))
					{
						if ((!superDigVoice))
						{
							superDigVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/superDig", typeof(AudioClip));
						}
						if (superDigVoice)
						{
							audio.PlayOneShot(superDigVoice, (mChar.isMine) ? 1 : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find superDig voice");
						}
					}
					else
					{
						if ((!cAttackVoice))
						{
							cAttackVoice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/cAttack", typeof(AudioClip));
						}
						if (cAttackVoice)
						{
							audio.PlayOneShot(cAttackVoice, (mChar.isMine) ? 1 : 0.75f);
						}
						else
						{
							Debug.LogError("Cannot find cAttack voice");
						}
					}
				}
			}
		}
		if ((!digHoleEffect))
		{
			digHoleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_hole", typeof(GameObject));
		}
		if (digHoleEffect)
		{
			Instantiate(digHoleEffect, (transform.position + (0.05f * Vector3.up)), transform.rotation);
		}
		else
		{
			Debug.LogError("Cannot find dig_hole");
		}
		// The charge level sets the delay before hits and the lock removal, and the speed-drill
		// level sets the wind-up length and the burrowed speed.
		var cALv = getChargeAttackLv();
		var sDLv = getSpeedDrillLv();
		var dTime = (Time.time + 0.1f);
		if (mChar.hasSkill(411))
		{
			// With skill 411 the wind-up lasts 1 - 0.2*sDLv seconds (sDLv 2 gives 0.6 s) and
			// spawns dust every 0.2 s. Without it, the wind-up lasts 1.9 - 0.5*sDLv (sDLv 2 gives
			// 0.9 s) and spawns dust every 0.1 s. Leaving here by yield break is fine because
			// nothing has been hidden or resized yet.
			while ((mChar.actionTime + (1 - (0.2f * sDLv))) > Time.time)
			{
				if (((mChar.actionState == "attack") && (mChar.myCommand == "cAttack1")))
				{
					if (((Game.mGameType > 4) && (!(dTime >= Time.time))))
					{
						dTime = (Time.time + 0.2f);
						if ((!superDigDustEffect))
						{
							superDigDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/superDig_dust", typeof(GameObject));
						}
						if (superDigDustEffect)
						{
							Instantiate(superDigDustEffect, transform.position, transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find superDig_dust");
						}
					}
					yield return 0;
				}
				else
				{
					yield break;
				}
			}
		}
		else
		{
			while ((mChar.actionTime + (1.9f - (0.5f * sDLv))) > Time.time)
			{
				if (((mChar.actionState == "attack") && (mChar.myCommand == "cAttack1")))
				{
					if (((Game.mGameType > 4) && (!(dTime >= Time.time))))
					{
						dTime = (Time.time + 0.1f);
						if ((!digDustEffect))
						{
							digDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_dust", typeof(GameObject));
						}
						if (digDustEffect)
						{
							Instantiate(digDustEffect, transform.position, transform.rotation);
						}
						else
						{
							Debug.LogError("Cannot find dig_dust");
						}
					}
					yield return 0;
				}
				else
				{
					yield break;
				}
			}
		}
		// To go underground, all child renderers are hidden and the controller shrinks to height
		// 0.1, radius 0.05 and center y 0.15. In game types below 4, collisions with every other
		// Player-tagged object are also ignored.
		var rEnd = gameObject.GetComponentsInChildren(typeof(Renderer));
		var rE = rEnd;
		for (var rEI = 0; (rEI < rE.Length); rEI++)
		{
			((Renderer)rE[rEI]).enabled = false;
		}
		CharacterController tC = null;
		tC = ((CharacterController)GetComponent(typeof(CharacterController)));
		tC.height = 0.1f;
		tC.radius = 0.05f;
		var cH = 0.15f;
		var cC = tC.center;
		cC.y = cH;
		tC.center = cC;
		GameObject[] gO = null;
		if ((Game.mGameType < 4))
		{
			gO = GameObject.FindGameObjectsWithTag("Player");
			var gO_4 = gO;
			for (var gOI = 0; (gOI < gO_4.Length); gOI++)
			{
				if ((gO_4[gOI] && (gameObject != gO_4[gOI])))
				{
					Physics.IgnoreCollision(gameObject.collider, gO_4[gOI].collider, true);
				}
			}
		}
		yield return new WaitForSeconds(0.1f);
		// If the action was replaced during this 0.1 s wait, the normal size, visibility and
		// collisions are restored before exiting. These are the same values used at the end of the
		// coroutine.
		if (((mChar.actionState != "attack") || (mChar.myCommand != "cAttack1")))
		{
			var rE_2 = rEnd;
			for (var rEI_2 = 0; (rEI_2 < rE_2.Length); rEI_2++)
			{
				((Renderer)rE_2[rEI_2]).enabled = true;
			}
			tC.height = 1;
			tC.radius = 0.3f;
			var cC_3 = tC.center;
			cC_3.y = 0.6f;
			tC.center = cC_3;
			if ((Game.mGameType < 4))
			{
				gO = GameObject.FindGameObjectsWithTag("Player");
				for (var gOI_6 = 0; (gOI_6 < gO.Length); gOI_6++)
				{
					if ((gO[gOI_6] && (gameObject != gO[gOI_6])))
					{
						Physics.IgnoreCollision(gameObject.collider, gO[gOI_6].collider, false);
					}
				}
			}
			yield break;
		}
		var tTime = Time.time;
		// dCode is the burrow delay in seconds before hits start, 4 per charge level. With cALv 0,
		// hits begin at once.
		var dCode = (cALv * 4);
		var dTime_2 = (Time.time + 2f);
		while ((mChar.actionState == "attack") && (mChar.myCommand == "cAttack1"))
		{
			// Once actionTime + dCode has passed, the owner starts RPC_cAttack0 on every frame the
			// loop runs.
			if ((mChar.isMine && (!((mChar.actionTime + dCode) >= Time.time))))
			{
				var cP = Math.getExpandPos(transform.position, 1, 0.4f);
				// A zero vector from getExpandPos is treated as no position found, and the current
				// position is used instead.
				if ((cP == Vector3.zero))
				{
					cP = transform.position;
				}
				StartCoroutine_Auto(RPC_cAttack0(cP, transform.forward, 0));
				if (PhotonClient.IsInitialized())
				{
					ActionEvent("RPC_cAttack0", cP, transform.forward, 0);
				}
			}
			if (!((tTime + 0.2f) >= Time.time))
			{
				tTime = Time.time;
				// Every 0.2 s this removes lock status level cALv*2 - 1 (cALv 1 gives 1, cALv 2
				// gives 3) and spawns a dirt effect with a random yaw.
				mChar.removeLockStatus(((cALv * 2) - 1));
				if ((!digDirtEffect))
				{
					digDirtEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/dig_dirt", typeof(GameObject));
				}
				if (digDirtEffect)
				{
					Instantiate(digDirtEffect, transform.position, Quaternion.Euler(0, ((float)(Random.Range(0, 360))), 0));
				}
				else
				{
					Debug.LogError("Cannot find dig_dirt");
				}
			}
			if (mChar.isMine)
			{
				// The owner steers toward the mouse's screen vector. Speed eases at 4*deltaTime
				// toward 2 + 1.5*sDLv, which is 5 at sDLv 2.
				mChar.vMovement = Math.getScreenVector(Input.mousePosition).normalized;
				mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed, (2 + (sDLv * 1.5f)), (4 * Time.deltaTime));
				if (!(dTime_2 >= Time.time))
				{
					dTime_2 = (Time.time + 2);
					if (((Game.mGameType > 4) && (mChar.hp < mChar.mhp)))
					{
						if (mChar.hasSkill(411))
						{
							// Every 2 seconds with skill 411, a damaged owner heals 1% of max hp
							// rounded up (mhp 250 gives 3).
							mChar.RPC_AddHeal(411, Mathf.CeilToInt((mChar.mhp * 0.01f)), 0, 0, 0, 0, mChar.ActorNr);
						}
					}
				}
			}
			else
			{
				Vector3 vec;
				// A remote copy steers toward its last networked position on the flat plane. Its
				// speed eases toward twice the remaining distance, so it slows as it closes in.
				vec = Math.vFlat((mChar.nPosition - transform.position));
				mChar.vMovement = vec.normalized;
				mChar.moveSpeed = Mathf.Lerp(mChar.moveSpeed, (2 * vec.magnitude), (4 * Time.deltaTime));
			}
			yield return 0;
		}
		// The normal controller shape, renderers and Player collisions are restored once another
		// action replaces cAttack1.
		tC.height = 1;
		tC.radius = 0.3f;
		var cH_2 = 0.6f;
		var cC_2 = tC.center;
		cC_2.y = cH_2;
		tC.center = cC_2;
		var rE_3 = rEnd;
		for (var rEI_4 = 0; (rEI_4 < rE_3.Length); rEI_4++)
		{
			((Renderer)rE_3[rEI_4]).enabled = true;
		}
		if ((Game.mGameType < 4))
		{
			gO = GameObject.FindGameObjectsWithTag("Player");
			var gO_5 = gO;
			for (var gOI_5 = 0; (gOI_5 < gO_5.Length); gOI_5++)
			{
				if ((gO_5[gOI_5] && (gameObject != gO_5[gOI_5])))
				{
					Physics.IgnoreCollision(gameObject.collider, gO_5[gOI_5].collider, false);
				}
			}
		}
	}
}
