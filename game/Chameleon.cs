/*
 * Drives one character frame by frame, on top of the required CharacterControl held in mChar,
 * which carries all the shared state (hp, ko, actionState, statuses, network position). Awake
 * caches components, and Start puts two skills on timeout in game types above 4. Update then
 * clears blend when it should lapse, runs the owner-only equipment and pet updates, hands movement
 * to PlayerControl, and settles death or knockout. PlayerControl steers the owned character from
 * keyboard input relative to the camera, or moves a remote copy toward its networked position, and
 * writes the resulting vector and speed back to mChar.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

using Boo.Lang.Runtime;
[Serializable]
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Chameleon : MonoBehaviour
{
	/// <summary>
	/// Set in Awake from the required component; every read and write of character state in this
	/// file goes through it.
	/// </summary>
	public CharacterControl mChar;
	
	private Transform myTransform;
	private GameGui gameGui;
	public AudioClip footStep_left;
	
	public AudioClip footStep_right;
	
	public AudioClip nAttack_bowFx1;
	
	private AudioClip plungerSound;
	
	private AudioClip nAttack1Voice;
	
	private AudioClip nAttack2Voice;
	
	private GameObject nAttackPrefab;
	
	private GameObject nAttackHitPrefab;
	
	private GameObject cAttackRing1Prefab;
	
	private GameObject cAttackRing2Prefab;
	
	private AudioClip cAttackBowSound;
	
	private AudioClip cAttack1Voice;
	
	private GameObject cAttackFirePrefab;
	
	private AudioClip cAttack2Voice;
	
	private GameObject castRingPrefab;
	
	private AudioClip cast1Voice;
	
	private AudioClip cast2Voice;
	
	private GameObject immunityRingPrefab;
	
	private AudioClip immunity1Voice;
	
	private AudioClip immunity2Voice;
	
	private GameObject gameObject_7;
	
	private GameObject quickFireFirePrefab;
	
	private AudioClip quickFireSound;
	
	private AudioClip quickFire1Voice;
	
	private AudioClip quickFire2Voice;
	
	public bool isBlend;
	
	private GameObject blendPrefab;
	
	private GameObject perfectBlendRingPrefab;
	
	private AudioClip perfectBlend1Voice;
	
	private AudioClip perfectBlend2Voice;
	
	private AudioClip trueInvisibility1Voice;
	
	private AudioClip trueInvisibility2Voice;
	
	private GameObject massLockRingPrefab;
	
	private AudioClip needlePrison1Voice;
	
	private AudioClip needlePrison2Voice;
	
	private GameObject massShotPrefab;
	
	private AudioClip massShot1Voice;
	
	private AudioClip massShot2Voice;
	
	private GameObject massHouseShotPrefab;
	
	private GameObject poisonVolleyPrefab;
	
	private AudioClip poisonVolley1Voice;
	
	private AudioClip poisonVolley2Voice;
	
	private GameObject venomShockRingPrefab;
	
	private AudioClip venomShock1Voice;
	
	private AudioClip venomShock2Voice;
	
	private AudioClip massInvisibility1Voice;
	
	private AudioClip massInvisibility2Voice;
	
	private GameObject clearArrowPrefab;
	
	private AudioClip finalEntrapment1Voice;
	
	private AudioClip finalEntrapment2Voice;
	
	private GameObject finalEntrapmentObject;
	
	private GameObject finalEntrapmentPrefab;
	
	private GameObject tormentRainRingPrefab;
	
	private AudioClip tormentRain1Voice;
	
	private AudioClip tormentRain2Voice;
	
	private GameObject tormentRainFirePrefab;
	
	private GameObject fatalStrikeRingPrefab;
	
	private AudioClip fatalStrike1Voice;
	
	private AudioClip fatalStrike2Voice;
	
	private GameObject criticalPlusHitPrefab;
	
	private GameObject strideShotDustPrefab;
	
	private GameObject doubleStriderLeftPrefab;
	
	private GameObject doubleStriderObject;
	
	private AudioClip leftStride1Voice;
	
	private AudioClip leftStride2Voice;
	
	private GameObject gameObject_26;
	
	private AudioClip audioClip_35;
	
	private AudioClip audioClip_36;
	
	private AudioClip audioClip_37;
	
	private AudioClip audioClip_38;
	
	private GameObject gameObject_27;
	
	private AudioClip audioClip_39;
	
	private AudioClip audioClip_40;
	
	private GameObject campFirePrefab;
	
	private GameObject gameObject_29;
	
	private GameObject gameObject_30;
	
	private AudioClip audioClip_41;
	
	private AudioClip audioClip_42;
	
	private GameObject bugSlayerEyePrefab;
	
	private GameObject auxObject;
	
	private GameObject elementalSlayerEyePrefab;
	
	private GameObject machineSlayerEyePrefab;
	
	private AudioClip bugSlayer1Voice;
	
	private AudioClip bugSlayer2Voice;
	
	private AudioClip tailSlayer1Voice;
	
	private AudioClip tailSlayer2Voice;
	
	private AudioClip elementalSlayer1Voice;
	
	private AudioClip elementalSlayer2Voice;
	
	private AudioClip machineSlayer1Voice;
	
	private AudioClip machineSlayer2Voice;
	
	private GameObject bugSlayerFirePrefab;
	
	private GameObject tailSlayerFirePrefab;
	
	private GameObject elementalSlayerFirePrefab;
	
	private GameObject machineSlayerFirePrefab;
	
	private GameObject allSlayerRingPrefab;
	
	private GameObject allBugSlayerFirePrefab;
	
	private GameObject allTailSlayerFirePrefab;
	
	private GameObject allElementalSlayerFirePrefab;
	
	private GameObject allMachineSlayerFirePrefab;
	
	private AudioClip allBugSlayer1Voice;
	
	private AudioClip allBugSlayer2Voice;
	
	private AudioClip allTailSlayer1Voice;
	
	private AudioClip allTailSlayer2Voice;
	
	private AudioClip allElementalSlayer1Voice;
	
	private AudioClip allElementalSlayer2Voice;
	
	private AudioClip allMachineSlayer1Voice;
	
	private AudioClip allMachineSlayer2Voice;
	
	private GameObject allBugSlayerHitPrefab;
	
	private GameObject allTailSlayerHitPrefab;
	
	private GameObject allElementalSlayerHitPrefab;
	
	private GameObject allMachineSlayerHitPrefab;
	
	private GameObject allSlainRingPrefab;
	
	private AudioClip allSlain1Voice;
	
	private AudioClip allSlain2Voice;
	
	private GameObject allSlainHitPrefab;
	
	private UnityScript.Lang.Array allSlainList;
	
	private GameObject skinShiftRingPrefab;
	
	private AudioClip skinShift1Voice;
	
	private AudioClip skinShift2Voice;
	
	private GameObject rustyDecayRingPrefab;
	
	private AudioClip rustyDecay1Voice;
	
	private AudioClip rustyDecay2Voice;
	
	private GameObject tentRingPrefab;
	
	private GameObject tentHealPrefab;
	
	private GameObject tentDestroyPrefab;
	
	private AudioClip tent1Voice;
	
	private AudioClip tent2Voice;
	
	private GameObject markOfSlayerRingPrefab;
	
	private GameObject markOfSlayerHitPrefab;
	
	private GameObject zeroShotRingPrefab;
	
	private AudioClip zeroShot1Voice;
	
	private AudioClip zeroShot2Voice;
	
	private GameObject thunderDragonRing1Prefab;
	
	private GameObject thunderDragonRing2Prefab;
	
	private AudioClip supportVoice;
	
	private GameObject gameObject_59;
	
	private AudioClip obsidianFang1Voice;
	
	private AudioClip obsidianFang2Voice;
	
	private GameObject obsidianFangHitPrefab;
	
	private GameObject stunningGroundRingPrefab;
	
	private AudioClip stunningGround1Voice;
	
	private AudioClip stunningGround2Voice;
	
	private GameObject psalmOfEnergyRingPrefab;
	
	private GameObject seaAegisRingPrefab;
	
	private AudioClip seaAegis1Voice;
	
	private AudioClip seaAegis2Voice;
	
	private GameObject assassinateHitPrefab;
	
	private GameObject gameObject_65;
	
	private AudioClip assassinate1Voice;
	
	private AudioClip assassinate2Voice;
	
	private GameObject zephyrLoreRingPrefab;
	
	private GameObject mineWalkerRingPrefab;
	
	private GameObject replenishmentRingPrefab;
	
	private GameObject elementalBoundRingPrefab;
	
	private GameObject divineChannelRingPrefab;
	
	private AudioClip divineChannel1Voice;
	
	private AudioClip divineChannel2Voice;
	
	private GameObject astralShiftRingPrefab;
	
	private AudioClip astralShift1Voice;
	
	private AudioClip astralShift2Voice;
	
	private GameObject bloodCarnageRingPrefab;
	
	private AudioClip bloodCarnage1Voice;
	
	private AudioClip bloodCarnage2Voice;
	
	private AudioClip mount1Voice;
	
	private AudioClip mount2Voice;
	
	private float weaponTimer;
	
	private float auxValue;
	
	private float bootTimer;
	
	private string currentPet;
	
	private int petLevel;
	
	private float petTimer;
	
	private AudioClip activate1Voice;
	
	private AudioClip activate2Voice;
	
	private AudioClip ko1Voice;
	
	private AudioClip ko2Voice;
	
	private GameObject deadEffectPrefab;
	
	private AudioClip dead1Voice;
	
	private AudioClip dead2Voice;
	
	private AudioClip reviveVoice;
	/// <summary>
	/// The field starts as the string "none" rather than null.
	/// </summary>
	public Chameleon()
	{
		currentPet = "none";
	}

	/// <summary>
	/// Camera.main must exist with a GameGui attached when this runs, or the GetComponent call on
	/// it throws. Setting actionState to standby lets Update reach PlayerControl from the first
	/// frame.
	/// </summary>
	public virtual void Awake()
	{
		mChar = (CharacterControl)this.GetComponent(typeof(CharacterControl));
		mChar.actionState = "standby";
		myTransform = transform;
		gameGui = (GameGui)(Camera.main.GetComponent(typeof(GameGui)));
		// The int overload returns a whole number from 0 to 11, so petTimer starts below the 12
		// that the pet rescue requires.
		petTimer = UnityEngine.Random.Range(0, 12);
	}

	/// <summary>
	/// In game types above 4, the character starts with zeroShot and thunderDragon already timed
	/// out, using base values 60 and 90 passed through mChar.agiAdjust. So neither skill is
	/// available at once.
	/// </summary>
	public virtual void Start()
	{
		if ((Game.mGameType > 4))
		{
			mChar.addTimeOut("zeroShot", mChar.agiAdjust((float)60));
			mChar.addTimeOut("thunderDragon", mChar.agiAdjust((float)90));
		}
	}

	/// <summary>
	/// Called by animation events. The clip plays only for the owned character, or for every
	/// character in game types above 4.
	/// </summary>
	public virtual void playLeftFootEvent(AnimationEvent animEvent)
	{
		if (mChar.isMine || Game.mGameType > 4) { audio.PlayOneShot(footStep_left); }
	}

	public virtual void playRightFootEvent(AnimationEvent animEvent)
	{
		if (mChar.isMine || Game.mGameType > 4) { audio.PlayOneShot(footStep_right); }
	}

	public virtual void Update()
	{
		// Blend lapses as soon as the character leaves standby or run, unless its command is
		// perfectBlend or cAttack1. Clearing both the flag and the "blend" status keeps the two in
		// step.
		if (isBlend && mChar.actionState != "standby" && mChar.actionState != "run" && mChar.myCommand != "perfectBlend" && mChar.myCommand != "cAttack1")
		{
			isBlend = false;
			mChar.removeStatus("blend");
		}
		
		// While "hide" is on, nothing below runs, including the death and knockout checks.
		if ((bool)mChar && !mChar.hasStatus("hide"))
		{
			
			// Weapon, trinket, boot and pet updates run only in game types above 4, and only on
			// the client that owns the character.
			if (Game.mGameType > 4)
			{
				if (mChar.isMine)
				{
					WeaponUpdate();
				}
				if (mChar.isMine)
				{
					TrinketUpdate();
				}
				if (mChar.isMine)
				{
					BootUpdate();
				}
				if (mChar.isMine)
				{
					PetUpdate();
				}
			}
			
			// Input movement happens only in standby or run, so other action states are not
			// overridden by steering.
			if (mChar.isControlled)
			{
				
				if ((mChar.actionState == "standby" || mChar.actionState == "run"))
				{
					PlayerControl();
				}
			}
			
			// Only the owner decides a death, trying the rescues in order. blackServant absorbs
			// the death, and its status is removed while hp is left alone. autoLife revives with 1
			// hp plus a heal of sLv*100 (sLv 3 heals 300). Then comes the pet rescue, and
			// otherwise the character dies. The autoLife and pet rescues are both blocked by a
			// "death" status.
			if (mChar.hp <= 0 && mChar.actionState != "dead")
			{
				
				if ((bool)mChar.isMine)
				{
					
					if (mChar.getStatus("blackServant") != null)
					{
						
						mChar.RPC_RemoveStatus("blackServant");
					}
					else if ((mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null))
					{
						
						statusClass autoLife = mChar.getStatus("autoLife");
						mChar.hp = 1;
						mChar.RPC_RemoveStatus("autoLife");
						mChar.RPC_createEffect("autoLife");
						mChar.RPC_AddHeal(254, (autoLife.sLv * 100), 0, 0, 0, 0, autoLife.sID);
					}
					else if (petTimer >= (float)12 && Stringf.getString(mChar.pet, 0, 5) == "p_sab" && UnityEngine.Random.Range(0, 100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null)
					{
						
						// Requires the pet id's Stringf.getString(pet, 0, 5) to equal p_sab,
						// petTimer to be at least 12, and an int roll of 0..99 to be at most
						// lckAdjust(3 + last digit of the pet id). If that returned 5, rolls 0..5
						// pass, a chance of 6 in 100.
						mChar.hp = 1;
						mChar.RPC_AddHeal(1, 100, 0, 0, 0, 0, mChar.ActorNr);
						// Resetting petTimer means the rescue cannot fire again until petTimer
						// climbs back to 12.
						petTimer = 0;
						Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
					}
					else
					{
						
						// The death coroutine gets the position and facing packed in a UnityScript
						// Array. DeadEvent is sent only when the Photon client is initialised, so
						// the character still dies locally without it.
						StartCoroutine(RPC_dead(new UnityScript.Lang.Array(new object[]{transform.position, transform.forward})));
						if (PhotonClient.IsInitialized())
						{
							
							mChar.DeadEvent();
						}
					}
				}
				else
				{
					
					// A non-owner copy holds at 1 hp, so this branch does not fire again on it;
					// the owner's death reaches it by other means.
					mChar.hp = 1;
				}
			}
			else
			{
				
				// Reached only when hp is above 0 or the character is already dead. A living
				// character whose ko value has fallen to 0 or below is knocked out, unless it is
				// already in ko.
				if (mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead")
				{
					
					if (mChar.isMine)
					{
						
						StartCoroutine(RPC_ko(new UnityScript.Lang.Array(new object[]{transform.position, transform.forward})));
						if (PhotonClient.IsInitialized())
						{
							
							mChar.KoEvent();
						}
					}
					else
					{
						// Remote copies set ko to 1 so the knockout is not retriggered locally
						// every frame.
						mChar.ko = 1;
					}
				}
			}
		}
	}

	/// <summary>
	/// Speed carries across frames through mChar.moveSpeed, which is read at the start and written
	/// at the end, so the Lerp calls give gradual acceleration and braking.
	/// </summary>
	public virtual void PlayerControl()
	{
		// When Talnerex.__spear931 is set for the player, gravity is turned off here, and Space
		// and LeftControl add vertical movement below.
		if (Talnerex.__spear931 && mChar.isPlayer) { mChar.recieveGravity = false; }
		float speed = mChar.moveSpeed;
		float runSpeed = mChar.runSpeed;
		
		UnityEngine.Vector3 cameraFlat = Vector3.zero;
		UnityEngine.Vector3 moveVector = Vector3.zero;
		float distanceToTick = 0;
		
		// Game types 2 and 3 clamp runSpeed to 4..8, but only in this local copy; mChar.runSpeed
		// is not changed.
		if (Game.mGameType == 2 || Game.mGameType == 3)
		{
			runSpeed = Mathf.Clamp(runSpeed, 4, 8);
		}
		
		if (mChar.isMine)
		{

			// Keyboard steering runs when bit value 4 of CFlags is set, or under the flag above.
			// Otherwise only the falling case applies.
			if (((int)mChar.CFlags & 4) != 0 || (Talnerex.__spear931 && mChar.isPlayer))
			{
				
				// The camera's forward is flattened onto the ground. (z, 0, -x) is that forward
				// turned 90 degrees about Y: forward (0,0,1) gives right (1,0,0). Normalising
				// keeps diagonal input from being faster than straight input.
				cameraFlat = Camera.main.transform.TransformDirection(Vector3.forward);
				cameraFlat.y = 0;
				cameraFlat = cameraFlat.normalized;
				
				moveVector = Input.GetAxisRaw("Vertical")*cameraFlat+Input.GetAxisRaw("Horizontal")*new Vector3(cameraFlat.z, 0, -cameraFlat.x);
				moveVector = moveVector.normalized;
				
				if (mChar.hasStatus("drunk"))
				{
					// The drunk status reverses the direction of input.
					moveVector *= -1;
				}
				
				bool isRunning = false;
				if (Game.mGameState == eGameState.Normal)
				{
					
					// This is added after normalisation, so horizontal plus vertical movement can
					// exceed length 1. Each key converts to 1 or 0: Space alone gives +1, and both
					// keys together give 0.
					if (Talnerex.__spear931 && mChar.isPlayer) { moveVector.y += Convert.ToSingle(Input.GetKey(KeyCode.Space)) - Convert.ToSingle(Input.GetKey(KeyCode.LeftControl)); }
					
					// Open chat or a held LeftAlt blocks movement. Speed eases toward runSpeed,
					// capped at 12, at a rate of 4*deltaTime.
					if (moveVector != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
					{
						
						mChar.actionState = "run";
						 speed = Mathf.Lerp(speed, Mathf.Clamp(runSpeed, 0, 12), 4*Time.deltaTime);
						transform.rotation = Quaternion.LookRotation(moveVector);
						animation.Play("run");
						animation.wrapMode = WrapMode.Loop;
						isRunning = true;
					}
				}
				if (!isRunning)
				{
					mChar.actionState = "standby";
					speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
					// A Lerp toward 0 never lands exactly on 0, so speed snaps to 0 below 10% of
					// runSpeed. With runSpeed 6, that is below 0.6.
					if (speed < 0.1f*runSpeed)
					{
						
						speed = 0;
					}
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if ((mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f)
			{
				// Without keyboard steering, a standby or running character falling faster than
				// 9.18 slows down and loops the falling animation.
				speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
				PlayAnimation("falling", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		else
		{
			
			// For a remote copy, distanceToTick is the squared flat distance to the networked
			// position. A 3 unit gap gives 9, which exceeds a runSpeed of 8 and causes the snap
			// below.
			moveVector = Math.vFlat(mChar.nPosition-transform.position);
			distanceToTick = moveVector.sqrMagnitude;
			if (mChar.nSpeed != 0)
			{
				if (distanceToTick > runSpeed)
				{
					// The copy jumps to just behind the network position, 0.1*speed back along its
					// forward.
					transform.position = mChar.nPosition-0.1f*speed*mChar.transform.forward;
				}
				else if (distanceToTick > 0.01f)
				{
					// Beyond a squared distance of 1, the copy catches up at 1.2 times runSpeed;
					// closer in, it eases to the networked speed.
					if (distanceToTick > 1)
					{
						speed = Mathf.Lerp(speed, 1.2f*runSpeed, 10*Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, mChar.nSpeed, 10*Time.deltaTime);
					}
					// When the dot product with the gap vector exceeds 0.5, the copy turns
					// smoothly; otherwise it faces the gap at once.
					if (Vector3.Dot(transform.forward, moveVector) > 0.5f)
					{
						transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, moveVector, 10*Time.deltaTime));
					}
					else
					{
						transform.rotation = Quaternion.LookRotation(moveVector);
					}
					animation.Play("run");
					animation.wrapMode = WrapMode.Loop;
				}
				else if (Time.time > mChar.nSpeed+0.3f)
				{
					
					// Within a squared distance of 0.01, the copy brakes, snaps to 0 below 0.01,
					// and turns to the networked facing nDirection.
					speed = Mathf.Lerp(speed, 0, 4*Time.deltaTime);
					if (speed < 0.01f)
					{
						
						speed = 0;
					}
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else if (speed != 0)
			{
				
				// When the networked speed is 0 but local speed is not, the copy keeps settling. A
				// far gap teleports it, unless it is controlled locally.
				if (distanceToTick > runSpeed)
				{
					
					if (!mChar.isControlled)
					{
						
						transform.position = mChar.nPosition;
					}
				}
				else if (distanceToTick > 0.01f)
				{
					transform.rotation = Quaternion.LookRotation(Vector3.Slerp(transform.forward, moveVector, 10*Time.deltaTime));
					if (distanceToTick > 0.1f)
					{
						speed = Mathf.Lerp(speed, runSpeed, 10*Time.deltaTime);
					}
					else
					{
						speed = Mathf.Lerp(speed, 1, 10*Time.deltaTime);
					}
					animation.CrossFade("run", 0.5f);
					animation.wrapMode = WrapMode.Loop;
				}
				else
				{
					// Once close enough, the copy stops dead and faces nDirection.
					transform.rotation = Quaternion.LookRotation(mChar.nDirection);
					speed = 0;
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			}
			else
			{
				animation.CrossFade("root", 0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		
		mChar.vMovement = moveVector;
		mChar.moveSpeed = speed;
	}

	/// <summary>
	/// Plays the clip if the Animation component already has it; otherwise it tries AddAnimation
	/// and plays on success, and logs an error if that fails. A crossfade time of 0 or less means
	/// an instant Play instead of a crossfade.
	/// </summary>
	public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
	{
		if ((bool)animation[nAnimationName])
		{
			if (nCrossFadeTime <= 0)
			{
				animation.Play(nAnimationName);
			}
			else
			{
				animation.CrossFade(nAnimationName, nCrossFadeTime);
			}
		}
		else if (AddAnimation(nAnimationName))
		{
			if (nCrossFadeTime <= 0)
			{
				animation.Play(nAnimationName);
			}
			else
			{
				animation.CrossFade(nAnimationName, nCrossFadeTime);
			}
		}
		else
		{
			Debug.LogError("Cannot find" + nAnimationName);
		}
	}
}
