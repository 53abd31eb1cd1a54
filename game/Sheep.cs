using UnityEngine;
using System.Collections;

[System.Serializable][RequireComponent( typeof(CharacterController) )][RequireComponent( typeof(CharacterControl) )]
public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// Shared character state that every method here reads and writes.
	/// </summary>
	public CharacterControl mChar;
	private Transform transform_0;
	private GameGui mGameGui;
	// The game window under the names Sheep.Tier5Routines (skillBar) and Sheep.LightRoutines (playerControl) give it.
	private GameGui skillBar { get { return mGameGui; } }
	private GameGui playerControl { get { return mGameGui; } }
	public GameObject castRing;
	public GameObject castEffect1;
	public GameObject castEffect2;
	private AudioClip nAttack1Voice, nAttack2Voice, nAttack3Voice, nAttackSound, charge1Voice, charge2Voice, cAttackSound, cAttack1Voice, audioClip_8, cast1Voice;
	private AudioClip cast2Voice, heal1Voice, heal2Voice, bless1Voice, bless2Voice, quickHeal1Voice, quickHeal2Voice, allHeal1Voice, allHeal2Voice, pacify1Voice;
	private AudioClip pacify2Voice, sleep1Voice, sleep2Voice, audioClip_23, audioClip_24, audioClip_25, audioClip_26, audioClip_27, audioClip_28, audioClip_29;
	private AudioClip audioClip_30, audioClip_31, audioClip_32, revert1Voice, revert2Voice, holylightStartSound, holylightEndSound, holylight1Voice, holylight2Voice, lightBind1Voice;
	private AudioClip lightBind2Voice, illuminate1Voice, illuminate2Voice, feather1Voice, feather2Voice, allFeather1Voice, allFeather2Voice, divinitySword1Voice, divinitySword2Voice, divinitySpear1Voice;
	private AudioClip divinitySpear2Voice, sealOfAttack1Voice, sealOfAttack2Voice, sealOfDefense1Voice, sealOfDefense2Voice, sealOfEarth1Voice, sealOfEarth2Voice, sealOfHeaven1Voice, sealOfHeaven2Voice, repel1Voice;
	private AudioClip repel2Voice, reverse1Voice, reverse2Voice, soulOfArms1Voice, soulOfArms2Voice, purifyingTear1Voice, purifyingTear2Voice, lullaby1Voice, lullaby2Voice, divinityAxe1Voice;
	private AudioClip divinityAxe2Voice, edenSanctuary1Voice, edenSanctuary2Voice, bookBash1Voice, bookBash2Voice, bookBash3Voice, worldEncarta1Voice, worldEncarta2Voice, worldEncartaHitSound, supportVoice;
	private AudioClip obsidianFang1Voice, obsidianFang2Voice, stunningGround1Voice, stunningGround2Voice, seaAegis1Voice, seaAegis2Voice, assassinate1Voice, assassinate2Voice, divineChannel1Voice, divineChannel2Voice;
	private AudioClip astralShift1Voice, astralShift2Voice, bloodCarnage1Voice, bloodCarnage2Voice, audioClip_94, audioClip_95, audioClip_96, activate2Voice, audioClip_98, audioClip_99;
	private AudioClip dead1Voice, dead2Voice, reviveVoice;
	private GameObject nAttackEffect, nAttackHitEffect, cAttackChargeEffect, cAttackRingEffect, cAttackEffect, cAttackHitEffect, freeCastEffect, healEffect, radiantHealEffect, quickHealEffect;
	private GameObject koHealEffect, pacifyEffect, sleepEffect, gameObject_13, gameObject_14, gameObject_15, overHealRingEffect, gameObject_17, revertEffect, holylightEffect;
	private GameObject holylightRingEffect, illuminateEffect, divinitySwordEffect, divinitySpearRingEffect, divinitySpearEffect, activeSeal, firstSeal, secondSeal, thirdSeal, blueSealEffect;
	private GameObject redSealEffect, sealOfAttackEffect, sealOfDefenseEffect, sealOfEarthEffect, sealOfHeavenEffect, soulOfArmsTargetEffect, soulOfArmsEffect, soulOfArmsRingEffect, soulOfArmsTrailEffect, homingLightEffect;
	private GameObject whiteBurstHitEffect, purifyingTearRingEffect, returnCastEffect, lullabyRingEffect, divinityAxeEffect, divinityAxeHitEffect, edenSanctuaryRingEffect, edenSanctuaryEffect, bookBashRing1Effect, bookBashRing2Effect;
	private GameObject bookBashRing3Effect, bookBashHitEffect, worldEncartaRingEffect, worldEncartaHitEffect, obsidianFangHitEffect, stunningGroundRingEffect, psalmOfEnergyRingEffect, seaAegisRingEffect, assassinateHitEffect, gameObject_59;
	private GameObject zephyrLoreRingEffect, mineWalkerRingEffect, replenishmentRingEffect, elementalBoundRingEffect, divineChannelRingEffect, astralShiftRingEffect, bloodCarnageRingEffect, deadEffect, mEffectExtra;
	private float mTimer0, mTimer1, mTimer2, mTimer3, mTimer4, mTimer5;
	private string mPendingAction;
	private int mCounter;
	private float mReviveTimer;
	private float overHealRingTime, bookBashVoiceTime, worldEncartaHitSoundTime, weaponTimer, trinketTimer, bootTimer, petTimer;
	private int int_0;
	private string currentPet;

	public Sheep()
	{
	    // "none" marks no pending action.
	    mPendingAction = "none";
	}
	
	// Use this for initialization
	public virtual void Awake(  )
	{
		this.mChar = (CharacterControl)this.GetComponent( typeof( CharacterControl ) );
		// Starting in standby lets PlayerControl run from the first frame.
		this.mChar.actionState = "standby";
		this.transform_0 = this.transform;
		// Needs a camera tagged MainCamera with a GameGui when Awake runs.
		this.mGameGui = (GameGui)UnityEngine.Camera.main.GetComponent( typeof( GameGui ) );
// Random.Range with int arguments returns 0 to 11, so this always starts below the 12 that the pet
// save needs.
mReviveTimer = UnityEngine.Random.Range( 0, 12 );
	}
	
	// Use this for initialization
	public virtual void  Start(  ) {
		// The two timeouts start at 60 and 150 before agiAdjust, and only for game types above 4.
		if ( Game.mGameType > 4 )
		{
			this.mChar.addTimeOut( "bookBash", this.mChar.agiAdjust( 60f ) );
			this.mChar.addTimeOut( "worldEncarta", this.mChar.agiAdjust( 150f ) );
		}
	}

	
	// Update is called once per frame
	public virtual void  Update(  )
	{if ( this.mChar && ! this.mChar.hasStatus( "hide" ) )
		{
			// Equipment updates run only for the owner and only in game types above 4.
			if ( Game.mGameType > 4 ) {
				if ( this.mChar.isMine )
				{
					this.WeaponUpdate(  );
				}
				if ( this.mChar.isMine ) {
					this.TrinketUpdate(  );
				}
				if ( this.mChar.isMine ) {
					this.BootUpdate(  );
				}
				if ( this.mChar.isMine ) {
					this.PetUpdate(  );
				}
			}
			if ( this.mChar.isControlled ) {
				// Movement runs only in standby or run, so other action states keep their own
				// animation.
				if ( this.mChar.actionState == "standby" || this.mChar.actionState == "run" )
				{
					this.PlayerControl(  );
				}
			}
			// Death is tested before knockout, and knockout needs hp above zero, so one frame
			// never starts both.
			if ( this.mChar.hp <= 0 && this.mChar.actionState != "dead" ) {
				// Only the owning client decides death. Other clients set hp back to 1, so they
				// never start death from a remote copy.
				if ( this.mChar.isMine ) {
					// item support
					if ( this.mChar.getStatus( "blackServant" ) != null )
					{
						this.mChar.RPC_RemoveStatus( "blackServant" );
					}else{
					// Auto Life is refused while a "death" status is present. The heal is sLv *
					// 100, so level 3 gives 300.
					if ( this.mChar.getStatus( "autoLife" ) != null && this.mChar.getStatus( "death" ) == null )
					{ //Auto Life
						statusClass autoLifeStatus = this.mChar.getStatus( "autoLife" );
						this.mChar.hp = 1;
						this.mChar.RPC_RemoveStatus( "autoLife" );
						this.mChar.RPC_createEffect( "autoLife" );
						this.mChar.RPC_AddHeal( eSkillValueType.autoLife, autoLifeStatus.sLv * 100, 0, 0, 0, 0, autoLifeStatus.sID );
					}else if (!( this.mReviveTimer < 12f )&& Stringf.getString(this.mChar.pet,0,5) == "p_sab" && UnityEngine.Random.Range( 0, 100 ) <= this.mChar.lckAdjust( 3 + Stringf.getLastDigit(this.mChar.pet) )  && this.mChar.getStatus( "death" ) == null )
					{ //Auto Life
						this.mChar.hp = 1;
						this.mChar.RPC_AddHeal( eSkillValueType.HP, 100, 0, 0, 0, 0, this.mChar.ActorNr );
						// Resetting to 0 puts the pet save back below its threshold of 12.
						this.mReviveTimer = 0f;
						Chat.SubmitChat( "none", "Small Anubi doesn\'t want you to die!", eChatType.system, eChatMode.system );
					}else{
						// death here
						StartCoroutine_Auto( this.RPC_dead( new UnityScript.Lang.Array( new object[] {this.transform_0.position, this.transform_0.forward} ) ) );
						// The local death coroutine runs even offline; the network event is sent
						// only once Photon is initialized.
						if ( PhotonClient.IsInitialized(  ) )
							this.mChar.DeadEvent(  );
					}
					}
				}else{
					// stops death spread
					this.mChar.hp = 1;
				}
			}else if ( this.mChar.hp > 0 && this.mChar.ko <= 0 && this.mChar.actionState != "ko" && this.mChar.actionState != "dead" ) {
				// do ko here
				if ( this.mChar.isMine ) {
					StartCoroutine_Auto( this.RPC_ko( new UnityScript.Lang.Array( new object[] {this.transform_0.position, this.transform_0.forward} ) ) );
					if ( PhotonClient.IsInitialized(  ) )
						this.mChar.KoEvent(  );
				}else{
					// stops ko spread
					this.mChar.ko = 1;
				}
			}
		}
	}

	/// <summary>
	/// Moves the owning player from camera-relative input and steers remote copies toward their
	/// networked position and speed.
	/// </summary>
	public virtual void PlayerControl(  )
	{
		// In the __spear931 case the player loses gravity and takes vertical input at the rise and
		// sink keys.
		if(Talnerex.__spear931 && this.mChar.isPlayer) this.mChar.recieveGravity = false;
		float moveSpeed = this.mChar.moveSpeed;
		float runSpeed = this.mChar.runSpeed;
// Game types 2 and 3 hold runSpeed between 4 and 8.
if ( Game.mGameType == 2 || Game.mGameType == 3 ) //Capture skills
	runSpeed = UnityEngine.Mathf.Clamp( runSpeed, 4f, 8f );
		Vector3 cameraForward = new Vector3();
		Vector3 vMovement = Vector3.zero;
		float sqrMag = 0f;
		if ( this.mChar.isMine )
		{
			// Input is read only when flag bit 4 is set in CFlags or the __spear931 case applies.
			if ( ( (int)this.mChar.CFlags & 4 ) != 0 || (Talnerex.__spear931 && this.mChar.isPlayer))
			{
				cameraForward = UnityEngine.Camera.main.transform.TransformDirection( Vector3.forward );
				// Dropping y keeps camera pitch from tilting or shortening movement.
				cameraForward.y = 0f;
				cameraForward = cameraForward.normalized;
				// (z, 0, -x) is the camera's flat right vector, so camera forward (0,0,1) gives
				// right (1,0,0).
				vMovement = Input.GetAxisRaw( "Vertical" ) * cameraForward + Input.GetAxisRaw( "Horizontal" ) * new Vector3( cameraForward.z, 0f, -cameraForward.x );
				// Normalising keeps diagonals at speed 1 instead of about 1.41.
				vMovement = vMovement.normalized;
				if ( this.mChar.hasStatus( "drunk" ) )
					vMovement *= -1;//if confused, invert controls
				if ( Game.mGameState == eGameState.Normal ) {
	// y is added after normalising, so forward plus rise gives (0,1,1) with length about 1.41.
	if ( Talnerex.__spear931 && this.mChar.isPlayer) vMovement.y += ( Input.GetKey(KeyCode.Space) ? 1 : 0 ) - ( Input.GetKey(KeyCode.LeftControl) ? 1 : 0 ); // space rises, control sinks
					// Open chat or a held LeftAlt stops movement even with keys down.
					if ( vMovement != Vector3.zero && ! Chat.ChatActive && ! Input.GetKey( KeyCode.LeftAlt ) )
					{
						this.mChar.actionState = "run";
						// Speed eases toward runSpeed, capped at 12. At 60 frames per second each
						// frame closes about 6.7 percent of the gap.
						moveSpeed = Mathf.Lerp( moveSpeed, Mathf.Clamp( runSpeed, 0, 12f ), 4 * Time.deltaTime );
						this.transform_0.rotation = Quaternion.LookRotation( vMovement );
						this.animation.Play( "run" );
						this.animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						this.mChar.actionState = "standby";
						moveSpeed = Mathf.Lerp( moveSpeed, 0, 4 * Time.deltaTime );
						// Below 10 percent of runSpeed the speed snaps to 0. With runSpeed 6 that
						// is anything under 0.6.
						if ( ( moveSpeed ) < 0.1f * runSpeed )
							moveSpeed = 0f;
						this.animation.CrossFade( "root", 0.2f );
						this.animation.wrapMode = WrapMode.Loop;
					}
				}else{
					this.mChar.actionState = "standby";
					moveSpeed = Mathf.Lerp( moveSpeed, 0, 4 * Time.deltaTime );
					if ( ( moveSpeed ) < 0.1f * runSpeed )
						moveSpeed = 0f;
					this.animation.CrossFade( "root", 0.2f );
					this.animation.wrapMode = WrapMode.Loop;
				}
			}else if ( ( this.mChar.actionState == "standby" || this.mChar.actionState == "run" ) && this.mChar.verticalSpeed < -9.18f ) {
				moveSpeed = Mathf.Lerp( moveSpeed, 0, 4 * Time.deltaTime );
				this.PlayAnimation( "falling", 0.2f );
				this.animation.wrapMode = WrapMode.Loop;
			}
		}else{
			// Remote copies steer toward the last networked position, flattened to ignore height.
			vMovement = Math.vFlat( this.mChar.nPosition - this.transform_0.position );
			sqrMag = vMovement.sqrMagnitude;
			if ( this.mChar.nSpeed != 0f )
			{
				// A squared distance is compared with runSpeed. With runSpeed 6, the copy snaps
				// once it is more than about 2.45 units away.
				if ( sqrMag > runSpeed )
					this.transform_0.position = this.mChar.nPosition - 0.1f * moveSpeed * this.mChar.transform.forward;
				else if ( sqrMag > 0.01f ) {
					// Beyond 1 unit the copy catches up at 1.2 times runSpeed; closer in it
					// matches the sender's speed.
					if ( sqrMag > 1f )
						moveSpeed = Mathf.Lerp( moveSpeed, 1.2f * runSpeed, 10 * Time.deltaTime );
					else
						moveSpeed = Mathf.Lerp( moveSpeed, this.mChar.nSpeed, 10 * Time.deltaTime );
					// vMovement is not normalised here, so the 0.5 threshold also depends on
					// distance. At exactly 1 unit it means within 60 degrees.
					if ( Vector3.Dot( this.transform_0.forward, vMovement ) > 0.5f )
						this.transform_0.rotation = Quaternion.LookRotation( Vector3.Slerp( this.transform_0.forward, vMovement, 10 * Time.deltaTime ) );
					else
						this.transform_0.rotation = Quaternion.LookRotation( vMovement );
					this.animation.Play( "run" );
					this.animation.wrapMode = WrapMode.Loop;
				}else if ( Time.time > this.mChar.nSpeed + 0.3f ) {
					moveSpeed = Mathf.Lerp( moveSpeed, 0, 4 * Time.deltaTime );
					if ( ( moveSpeed ) < 0.01f )
						moveSpeed = 0f;
					this.transform_0.rotation = Quaternion.LookRotation( this.mChar.nDirection );
					this.animation.CrossFade( "root", 0.2f );
					this.animation.wrapMode = WrapMode.Loop;
				}
			}else if ( moveSpeed != 0f ) {
				if ( sqrMag > runSpeed ) 
				{
// A controlled character is never pulled onto the networked position.
if ( ! this.mChar.isControlled ) {
	this.transform_0.position = this.mChar.nPosition;
}
				}else if ( sqrMag > 0.01f ) {
					this.transform_0.rotation = Quaternion.LookRotation( Vector3.Slerp( this.transform_0.forward, vMovement, 10 * Time.deltaTime ) );
					if ( sqrMag > 0.1f ) 
						moveSpeed = Mathf.Lerp( moveSpeed, runSpeed, 10 * Time.deltaTime );
					else
						moveSpeed = Mathf.Lerp( moveSpeed, 1f, 10 * Time.deltaTime );
					this.animation.CrossFade( "run", 0.5f );
					this.animation.wrapMode = WrapMode.Loop;
				}else{
					this.transform_0.rotation = UnityEngine.Quaternion.LookRotation( this.mChar.nDirection );
					moveSpeed = 0f;
					this.animation.CrossFade( "root", 0.2f );
					this.animation.wrapMode = WrapMode.Loop;
				}
			}else{
				this.animation.CrossFade( "root", 0.2f );
				this.animation.wrapMode = WrapMode.Loop;
			}
		}
		// moveSpeed is written back, so every Lerp above continues from last frame's value.
		this.mChar.vMovement = vMovement;
		this.mChar.moveSpeed = moveSpeed;
	}
	
	/// <summary>
	/// Plays the animation, loading it first when it is missing.
	/// </summary>
	public virtual void  PlayAnimation( string nAnimationName, float nCrossFadeTime )
	{
		// A missing state tests false here. A crossfade time of zero or less plays at once.
		if ( this.animation[nAnimationName] )
		{
			if ( nCrossFadeTime <= 0f )
				this.animation.Play( nAnimationName );
			else
				this.animation.CrossFade( nAnimationName, nCrossFadeTime );
		}
		else if ( this.AddAnimation( nAnimationName ) )
		{
			if ( nCrossFadeTime <= 0f )
				this.animation.Play( nAnimationName );
			else
				this.animation.CrossFade( nAnimationName, nCrossFadeTime );
		}
		else
			Debug.LogError( "Cannot find " + nAnimationName );
	}
	/// <summary>
	/// Adds the animation.
	/// </summary>
	public virtual bool AddAnimation( string nAnimationName )
	{
		// Returns false when the clip already exists, so false does not always mean the clip is
		// missing.
		if ( this.animation[nAnimationName] )
			return false;
		GameObject animationHolder = null;
				// Only the names listed here can load. Any other name leaves the holder null, and
				// PlayAnimation then logs an error.
				if(nAnimationName=="root")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/root" , typeof( GameObject ) );
				else if(nAnimationName=="run")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/run" , typeof( GameObject ) );
				else if(nAnimationName=="ko")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/ko" , typeof( GameObject ) );
				else if(nAnimationName=="getUp")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/getUp" , typeof( GameObject ) );
				else if(nAnimationName=="falling")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/falling" , typeof( GameObject ) );
				else if(nAnimationName=="nAttack1")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/nAttack1" , typeof( GameObject ) );
				else if(nAnimationName=="nAttack2")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/nAttack2" , typeof( GameObject ) );
				else if(nAnimationName=="nAttack3")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/nAttack3" , typeof( GameObject ) );
				else if(nAnimationName=="cAttack1")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cAttack1" , typeof( GameObject ) );
				else if(nAnimationName=="cAttack2")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cAttack2" , typeof( GameObject ) );
				else if(nAnimationName=="cAttack0")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cAttack0" , typeof( GameObject ) );
				else if(nAnimationName=="cast1")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cast1" , typeof( GameObject ) );
				else if(nAnimationName=="cast2")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cast2" , typeof( GameObject ) );
				else if(nAnimationName=="cast3")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cast3" , typeof( GameObject ) );
				else if(nAnimationName=="holyLight1")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/holyLight1" , typeof( GameObject ) );
				else if(nAnimationName=="holyLight2")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/holyLight2" , typeof( GameObject ) );
				else if(nAnimationName=="holyLight3")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/holyLight3" , typeof( GameObject ) );
				else if(nAnimationName=="holyLight4")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/holyLight4" , typeof( GameObject ) );
				else if(nAnimationName=="soulOfArms")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/soulOfArms" , typeof( GameObject ) );
				else if(nAnimationName=="purifyingTear")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/purifyingTear" , typeof( GameObject ) );
				else if(nAnimationName=="lullaby")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/lullaby" , typeof( GameObject ) );
				else if(nAnimationName=="bookBash1")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/bookBash1" , typeof( GameObject ) );
				else if(nAnimationName=="bookBash2")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/bookBash2" , typeof( GameObject ) );
				else if(nAnimationName=="bookBash3")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/bookBash3" , typeof( GameObject ) );
				else if(nAnimationName=="wave")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/wave" , typeof( GameObject ) );
				else if(nAnimationName=="bow")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/bow" , typeof( GameObject ) );
				else if(nAnimationName=="sit")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/sit" , typeof( GameObject ) );
				else if(nAnimationName=="sleep")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/sleep" , typeof( GameObject ) );
				else if(nAnimationName=="laugh")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/laugh" , typeof( GameObject ) );
				else if(nAnimationName=="cry")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cry" , typeof( GameObject ) );
				else if(nAnimationName=="cheer")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/cheer" , typeof( GameObject ) );
				else if(nAnimationName=="beg")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/beg" , typeof( GameObject ) );
				else if(nAnimationName=="talk")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/talk" , typeof( GameObject ) );
				else if(nAnimationName=="pose")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose" , typeof( GameObject ) );
				else if(nAnimationName=="pose5")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose5" , typeof( GameObject ) );
				else if(nAnimationName=="pose15")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose15" , typeof( GameObject ) );
				else if(nAnimationName=="pose25")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose25" , typeof( GameObject ) );
				else if(nAnimationName=="pose35")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose35" , typeof( GameObject ) );
				else if(nAnimationName=="pose45")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose45" , typeof( GameObject ) );
				else if(nAnimationName=="pose46")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose46" , typeof( GameObject ) );
				else if(nAnimationName=="pose58")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose58" , typeof( GameObject ) );
				else if(nAnimationName=="pose65")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose65" , typeof( GameObject ) );
				else if(nAnimationName=="pose66")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/pose66" , typeof( GameObject ) );
				else if(nAnimationName=="battle")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/battle" , typeof( GameObject ) );
				else if(nAnimationName=="dance")
					animationHolder = (GameObject)Resources.Load( "GameAssets/Characters/Heroes/Sheep/Animations/dance" , typeof( GameObject ) );
		if ( animationHolder )
		{
			Animation terrainAnimations = (Animation)animationHolder.GetComponent( typeof( Animation ) );
			if ( terrainAnimations )
			{
				// Only the state whose name matches is copied; other clips in the holder are
				// ignored.
				System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator( ( object )terrainAnimations );
				while ( enumerator.MoveNext(  ) )
				{
					object item = enumerator.Current;
					// Items are coerced so each one can be read as an AnimationState.
					if ( ! ( item is UnityEngine.AnimationState ) )
						item = Boo.Lang.Runtime.RuntimeServices.Coerce( item, typeof( UnityEngine.AnimationState ) );
					UnityEngine.AnimationState traverser = (UnityEngine.AnimationState)item;
					if ( traverser.name == nAnimationName )
					{
						this.animation.AddClip( traverser.clip, nAnimationName );
						UnityScript.Lang.UnityRuntimeServices.Update( enumerator, traverser );
						return true;
					}
				}
			}
		}
		return false;
	}
}
