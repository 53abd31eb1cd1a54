/*
 * Drives a networked player character: it reads camera-relative input for the owning client, or
 * chases the last network position for remote copies, and decides when the character dies or is
 * knocked out. Awake caches the CharacterControl, the transform and the GUI; Update then runs
 * every frame while the character is not hidden. Only the owning client (mChar.isMine) resolves
 * death and KO or runs the equipment and pet updates; other clients reset hp or ko so they never
 * start those sequences themselves. PlayerControl reports its result through mChar.vMovement and
 * mChar.moveSpeed, and animation names are played through PlayAnimation.
 */
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Rabbit player.
/// </summary>
[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
[System.Serializable]
public partial class Rabbit : MonoBehaviour
{
	public CharacterControl mChar;								//Cache Character Controller component.
	bool isMine { get { return mChar.isMine; } }						//Whether this client owns the character.
	public Transform mTransform;								//Cache Transform component.
	private GameGui gameGui;									//Reference to the GUI,
	public GameObject deadEffect;								//The dead effect object.

	private GameObject effectObject0;
	private AudioClip effectSound0;
	private AudioClip effectSound1;
	private AudioClip effectSound2;
	private GameObject effectObject1;
	private GameObject effectObject2;
	private AudioClip effectSound3;
	private GameObject extraEffectObject1;
	private GameObject effectObject3;
	private GameObject effectObject4;
	private GameObject effectObject5;
	private AudioClip effectSound4;
	private GameObject effectObject6;
	private AudioClip effectSound5;
	private AudioClip effectSound6;
	private GameObject effectObject7;
	private GameObject effectObject8;
	private AudioClip effectSound7;
	private AudioClip effectSound8;

	public GameObject castStar1;								//Cast star effect.
	public GameObject castLight;								//Cast light effect.

	/// <summary>
	/// mList is created once in Awake, behind the mInited flag, and mIndex starts at 0 there.
	/// </summary>
	private Array mList;
	private bool mInited;
	private int mIndex;

	private GameObject effectObject9;
	private GameObject effectObject10;
	private AudioClip effectSound9;
	private AudioClip effectSound10;
	private GameObject effectObject11;
	private AudioClip effectSound11;
	private GameObject effectObject12;
	private GameObject effectObject13;
	private AudioClip effectSound12;
	private AudioClip effectSound13;
	private GameObject effectObject14;
	private AudioClip effectSound14;
	private AudioClip effectSound15;
	private GameObject effectObject15;
	private GameObject effectObject16;
	private AudioClip effectSound16;
	private AudioClip effectSound17;
	private GameObject effectObject17;
	private GameObject effectObject18;
	private GameObject effectObject19;
	private GameObject effectObject20;
	private AudioClip effectSound18;
	private AudioClip effectSound19;
	private GameObject effectObject21;
	private GameObject effectObject22;
	private GameObject effectObject23;
	private AudioClip effectSound20;
	private AudioClip effectSound21;
	private GameObject effectObject24;
	private GameObject effectObject25;
	private GameObject effectObject26;
	private GameObject effectObject27;
	private GameObject effectObject28;
	private GameObject effectObject29;
	private GameObject effectObject30;
	private GameObject effectObject31;
	private GameObject effectObject32;
	private AudioClip effectSound22;
	private AudioClip effectSound23;
	private GameObject effectObject33;
	private GameObject effectObject34;
	private AudioClip effectSound24;
	private AudioClip effectSound25;
	private GameObject effectObject35;
	private GameObject effectObject36;
	private GameObject effectObject37;
	private GameObject effectObject38;
	private GameObject effectObject39;
	private AudioClip effectSound26;
	private AudioClip effectSound27;
	private AudioClip effectSound28;
	private AudioClip effectSound29;
	private AudioClip effectSound30;
	private AudioClip effectSound31;
	private AudioClip effectSound32;
	private AudioClip effectSound33;
	private AudioClip effectSound34;
	private AudioClip effectSound35;
	private GameObject effectObject40;
	private GameObject effectObject41;
	private GameObject effectObject42;
	private GameObject effectObject43;
	private GameObject effectObject44;
	private GameObject effectObject45;
	private AudioClip effectSound36;
	private AudioClip effectSound37;
	private GameObject effectObject46;
	private GameObject effectObject47;
	private AudioClip effectSound38;
	private AudioClip effectSound39;
	private GameObject effectObject48;
	private GameObject effectObject49;
	private GameObject effectObject50;
	private AudioClip effectSound40;
	private AudioClip effectSound41;
	private GameObject effectObject51;
	private GameObject effectObject52;
	private GameObject effectObject53;
	private GameObject effectObject54;
	private AudioClip effectSound42;
	private AudioClip effectSound43;
	private GameObject effectObject55;
	private GameObject effectObject56;
	private AudioClip effectSound44;
	private AudioClip effectSound45;
	private GameObject effectObject57;
	private GameObject effectObject58;
	private GameObject effectObject59;
	private AudioClip extraEffectSound;
	private AudioClip effectSound46;
	private GameObject effectObject60;
	private GameObject effectObject61;
	private GameObject effectObject62;
	private GameObject effectObject63;
	private GameObject effectObject64;
	private AudioClip effectSound47;
	private AudioClip effectSound48;
	private GameObject effectObject65;
	private GameObject effectObject66;
	private AudioClip effectSound49;
	private AudioClip effectSound50;
	private GameObject effectObject67;
	private GameObject effectObject68;
	private AudioClip effectSound51;
	private AudioClip effectSound52;
	private GameObject effectObject69;
	private GameObject effectObject70;
	private GameObject effectObject71;
	private GameObject effectObject72;
	private GameObject effectObject73;
	private GameObject effectObject74;
	private AudioClip effectSound53;
	private AudioClip effectSound54;
	private GameObject effectObject75;
	private GameObject effectObject76;
	private GameObject effectObject77;
	private GameObject effectObject78;
	private GameObject effectObject79;
	private GameObject effectObject80;
	private GameObject effectObject81;
	private AudioClip effectSound55;
	private AudioClip effectSound56;
	private GameObject effectObject82;
	private GameObject effectObject83;
	private GameObject effectObject84;
	private GameObject effectObject85;
	private AudioClip effectSound57;
	private AudioClip effectSound58;
	private GameObject extraEffectObject2;
	private GameObject effectObject86;
	private GameObject effectObject87;
	private GameObject effectObject88;
	private AudioClip effectSound59;
	private AudioClip effectSound60;

	private string positionBefore = "none";
	public Array mContractList;

	private GameObject effectObject89;
	private AudioClip effectSound61;
	private GameObject effectObject90;
	private AudioClip effectSound62;
	private AudioClip effectSound63;
	private GameObject effectObject91;
	private GameObject effectObject92;
	private AudioClip effectSound64;
	private AudioClip effectSound65;
	private GameObject effectObject93;
	private GameObject effectObject94;
	private AudioClip effectSound66;
	private AudioClip effectSound67;
	private GameObject effectObject95;
	private GameObject effectObject96;
	private AudioClip effectSound68;
	private AudioClip effectSound69;
	private GameObject effectObject97;
	private GameObject effectObject98;
	private GameObject effectObject99;
	private GameObject effectObject100;
	private GameObject effectObject101;
	private AudioClip effectSound70;
	private AudioClip effectSound71;
	private GameObject effectObject102;
	private AudioClip effectSound72;
	private AudioClip effectSound73;
	private GameObject effectObject103;
	private AudioClip effectSound74;
	private AudioClip effectSound75;
	private float mTime0;
	private float mTime1;
	private float mTime2;
	private int mCount;
	/// <summary>
	/// Seeded in Awake and gates the pet-based death save in Update; that save resets it to 0.
	/// </summary>
	private float deathTime;
	private AudioClip effectSound76;
	private AudioClip effectSound77;
	private AudioClip effectSound78;
	private AudioClip effectSound79;
	// Prefab and clip caches the pieces load on first use.
	private GameObject nAttackFirePrefab, bouncingBulletPrefab, bouncingBulletHitPrefab, sniperCameraObject, sniperCameraPrefab, gameObject_5, cAttackFirePrefab, cAttackHitPrefab, castRingPrefab, bounce1Prefab, bounce2Prefab, fromTheAboveRingPrefab, statScanPrefab, statScanDustPrefab, maimShotFirePrefab, maimShotHitPrefab, kneeShotHitPrefab, hpPot1Prefab, hpPot2Prefab, hpPot3Prefab, hpPot4Prefab, spPot1Prefab, spPot2Prefab, gameObject_23, randomPot1Prefab, randomPot2Prefab, randomPot3Prefab, randomPot4Prefab, randomPot5Prefab, randomPot6Prefab, hpPotHitPrefab, spPotHitPrefab, mpPotHitPrefab, stickyGumPrefab, stickyGumObject, acidicFieldPrefab, acidicFieldFirePrefab, acidicFieldObject, medicalShotRingPrefab, medicalShotFirePrefab, immuneShotPrefab, boostShotPrefab, heatShotPrefab, lifeShotPrefab, rapidTranceRingPrefab, rapidTrancePotionPrefab, gorgonShotFirePrefab, gorgonShotRingPrefab, gorgonShotHitPrefab, gilShotFirePrefab, gilShotRingPrefab, gilShotHitPrefab, herbFinderPrefab, backpackRingPrefab, bigbagRingPrefab, backpackHitPrefab, fourShotFirePrefab, fourShotHitPrefab, circleShotPrefab, circleShotRingPrefab, circleShotHitPrefab, mallPrefab, mallObject, truceTradingFlagPrefab, truceTradingRingPrefab, truceTradingSuccessPrefab, truceTradingFailPrefab, shootingArrayFirePrefab, shootingArrayRingPrefab, shootingArrayHitPrefab, shootingArrayFinalHitPrefab, shotgunFirePrefab, shotgunHitPrefab, millionaire1Prefab, millionaire2Prefab, millionaireRingPrefab, millionairePepponPrefab, healingFieldPrefab, healingFieldFirePrefab, healingFieldObject, diamondShotHitPrefab, snipeShotHitPrefab, archerShootDebugPrefab, contractFlagPrefab, bigCastRingPrefab, contractCreatePrefab, obsidianFangHitPrefab, stunningGroundRingPrefab, psalmOfEnergyRingPrefab, seaAegisRingPrefab, assassinateHitPrefab, zephyrLoreRingPrefab, mineWalkerRingPrefab, replenishmentRingPrefab, elementalBoundRingPrefab, divineChannelRingPrefab, astralShiftRingPrefab, bloodCarnageRingPrefab;
	private AudioClip nAttackSound, nAttack1Voice, nAttack2Voice, bouncingBulletVoice, cAttackVoice, headShotVoice, hyperShotVoice, cast1Voice, cast2Voice, bounce1Voice, bounce2Voice, bounce0Voice, statScan1Voice, statScan2Voice, maimShot1Voice, maimShot2Voice, mix1Voice, mix2Voice, shake1Voice, shake2Voice, miracleBlend1Voice, miracleBlend2Voice, stickyGum1Voice, stickyGum2Voice, acidicField1Voice, acidicField2Voice, medicalShot1Voice, medicalShot2Voice, immuneShot1Voice, immuneShot2Voice, boostShot1Voice, boostShot2Voice, heatShot1Voice, heatShot2Voice, lifeShot1Voice, lifeShot2Voice, rapidTrance1Voice, rapidTrance2Voice, gorgonShot1Voice, gorgonShot2Voice, gilShot1Voice, gilShot2Voice, backpack1Voice, backpack2Voice, fourShot1Voice, fourShot2Voice, circleShot2Voice, truceTrading1Voice, truceTrading2Voice, tradeSuccessVoice, tradeFailVoice, shootingArray1Voice, shootingArray2Voice, millionaire1Voice, millionaire2Voice, contract1Voice, contract2Voice, supportVoice, obsidianFang1Voice, obsidianFang2Voice, stunningGround1Voice, stunningGround2Voice, seaAegis1Voice, seaAegis2Voice, assassinate1Voice, assassinate2Voice, divineChannel1Voice, divineChannel2Voice, astralShift1Voice, astralShift2Voice, bloodCarnage1Voice, bloodCarnage2Voice;
	private GameObject nAttackHitPrefab, tenShotHitPrefab, tenShot_fire, tenShot_ring, diamondShot_fire, diamondShot_ring, extravagance_ring;
	private AudioClip circleShot1Voice, tenShot_voice1, tenShot_voice2, diamondShot_voice1, diamondShot_voice2;
	private float weaponTimer, trinketTimer, bootTimer, petTimer;
	private int petLevel, magicCount;
	private string currentPet;
	private Array potions = new Array();
	
	/// <summary>
	/// Caches components and sets the starting state; it runs before Start, so Start can already
	/// rely on mChar.
	/// </summary>
	public virtual void Awake ()
	{
		// RequireComponent on the class makes Unity add a CharacterControl next to this one, so
		// this lookup finds it; almost every other method dereferences mChar.
		mChar = GetComponent(typeof(CharacterControl)) as CharacterControl;
		
		//Set start action state.
		mChar.actionState = "standby";
		
		//Cache this transform.
		mTransform = transform;
		
		//Get GUI script.
		gameGui = ((Camera.main as Camera).GetComponent(typeof(GameGui)) as GameGui);
		
		// With int arguments Random.Range returns 0 to 11, so the deathTime >= 12 check in Update
		// fails until deathTime is raised to 12 or more.
		deathTime = Random.Range(0,12);
		
		// The flag keeps a second Awake on the same object from replacing a list that already
		// exists.
		if( !mInited ){
			mList = new Array();
			
			mInited = true;
			mIndex = 0;
		}
	}
	
	//Use this for initialization.
	public virtual void Start ()
	{
		// Game types above 4 start a "contract" timeout of 3*60 = 180, passed through agiAdjust
		// first; an owner with skill 444 also clears Game.useCoin.
		if( Game.mGameType > 4 ){
			mChar.addTimeOut("contract",mChar.agiAdjust(3*60));
			if( mChar.isMine && mChar.hasSkill(444) )
				Game.useCoin = false;
		}
	}
	
	//Update is called once per frame.
	public virtual void Update ()
	{
		// A null or destroyed mChar or the "hide" status skips the whole frame, including the
		// death and KO checks.
		if( mChar && !mChar.hasStatus("hide") ){
			//Update Weapon
			if( Game.mGameType> 4 ){
			// The four equipment and pet updates run only on the owning client and only in game
			// types above 4.
			if( mChar.isMine ) WeaponUpdate();
			if( mChar.isMine ) TrinketUpdate();
			if( mChar.isMine ) BootUpdate();
			if( mChar.isMine ) PetUpdate();
			}

			//If this character is being controlled by the player.
			if( mChar.isControlled ){
				// Movement input is taken only while standing or running, so any other action
				// state blocks PlayerControl until that state returns to "standby" or "run".
				if( mChar.actionState == "standby" || mChar.actionState == "run" ){
					PlayerControl();
				}
			}
			
			//Death.
			if( mChar.hp <= 0 ){
				// The actionState check stops a character that is already dead from starting the
				// death sequence again every frame.
				if( mChar.actionState != "dead" ){
					// Only the owner resolves death; a remote copy whose hp reaches 0 is put back
					// to 1 and waits for the owner's result.
					if( mChar.isMine  ){
						// The saves are tried in order, and only the first match applies:
						// blackServant, then autoLife, then the pet roll. Removing blackServant
						// leaves hp at or below 0, so the next frame checks again and can reach
						// the later saves.
						if( mChar.getStatus("blackServant") != null ){
							mChar.RPC_RemoveStatus("blackServant");
						} else if( mChar.getStatus("autoLife") != null && mChar.getStatus("death") == null ){
							statusClass tStatus = mChar.getStatus("autoLife") as statusClass;
							mChar.hp = 1;
							
							mChar.RPC_RemoveStatus("autoLife");
							mChar.RPC_createEffect("autoLife");
							
							// The heal amount scales with the status level, so a level 2 autoLife
							// heals 2*100 = 200, credited to the status's sID.
							mChar.RPC_AddHeal(254,tStatus.sLv*100,0,0,0,0,tStatus.sID);
						} else if( deathTime >= 12 && Stringf.getString(mChar.pet,0,5) == "p_sab" && Random.Range(0,100) <= mChar.lckAdjust(3 + Stringf.getLastDigit(mChar.pet)) && mChar.getStatus("death") == null ){
							mChar.hp = 1;
							
							mChar.RPC_AddHeal(1,100,0,0,0,0,mChar.ActorNr);
							// The reset makes the next save fail until deathTime is back at 12 or
							// more.
							deathTime = 0;
							
							Chat.SubmitChat("none","Small Anubi doesn't want you to die!",eChatType.system,eChatMode.system);
						} else {
							// The position and facing at the moment of death are passed in one
							// Array; the network DeadEvent is sent only when the Photon client is
							// up, so offline play still dies locally.
							StartCoroutine(RPC_dead(new Array(mTransform.position,mTransform.forward)));
							
							if( PhotonClient.IsInitialized() )
								mChar.DeadEvent();
						}
					} else mChar.hp = 1;
				}
			} else if( mChar.hp > 0 && mChar.ko <= 0 && mChar.actionState != "ko" && mChar.actionState != "dead" ){
				if( mChar.isMine  ){
					// KO starts when ko runs out while hp is still positive; remote copies set ko
					// to 1 so they don't start the KO sequence on their own.
					StartCoroutine(RPC_ko(new Array(mTransform.position,mTransform.forward)));
					
					if( PhotonClient.IsInitialized() )
						mChar.KoEvent();
				} else mChar.ko = 1;
			}
		}
	}
	
	/// <summary>
	/// Computes the move direction and the smoothed speed for this frame, then writes both back to
	/// mChar; the transform itself is moved only in the remote snap cases below.
	/// </summary>
	public virtual void PlayerControl ()
	{
		// With Talnerex.__spear931 set, a player ignores gravity, and Space and LeftControl add
		// vertical movement further down.
		if( Talnerex.__spear931 && mChar.isPlayer ) mChar.recieveGravity = false;
		
		float nMoveSpeed = mChar.moveSpeed;
		float nTargetSpeed = mChar.runSpeed;
		Vector3 forward = new Vector3();
		Vector3 nDirection = Vector3.zero;
		float fLength = 0;
		
		// Game types 2 and 3 hold the target speed between 4 and 8, so a runSpeed of 10 becomes 8.
		if( Game.mGameType == 2 || Game.mGameType == 3 )
			nTargetSpeed = Mathf.Clamp(nTargetSpeed,4,8);
		
		//Process Control for this player.
		if( mChar.isMine ){
			// Input is read only when the value-4 bit of CFlags is set or the __spear931 case
			// applies; otherwise the owner can only drift into the falling branch.
			if( ((int)mChar.CFlags & 4)!=0 || Talnerex.__spear931 && mChar.isPlayer ){
				//Calculate forward vector.
				forward = Camera.main.transform.TransformDirection(Vector3.forward);
				// Zeroing y and renormalizing keeps movement on the ground plane even when the
				// camera looks down.
				forward.y = 0;
				forward = forward.normalized;
				
				//Calculate direction vector of controller.
				nDirection = Input.GetAxisRaw("Vertical")*forward + Input.GetAxisRaw("Horizontal")*(new Vector3(forward.z,0,-forward.x));
				nDirection = nDirection.normalized;
				// The "drunk" status reverses the direction after normalizing, so every input
				// moves the opposite way.
				if( mChar.hasStatus("drunk") )
					nDirection *= -1;
				bool nRun = false;
				if( Game.mGameState == eGameState.Normal ){
					if( Talnerex.__spear931 && mChar.isPlayer )
						nDirection.y += (Input.GetKey(KeyCode.Space) ? 1 : 0) - (Input.GetKey(KeyCode.LeftControl) ? 1 : 0);
					// Any non-zero direction counts as running, a vertical-only input included;
					// open chat or a held LeftAlt keeps the character standing.
					nRun = nDirection != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt);
				}
				if( nRun ){
					mChar.actionState = "run";
					
					// The speed eases toward the target, capped at 12, by 4*deltaTime of the gap
					// each frame; at 60 fps, going from 0 toward 8 gives about 0.53 on the first
					// frame.
					nMoveSpeed = Mathf.Lerp(nMoveSpeed,Mathf.Clamp(nTargetSpeed,0,12),4*Time.deltaTime);
					mTransform.rotation = Quaternion.LookRotation(nDirection);
					animation.Play("run");
					animation.wrapMode = WrapMode.Loop;
				} else {
					mChar.actionState = "standby";
							
					nMoveSpeed = Mathf.Lerp(nMoveSpeed,0,4*Time.deltaTime);
					// Without this cutoff the lerp would only approach 0; with a target of 8, any
					// speed below 0.8 snaps to 0.
					if( nMoveSpeed < 0.1f*nTargetSpeed )
						nMoveSpeed = 0;
	
					animation.CrossFade("root",0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			} else if(  (mChar.actionState == "standby" || mChar.actionState == "run") && mChar.verticalSpeed < -9.18f  ){
				// A downward speed past -9.18 counts as falling only while standing or running,
				// and speed bleeds off without any new direction.
				nMoveSpeed = Mathf.Lerp(nMoveSpeed,0,4*Time.deltaTime);

				PlayAnimation("falling",0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		} else {
			// Remote copies steer toward the last network position, flattened to the ground plane;
			// fLength is the squared distance, not the distance.
			nDirection = Math.vFlat(mChar.nPosition - mTransform.position);
			fLength = nDirection.sqrMagnitude;
			
			if( mChar.nSpeed != 0 ){
				// The squared distance is compared with the run speed itself, so with a target of
				// 8 the copy snaps once it is more than about 2.83 units behind.
				if( fLength > nTargetSpeed ){
					// The snap places the copy just behind the network position along its current
					// facing, 0.1*moveSpeed units back, so it keeps running into place.
					mTransform.position = mChar.nPosition - 0.1f*nMoveSpeed*mChar.transform.forward;
				} else if( fLength > 0.01f ){
					// Beyond 1 unit the copy catches up at 1.2 times the target speed; closer in,
					// it matches the network speed nSpeed.
					if( fLength > 1 )
						nMoveSpeed = Mathf.Lerp(nMoveSpeed,1.2f*nTargetSpeed,10f*Time.deltaTime);
					else nMoveSpeed = Mathf.Lerp(nMoveSpeed,mChar.nSpeed,10f*Time.deltaTime);
				
					// If the offset already lies roughly ahead, the turn is smoothed; otherwise
					// the copy faces the offset at once.
					if( Vector3.Dot(mTransform.forward,nDirection) > 0.5f )
						mTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(mTransform.forward,nDirection,10f*Time.deltaTime));
					else mTransform.rotation = Quaternion.LookRotation(nDirection);
					
					animation.Play("run");
					animation.wrapMode = WrapMode.Loop;
				} else if( Time.time > mChar.nSpeed + 0.3f ){
					// Near the target, the copy slows and snaps to 0 below 0.01, then faces the
					// network facing mChar.nDirection rather than the local offset.
					nMoveSpeed = Mathf.Lerp(nMoveSpeed,0,4*Time.deltaTime);
					if( nMoveSpeed < 0.01f )
						nMoveSpeed = 0;
				
					mTransform.rotation = Quaternion.LookRotation(mChar.nDirection);
					animation.CrossFade("root",0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			} else if( nMoveSpeed != 0 ){
				// With no network speed but leftover local speed, the copy snaps to the network
				// position only when nothing on this client controls it.
				if( fLength > nTargetSpeed ){
					if( !mChar.isControlled ) mTransform.position = mChar.nPosition;
				} else if( fLength > 0.01f ){
					mTransform.rotation = Quaternion.LookRotation(Vector3.Slerp(mTransform.forward,nDirection,10f*Time.deltaTime));
					if( fLength > 0.1f )
						nMoveSpeed = Mathf.Lerp(nMoveSpeed,nTargetSpeed,10f*Time.deltaTime);
					else nMoveSpeed = Mathf.Lerp(nMoveSpeed,1,10f*Time.deltaTime);
				
					animation.CrossFade("run",0.5f);
					animation.wrapMode = WrapMode.Loop;
				} else {
					mTransform.rotation = Quaternion.LookRotation(mChar.nDirection);
					nMoveSpeed = 0;
						
					animation.CrossFade("root",0.2f);
					animation.wrapMode = WrapMode.Loop;
				}
			} else {
				animation.CrossFade("root",0.2f);
				animation.wrapMode = WrapMode.Loop;
			}
		}
		
		// vMovement carries the local direction, or the remote offset, not a unit vector in every
		// case: the remote offset keeps its length.
		mChar.vMovement = nDirection;
		mChar.moveSpeed = nMoveSpeed;
	}
	
	//Play animation.
	public virtual void PlayAnimation (string nAnimationName, float nCrossFadeTime)
	{
		// A clip that exists plays at once when the crossfade time is zero or negative; otherwise
		// it blends over that time.
		if( animation[nAnimationName] ){
			if( nCrossFadeTime <= 0 )
				animation.Play(nAnimationName);
			else animation.CrossFade(nAnimationName,nCrossFadeTime);
		} else if( AddAnimation(nAnimationName) ){
			// If the clip is missing, AddAnimation is tried first, and a true result lets the same
			// play or crossfade rule run.
			if( nCrossFadeTime <= 0 )
				animation.Play(nAnimationName);
			else animation.CrossFade(nAnimationName,nCrossFadeTime);
		} else {
			// Missing clips are only logged, and the current animation keeps playing.
			Debug.LogError("Cannot find"+nAnimationName);
		}
	}
}
