/*
 * Drives one hero character on top of its CharacterControl component. Each frame, Update first
 * runs the equipment, rune and summon routines (only when Game.mGameType is above 4). It then
 * moves the character, from local input for the owning client or toward network positions for
 * everyone else, settles death and ko, and keeps any attached armor model animating. Movement and
 * timing state is shared through CharacterControl: actionState, moveSpeed and vMovement are read
 * at the start of a step and written back at its end. Animation clips are loaded from Resources
 * the first time they are needed.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
[System.Serializable]

public partial class Monkey : MonoBehaviour {
	
	/// <summary>
	/// Cached in Awake and read by nearly every member, including Start, so nothing here works
	/// before Awake has run.
	/// </summary>
	private CharacterControl characterControl;
	// Monkey.AttackRoutines names it ctrl.
	private CharacterControl ctrl { get { return characterControl; } }
	
	/// <summary>
	/// Cached transform. Movement, death and ko read or write position, rotation and forward
	/// through it.
	/// </summary>
	private Transform  myTransform;
	
	private GameGui gameGui;
	
	private GameObject              summonObject;
	
	/// <summary>
	/// While this equals eMonkeySummonType.lavu, Update calls Lavu every frame (only when
	/// Game.mGameType is above 4).
	/// </summary>
	private eMonkeySummonType eMonSummonType;
	// Effects, clips, timers and targets the pieces load and keep under their own names.
	private GameObject nAttackHitEffect, summonSoulRingEffect, instantCastEffect, instantCastRingEffect, castRingInstance, fireBall1Prefab, fireBall2Prefab, fireBall3Prefab, fireBall4Prefab, phoenix1Prefab, phoenix2Prefab, phoenix3Prefab, phoenix4Prefab, fireSoulRingEffect, flashFireEffect, flashFireRingEffect, ja1Prefab, ja2Prefab, ja3Prefab, ja4Prefab, fireRuneHitEffect, gameObject_24, worldIgnitionEffect, groundLockHitEffect, secondStoneEffect, gameObject_28, gameObject_29, gameObject_30, gameObject_31, gameObject_32, planetBreakerRingEffect, gameObject_34, earthPulseRingEffect, earthPulseHitEffect, stoneHammerEffect, gameObject_38, gameObject_39, gameObject_40, gameObject_41, gameObject_42, gameObject_43, lavuRingEffect, gameObject_45, upheavalEffect, upheavalRingEffect, mikeBlinkPrefab, gameObject_49, phoenixArmorPrefab, phoenixArmorCreateEffect, blazingFormRingEffect, blazingFormFireEffect, blazingFormFire, blazingForm0RingEffect, gameObject_57, gadinaArmorPrefab, gadinaArmorCreateEffect, gAttack1RingEffect, gAttack2RingEffect, gAttack3RingEffect, gameObject_63, sentinalGuardRingEffect, gameObject_65, volcanicEruptionEffect, volcanicEruptionRingEffect, bigCastRingEffect, gaosPrefab, obsidianFangHitEffect, stunningGroundRingEffect, psalmOfEnergyRingEffect, seaAegisRingEffect, assassinateHitEffect, zephyrLoreRingEffect, mineWalkerRingEffect, replenishmentRingEffect, elementalBoundRingEffect, divineChannelRingEffect, astralShiftRingEffect, bloodCarnageRingEffect, deadEffect;
	private GameObject blazingArrowEffect, fireBallHitEffect, mikeCircleEffect, doubleHealTarget;
	private AudioClip audioClip_0, audioClip_2, nAttackHitSound, summonAttackVoice, summonDefenseVoice, unsummonVoice, summonSoulVoice, instantCastVoice, castVoice, fireBallVoice, phoenixVoice, skyCrimsonVoice, blazingArrowVoice, flashFireVoice, jaVoice, runicFlameVoice, worldIgnitionVoice, groundLockVoice, gadinaVoice, planetBreakerVoice, earthPulseVoice, stoneHammerVoice, buitenVoice, runicSandVoice, lavuSummonSound, lavuVoice, upheavalVoice, mikeBlinkVoice, sAttack1Voice, sAttack2Voice, sAttack3Voice, volcanicEruptionVoice, obsidianFang1Voice, obsidianFang2Voice, stunningGround1Voice, stunningGround2Voice, seaAegis1Voice, seaAegis2Voice, assassinate1Voice, assassinate2Voice, divineChannel1Voice, divineChannel2Voice, astralShift1Voice, astralShift2Voice, bloodCarnage1Voice, bloodCarnage2Voice, hiVoice, koVoice, deadVoice;
	private AudioClip nAttack1Voice, nAttack2Voice, nAttack1Sound, nAttack2Sound;
	private float nextNAttackHitSoundTime, nextFireRuneTime, nextRunicFlameTime, float_3, float_4, float_5, weaponTimer, trinketTimer, bootTimer, petTimer;
	private int earthPulseDamage, lavuLevel, petLevel;
	private Vector3 lastRunicFlamePosition, vector3_1, eruptionPosition;
	private string currentPet;
	private bool bool_0, bool_1;
		
	/// <summary>
	/// Public clips, one for each foot, played by the animation event handlers playLeftFootEvent
	/// and playRightFootEvent.
	/// </summary>
	public AudioClip footStep_left;
	public AudioClip footStep_right;
	
	//sound
	private AudioClip snd_master_spark;
	private AudioClip snd_starRain;
	private AudioClip snd_starRain_splash;
	private AudioClip snd_starRain_skillHit;
	private GameObject              starE_FireArrow;
	
	private AudioClip snd_runicFlame;
	private float myRunicFlameDmg = 0;
	
	public GameObject Monkey_hpTransfer;
	
	
	private GameObject              flashFireArrow;
	private AudioClip snd_flashFire;
	private AudioClip snd_flashFire_fire;
	private AudioClip snd_flashFire_explo;
	
	private GameObject              e_earthPulse;
	private AudioClip snd_earthPulse_hit;
	
	private GameObject              upheaval_effect;
	private GameObject              sentinalGuard_effect;
	private AudioClip snd_upheaval;
	
	public GameObject            castRing;
	public GameObject            castEffect_fire;
	private AudioClip snd_castFire;
	
	private GameObject              e_whiteRing;
	private GameObject              castEffect_ice;
	
	private AudioClip snd_castIce;
	
	
	private GameObject              castEffect_chargeBlue;
	private GameObject              castEffect_chargeRed;
	
	private GameObject              e_volcanicEruption_ball;
	private GameObject              e_volcanicEruption_boom;
	private GameObject              e_volcanicEruption_lava;
	
	private AudioClip snd_volcanicEruption_ball;
	
	private GameObject              e_runicFlame_runeTrail;
	
	private GameObject              blazingArrow_effect;
	
	private GameObject              ringOfFire_effect;
	private GameObject              ringOfFire_boom;
	
	private GameObject              fireBall_firePoint;
	
	private AudioClip snd_ablaze;
	
	private GameObject              fireBall_wizeF;
	
	private AudioClip snd_ringOfFire;
	
	private GameObject              fireBallE_iceTrail;
	private GameObject              fireBallE_swipture;
	
	private AudioClip snd_fireBall_swoosh;
	private AudioClip snd_volcanicEruption_boom;
	
	private GameObject              handThrow_fire;
	
	private GameObject              miniArrow;
	
	private GameObject              earthShake;
	
	private GameObject              iceShard;
	
	private float maxScale;
	
	private GameObject              iceBreath;
	
	/// <summary>
	/// While true, Update calls RunicFlame every frame when Game.mGameType is above 4.
	/// </summary>
	private bool runicFlame;
	
	Vector3 target;
	
	private float temp;
	
	private AudioClip snd_volcanicEruption_lava;
	
	private GameObject              pAttack_lightning;
	
	private AudioClip snd_sentinalGuard;
	
	private GameObject              sentinalGuard_effect2;
	
	private AudioClip snd_earthPulse_earth;
	
	private GameObject              castEffect_sentGuard;
	
	private GameObject              e_ground;
	
	private AudioClip snd_needleRain;
	
	private GameObject              spear_OF;
	
	private GameObject              spear_BF;
	
	private GameObject              mTransition_blueFlame;
	
	private GameObject              pArmor_ceatAvatar;
	
	private GameObject              pArmor_iceAvatar;
	
	private GameObject              pArmor_forceAvatar;
	
	private AudioClip snd_fireForm;
	
	private GameObject              pArmor_gusGadin;
	
	private GameObject              pArmor_gusGadin2;
	
	private AudioClip snd_spiritSoul;
	
	private int randomnumber;
	
	private GameObject              gusGadinEffect;
	
	private GameObject              mGadinaArmor_Effect;
	
	private AudioClip snd_soulLighting;
	private AudioClip snd_soulHand;
	
	private GameObject              mGadinaArmor_spike;	
		
	private GameObject              effect_fireFormPoup;
	private GameObject              effect_fireFormPoup2;
	private GameObject              effect_fireFormPoup3;
	
	private float silentTime;
	
	private GameObject              effect_fireFormCloud;
	
	/// <summary>
	/// While true, Update calls RunicSand every frame when Game.mGameType is above 4.
	/// </summary>
	private bool needsSand;
	
	Vector3 position;
	
	private float randomDelay;
	
	private AudioClip snd_soulBurn;
	
	private GameObject              effect_fireFormCloud2;
	
	private float lavaTimer;
	
	private int summonCount;
	
	private GameObject ElementSky;
	
	private AudioClip snd_soulCradle;
	private AudioClip snd_soulCradle_cat;
	
	private GameObject              light_Hit;
	private GameObject              effect_Attack;
	
	private GameObject              ss_Effect;
	
	private AudioClip snd_attackHit;
	
	private GameObject              ss_lighting;
	
	private AudioClip snd_soulRing;
	
	private GameObject              ss_ring;
	
	private GameObject              ssHand_Effect;
	
	private AudioClip snd_ssHand_open;
	private AudioClip snd_ssHand_close;
	private AudioClip snd_ssHand_fog;
	
	/// <summary>
	/// Non-null while the phoenix armor model is attached. Update then either animates it or
	/// removes it through RPC_phoenixArmor_destroy.
	/// </summary>
	public GameObject mPhoenixArmor;
	
	private GameObject              ssHand_Cloud;
	private GameObject              ssHand_Sphere;
	
	public GameObject pAttack_ring;
	
	private GameObject              ssHand_Fog;
	private GameObject              ssHand_Light;
	
	private GameObject              ssBurn_cloud;
	private GameObject              ssBurn_object;
	
	private GameObject              ssCradle_effect;
	
	/// <summary>
	/// Non-null while the gadina armor model is attached. Update treats it the same way as
	/// mPhoenixArmor, keyed on the earthForm status and command.
	/// </summary>
	public GameObject mGadinaArmor;
	
	private GameObject              ssCradle_cloud;
	private GameObject              ssCradle_crack;
	private GameObject              ssCradle_swirl;
	private GameObject              ssCradle_vortex;
	private GameObject              ssCradle_cat;
	
	private GameObject              e_master_spark;
	private GameObject              e_starRain;
	private GameObject              e_starRain_splash;
	private GameObject              e_starRain_skillHit;
	private GameObject              e_needleRain;
	
	private AudioClip snd_earthShake;
	
	private Vector3 _targetdDirection;
	
	private GameObject              e_flashFire_fire;
	private GameObject              e_flashFire_explo;
	
	private AudioClip snd_iceShard;
	
	private GameObject              e_iceShard_hit;
	
	private AudioClip snd_iceBreath;
	private AudioClip snd_iceBreath_hit;
	
	private GameObject              e_iceBreath_hit;
	private GameObject              e_miniArrow_hit;
	
	private AudioClip snd_miniArrow;
	private AudioClip snd_miniArrow_hit;
	
	private GameObject              e_pAttack_hit;
	private GameObject              e_pAttack_ring;
	
	private AudioClip snd_pAttack;
	private AudioClip snd_pAttack_hit;
	
	private GameObject              e_phoenixArmor;
	private GameObject              e_phoenixArmor_hit;
	
	private AudioClip snd_phoenixArmor;
	private AudioClip snd_phoenixArmor_hit;
	
	private GameObject              e_gadinaArmor;
	private GameObject              e_gadinaArmor_hit;
	private GameObject              e_spear_hit;
	private GameObject              e_spear_trail;
	private GameObject              e_lavu;
	
	private AudioClip snd_spear;
	private AudioClip snd_spear_hit;
	
	private GameObject              e_lavu_boom;
	
	private AudioClip snd_lavu;
	private AudioClip snd_lavu_boom;
	
	private GameObject              e_hpTransfer;
	
	private AudioClip snd_hpTransfer;
	private AudioClip snd_summon;
	private AudioClip snd_summonRelease;
	
	private float param;
	private float sandTimer;
	private float summonTimer;
	
	private string femaleName = "none";
	
	private int summonIndex;
	
	/// <summary>
	/// The pet revival branch in Update only fires when this is at least 12, and sets it back to 0
	/// after it fires.
	/// </summary>
	private float newbieCeremonyDelay = 0;
	
	private AudioClip snd_dance;
	
	private GameObject              e_dance;
	
	private AudioClip snd_laugh;
	
	public Monkey()
	{
		femaleName = "none";
	}
	
	public virtual void Awake()
	{
		// actionState starts as "standby" so that Update's movement branch, which only accepts
		// "standby" or "run", can take effect from the first frame.
		characterControl = (CharacterControl) GetComponent(typeof(CharacterControl));
		characterControl.actionState = "standby";
		
		myTransform = transform;
		
		// Read from the main camera, so the scene needs a main camera when Awake runs.
		gameGui = (GameGui) Camera.main.GetComponent(typeof(GameGui));
		// Random.Range with int arguments excludes the upper bound, so the value is a whole number
		// from 0 to 11.
		newbieCeremonyDelay = Random.Range(0,12);
		
	}
	
	public virtual void Start()
	{
		// Only when Game.mGameType is above 4, two skills start on cooldown. The base values 240
		// and 300 are first passed through agiAdjust.
		if( (Game.mGameType > 4) )
		{
			characterControl.addTimeOut("volcanicEruption", characterControl.agiAdjust(240f));
			characterControl.addTimeOut("summonGaos", characterControl.agiAdjust(300f));
		}
	}
	
	/// <summary>
	/// Called by animation events. Footsteps are audible only for the owning client, or for every
	/// character when Game.mGameType is above 4.
	/// </summary>
	public virtual void playLeftFootEvent(AnimationEvent animEvent)
	{
		if( characterControl.isMine || Game.mGameType > 4 )
		{
			audio.PlayOneShot(footStep_left);
		}
	}
	
	public virtual void playRightFootEvent(AnimationEvent animEvent)
	{
		if( characterControl.isMine || Game.mGameType > 4 )
		{
			audio.PlayOneShot(footStep_right);
		}
	}
	
	public virtual void Update()
	{
		// The bool cast also fails for a destroyed component. While the character has the "hide"
		// status, nothing below runs at all: no movement, no death check, no armor update.
		if( (bool)characterControl && !characterControl.hasStatus("hide") )
		{
			if( Game.mGameType > 4 )
			{
				// Each timer routine runs only on the owning client, so equipment effects are not
				// triggered twice across the network.
				if( characterControl.isMine )
				{
					WeaponUpdate();
				}				
				if( characterControl.isMine )
				{
					TrinketUpdate();
				}
				if( characterControl.isMine )
				{
					BootUpdate();
				}
				if( characterControl.isMine )
				{
					PetUpdate();
				}
				// EarthRune is polled every frame for as long as myDamage equals -1.
				if( characterControl.myDamage == -1 )
				{
					EarthRune();
				}
				if( runicFlame )
				{
					RunicFlame();
				}
				if( needsSand )
				{
					RunicSand();
				}
				if( eMonSummonType == eMonkeySummonType.lavu )
				{
					Lavu();
				}
			}
			// Movement is only applied in "standby" or "run". Attack, cast, ko and dead states
			// keep their own animations and are not overridden by walking.
			if( characterControl.isControlled )
			{
				if( characterControl.actionState == "standby" || characterControl.actionState == "run" )
				{
					PlayerControl();
				}
			}
			// Only the owner decides the outcome of death. The checks run in a fixed priority:
			// blackServant, then autoLife, then the pet roll, then real death. When blackServant
			// is removed, hp stays at or below 0, so the next frame runs the chain again without
			// it.
			if( characterControl.hp <= 0 && characterControl.actionState != "dead" )
			{
				if( characterControl.isMine )
				{
					if( characterControl.getStatus("blackServant") != null )
					{
						characterControl.RPC_RemoveStatus("blackServant");
					}
					else if( characterControl.getStatus("autoLife") != null && characterControl.getStatus("death") == null )
					{
						// autoLife is read before it is removed because the heal needs its level
						// and ID. For example, sLv 3 passes 300 as the heal amount argument, and
						// hp is set to 1 first so the character counts as alive at once.
						statusClass statustemp2 = characterControl.getStatus("autoLife");
						characterControl.hp = 1;
						characterControl.RPC_RemoveStatus("autoLife");
						characterControl.RPC_createEffect("autoLife");
						characterControl.RPC_AddHeal(254, statustemp2.sLv * 100, 0, 0, 0, 0, statustemp2.sID);
					}
					else if( newbieCeremonyDelay >= 12 && Stringf.getString(characterControl.pet, 0, 5) == "p_sab" && Random.Range(0,100) <= characterControl.lckAdjust(3 + Stringf.getLastDigit(characterControl.pet)) && characterControl.getStatus("death") == null )
					{
						// This branch needs a pet whose first five characters are "p_sab" and a
						// roll of 0–99 that is no higher than lckAdjust(3 + the pet's last digit).
						// For a pet ending in 2, lckAdjust(5) is used; if that returns 5, rolls
						// 0–5 succeed, a 6 in 100 chance.
						characterControl.hp = 1;
						characterControl.RPC_AddHeal(1, 100, 0, 0, 0, 0, characterControl.ActorNr);
						newbieCeremonyDelay = 0;
						Chat.SubmitChat("none", "Small Anubi doesn't want you to die!", eChatType.system, eChatMode.system);
					}
					else
					{
						// Real death: RPC_dead is started with the current position and facing.
						// DeadEvent is only sent when PhotonClient is initialized, so offline play
						// skips the network event.
						StartCoroutine(this.RPC_dead(new UnityScript.Lang.Array(new object[]
						                                                        {
							myTransform.position,
							myTransform.forward
						})));
						if( PhotonClient.IsInitialized() )
						{
							characterControl.DeadEvent();
						}
					}
				}
				else
				{
					// Remote copies never die on their own. Holding hp at 1 stops this branch from
					// firing every frame until the owner's result arrives.
					characterControl.hp = 1;
				}
			}
			else if( characterControl.hp > 0 && characterControl.ko <= 0 && characterControl.actionState != "ko" && characterControl.actionState != "dead" )
			{
				// ko triggers while hp remains but the ko value has reached 0. The owner starts
				// RPC_ko, and a remote copy sets ko to 1 so the condition does not fire again
				// locally.
				if( characterControl.isMine )
				{
					StartCoroutine(this.RPC_ko(new UnityScript.Lang.Array(new object[]
					                                                      {
						myTransform.position,
						myTransform.forward
					})));
					if( PhotonClient.IsInitialized() )
					{
						characterControl.KoEvent();
					}
				}
				else
				{
					characterControl.ko = 1;
				}
			}
			// Skipped while attacking, so attack animations on the armor are not replaced. The
			// armor is removed once neither the fireAvatar status nor a pending fireAvatar command
			// remains. Otherwise it plays "root" below moveSpeed 2 and "run" at 2 or above.
			if( (bool)mPhoenixArmor && characterControl.actionState != "attack" )
			{
				if( !characterControl.hasStatus("fireAvatar") && characterControl.myCommand != "fireAvatar" )
				{
					RPC_phoenixArmor_destroy();
				}
				else
				{
					if( characterControl.moveSpeed < 2.0f )
					{
						mPhoenixArmor.animation.CrossFade("root", 0.2f);
					}
					else
					{
						mPhoenixArmor.animation.CrossFade("run", 0.2f);
					}
					mPhoenixArmor.animation.wrapMode = WrapMode.ClampForever;
				}
			}
			// Same rule as the phoenix armor, keyed on the earthForm status and command.
			if( (bool)mGadinaArmor && characterControl.actionState != "attack" )
			{
				if( !characterControl.hasStatus("earthForm") && characterControl.myCommand != "earthForm" )
				{
					RPC_gadinaArmor_destroy();
				}
				else
				{
					if( characterControl.moveSpeed < 2.0f )
					{
						mGadinaArmor.animation.CrossFade("root", 0.2f);
					}
					else
					{
						mGadinaArmor.animation.CrossFade("run", 0.2f);
					}
					mGadinaArmor.animation.wrapMode = WrapMode.ClampForever;
				}
			}			
		}
	}
	
	/// <summary>
	/// lerpFactor starts from the stored moveSpeed and is written back at the end, so speed
	/// smoothing carries over from frame to frame. The owner steers from input; every other client
	/// chases the network position nPosition.
	/// </summary>
	public virtual void PlayerControl()
	{
		float lerpFactor = characterControl.moveSpeed;
		float moveVelocity = characterControl.runSpeed;
		// In game types 2 and 3, run speed is held between 4 and 8 whatever runSpeed holds.
		if( (Game.mGameType == 2 || Game.mGameType == 3) )
		{
			moveVelocity = Mathf.Clamp(moveVelocity, 4f, 8f);
		}
		Vector3 movePosition3 = new Vector3();
		Vector3 vFlat = Vector3.zero;
		float nSqr = 0f;
		
		if( characterControl.isMine )
		{
			// The owner reads input only while the value 4 bit of CFlags is set. Without that bit,
			// only the falling check below can change movement.
			if( ((int) characterControl.CFlags & 4) != 0 )
			{
				// The camera's forward is flattened onto the ground and normalized. (z, 0, -x) is
				// the camera's right, so vertical input moves along the view and horizontal input
				// moves sideways. With the camera facing +z and both axes at 1, vFlat becomes
				// about (0.707, 0, 0.707).
				movePosition3 = Camera.main.transform.TransformDirection(Vector3.forward);
				movePosition3.y = 0.0f;
				movePosition3 = movePosition3.normalized;
				vFlat = ((Input.GetAxisRaw("Vertical") * movePosition3) + (Input.GetAxisRaw("Horizontal") * 
				                                                           new Vector3(movePosition3.z, 
				                                                                       0.0f, 
				                                                                       -movePosition3.x)));
				vFlat = vFlat.normalized;
				if( characterControl.hasStatus("drunk") )
				{
					// The drunk status reverses every input direction.
					vFlat *= -1.0f;
				}
				// Running needs the Normal game state, some input, a closed chat and Left Alt not
				// held. Speed eases toward runSpeed, capped at 12, at 4 × deltaTime of the gap per
				// frame. At 50 fps with runSpeed 6, that goes from 0 to 0.48 on the first frame.
				if( Game.mGameState == eGameState.Normal && vFlat != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt) )
				{
					characterControl.actionState = "run";
					lerpFactor = Mathf.Lerp(lerpFactor, Mathf.Clamp(moveVelocity, 0f, 12f), 4f * Time.deltaTime);
					myTransform.rotation = Quaternion.LookRotation(vFlat);
					animation.Play("run");
					animation.wrapMode = WrapMode.ClampForever;
				}
				else
				{
					characterControl.actionState = "standby";
					lerpFactor = Mathf.Lerp(lerpFactor, 0.0f, 4f * Time.deltaTime);
					// Without this snap the easing would only approach 0. With runSpeed 6, any
					// speed under 0.6 drops straight to 0.
					if( lerpFactor < 0.1f * moveVelocity )
					{
						lerpFactor = 0.0f;
					}
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.ClampForever;
				}
			}
			else if( (characterControl.actionState == "standby" || characterControl.actionState == "run") && characterControl.verticalSpeed < -9.18f )
			{
				// A vertical speed below -9.18 counts as falling. The character slows down and
				// plays "falling" through PlayAnimation, which loads the clip the first time.
				lerpFactor = Mathf.Lerp(lerpFactor, 0.0f, 4f * Time.deltaTime);
				PlayAnimation("falling", 0.2f);
				animation.wrapMode = WrapMode.ClampForever;
			}
		}
		else
		{
			// nSqr is the squared flat distance to the network position, but it is compared
			// against a speed. With runSpeed 6, the character teleports when it is more than about
			// 2.45 units away.
			vFlat = Math.vFlat(characterControl.nPosition - myTransform.position);
			nSqr = vFlat.sqrMagnitude;
			if( characterControl.nSpeed != 0f )
			{
				if( nSqr > moveVelocity )
				{
					// The teleport lands slightly behind the target, 0.1 × lerpFactor back along
					// the network object's forward.
					myTransform.position = (characterControl.nPosition - (0.1f * lerpFactor) * characterControl.transform.forward);
				}
				else if( nSqr > 0.01f )
				{
					// More than 1 unit away, the character catches up at 1.2 × run speed. Closer
					// than that, it eases toward the network-reported nSpeed.
					if( nSqr > 1f )
					{
						lerpFactor = Mathf.Lerp(lerpFactor, 1.2f * moveVelocity, 10f * Time.deltaTime);
					}
					else
					{
						lerpFactor = Mathf.Lerp(lerpFactor, characterControl.nSpeed, 10f * Time.deltaTime);
					}
					// If the facing already roughly agrees with the offset, it turns smoothly;
					// otherwise it turns at once, so it does not run sideways.
					if( Vector3.Dot(myTransform.forward, vFlat) > 0.5f )
					{
						myTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(myTransform.forward, vFlat, 10f * 
						                                                             Time.deltaTime));
					}
					else
					{
						myTransform.rotation = Quaternion.LookRotation(vFlat);
					}
					animation.Play("run");
					animation.wrapMode = WrapMode.ClampForever;
				}
				else if( Time.time > characterControl.nSpeed + 0.3f )
				{
					// Close enough (nSqr at most 0.01) and past the time test, the character eases
					// to a stop and takes the network facing nDirection.
					lerpFactor = Mathf.Lerp(lerpFactor, 0.0f, 4f * Time.deltaTime);
					if( lerpFactor < 0.01f )
					{
						lerpFactor = 0.0f;
					}
					myTransform.rotation = Quaternion.LookRotation(characterControl.nDirection);
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.ClampForever;
				}
			}
			else
			{
				// The network reports zero speed: a copy that is still moving finishes its
				// approach. A controlled character is never snapped here.
				if( lerpFactor != 0.0f )
				{
					if( nSqr > moveVelocity )
					{
						if( !characterControl.isControlled )
						{
							myTransform.position = characterControl.nPosition;
						}
					}
					else
					{
						if( nSqr > 0.01f )
						{
							myTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(myTransform.forward, vFlat, 10f * Time.deltaTime));
							// Farther than about 0.32 units (nSqr above 0.1) it approaches at run
							// speed; nearer than that it creeps in at speed 1.
							if( nSqr > 0.1f )
							{
								lerpFactor = Mathf.Lerp(lerpFactor, moveVelocity, 10f * Time.deltaTime);
							}
							else
							{
								lerpFactor = Mathf.Lerp(lerpFactor, 1f, 10f * Time.deltaTime);
							}
							animation.CrossFade("run", 0.5f);
							animation.wrapMode = WrapMode.ClampForever;
						}
						else
						{
							// Arrived: the character stops dead, takes the reported facing and
							// goes idle.
							myTransform.rotation = Quaternion.LookRotation(characterControl.nDirection);
							lerpFactor = 0.0f;
							animation.CrossFade("root", 0.2f);
							animation.wrapMode = WrapMode.ClampForever;
						}
					}
				}
				else
				{
					animation.CrossFade("root", 0.2f);
					animation.wrapMode = WrapMode.ClampForever;
				}
			}
		}
		// Written back every call, including when vFlat is zero. The stored values drive the next
		// frame's smoothing.
		characterControl.vMovement = vFlat;
		characterControl.moveSpeed = lerpFactor;
	}
	
	/// <summary>
	/// If the clip is missing, it is loaded on demand through AddAnimation. A crossfade time of
	/// zero or less means an instant Play. A name that cannot be loaded only logs an error.
	/// </summary>
	public virtual void PlayAnimation(string nAnimationName, float nCrossFadeTime)
	{
		if( animation[nAnimationName] )
		{
			if( nCrossFadeTime <= 0.0f )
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
			if( AddAnimation(nAnimationName) )
			{
				if( nCrossFadeTime <= 0.0f )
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
	
	/// <summary>
	/// Returns false when the clip is already present. PlayAnimation only calls this after finding
	/// the clip missing.
	/// </summary>
	public virtual bool AddAnimation(string nAnimationName)
	{
		if( animation[nAnimationName] )
		{
			return false;
		}
		GameObject clip = null;
		// Each known name maps to a prefab of the same name under the Monkey Animations resource
		// folder. Any other name leaves clip null.
		switch( nAnimationName )
		{
			case "root":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/root", typeof(GameObject));
				break;
			case "run":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/run", typeof(GameObject));
				break;
			case "ko":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/ko", typeof(GameObject));
				break;
			case "getUp":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/getUp", typeof(GameObject));
				break;
			case "falling":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/falling", typeof(GameObject));
				break;
			case "nAttack1":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/nAttack1", typeof(GameObject));
				break;
			case "nAttack2":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/nAttack2", typeof(GameObject));
				break;
			case "nAttack3":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/nAttack3", typeof(GameObject));
				break;
			case "nAttack4":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/nAttack4", typeof(GameObject));
				break;
			case "cAttack1":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cAttack1", typeof(GameObject));
				break;
			case "cAttack2":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cAttack2", typeof(GameObject));
				break;
			case "cAttack3":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cAttack3", typeof(GameObject));
				break;
			case "cast1":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cast1", typeof(GameObject));
				break;
			case "cast2":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cast2", typeof(GameObject));
				break;
			case "cast3":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cast3", typeof(GameObject));
				break;
			case "damageCast1":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/damageCast1", typeof(GameObject));
				break;
			case "damageCast2":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/damageCast2", typeof(GameObject));
				break;
			case "damageCast3":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/damageCast3", typeof(GameObject));
				break;
			case "summonAttack":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/summonAttack", typeof(GameObject));
				break;
			case "summonDefense":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/summonDefense", typeof(GameObject));
				break;
			case "summonRelease":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/summonRelease", typeof(GameObject));
				break;
			case "blazingArrow":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/blazingArrow", typeof(GameObject));
				break;
			case "flashFire":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/flashFire", typeof(GameObject));
				break;
			case "runicCast":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/runicCast", typeof(GameObject));
				break;
			case "earthPulse":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/earthPulse", typeof(GameObject));
				break;
			case "upheaval":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/upheaval", typeof(GameObject));
				break;
			case "sentinalGuard1":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/sentinalGuard1", typeof(GameObject));
				break;
			case "sentinalGuard2":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/sentinalGuard2", typeof(GameObject));
				break;
			case "sentinalGuard0":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/sentinalGuard0", typeof(GameObject));
				break;
			case "wave":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/wave", typeof(GameObject));
				break;
			case "bow":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/bow", typeof(GameObject));
				break;
			case "sit":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/sit", typeof(GameObject));
				break;
			case "sleep":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/sleep", typeof(GameObject));
				break;
			case "laugh":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/laugh", typeof(GameObject));
				break;
			case "cry":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cry", typeof(GameObject));
				break;
			case "cheer":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/cheer", typeof(GameObject));
				break;
			case "beg":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/beg", typeof(GameObject));
				break;
			case "talk":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/talk", typeof(GameObject));
				break;
			case "pose":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose", typeof(GameObject));
				break;
			case "pose5":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose5", typeof(GameObject));
				break;
			case "pose15":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose15", typeof(GameObject));
				break;
			case "pose25":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose25", typeof(GameObject));
				break;
			case "pose35":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose35", typeof(GameObject));
				break;
			case "pose45":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose45", typeof(GameObject));
				break;
			case "pose46":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose46", typeof(GameObject));
				break;
			case "pose58":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose58", typeof(GameObject));
				break;
			case "pose65":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose65", typeof(GameObject));
				break;
			case "pose66":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/pose66", typeof(GameObject));
				break;
			case "battle":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/battle", typeof(GameObject));
				break;
			case "dance":
				clip = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Monkey/Animations/dance", typeof(GameObject));
				break;
		}
		if( clip )
		{
			Animation tempanim = (Animation) clip.GetComponent(typeof(Animation));
			if( tempanim )
			{
				// The prefab's Animation component is walked through the UnityScript runtime
				// helpers. Entries that are not AnimationState are coerced to one before their
				// names are compared.
				IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(tempanim);
				while( enumerator.MoveNext() )
				{
					object runtimeObject = enumerator.Current;
					if( !((runtimeObject is AnimationState)) )
					{
						runtimeObject = Boo.Lang.Runtime.RuntimeServices.Coerce(runtimeObject, typeof(AnimationState));
					}
					AnimationState animstate1 = (AnimationState) runtimeObject;
					if( animstate1.name == nAnimationName )
					{
						// Only the state whose name matches is taken, and its clip is added to
						// this character's Animation under that same name. This is why later calls
						// find it already present.
						animation.AddClip(animstate1.clip, nAnimationName);
						UnityScript.Lang.UnityRuntimeServices.Update(enumerator, animstate1);
						return true;
					}
				}
			}
		}
		// Reached when the name is unknown, the prefab or its Animation component is missing, or
		// no state has a matching name.
		return false;
	}
	// Tints the hero's renderers to (r, g, b) for a moment, then puts their colours back.
	public virtual IEnumerator RPC_colorBlink(float r, float g, float b, float nTime)
	{
		// Colours are saved per renderer before tinting, and alpha is kept. Reading material gives
		// each renderer its own material instance, so other objects sharing the material are not
		// tinted.
		Renderer[] renderers = GetComponentsInChildren<Renderer>();
		Color[] colors = new Color[renderers.Length];
		for (int i = 0; i < renderers.Length; i++)
		{
			colors[i] = renderers[i].material.color;
			renderers[i].material.color = new Color(r, g, b, colors[i].a);
		}
		// The tint lasts nTime seconds of game time.
		yield return new WaitForSeconds(nTime);
		// Renderers destroyed during the wait are skipped. Any colour change made by other code
		// during the wait is overwritten by the saved colours.
		for (int i = 0; i < renderers.Length; i++)
			if (renderers[i]) renderers[i].material.color = colors[i];
	}
}
