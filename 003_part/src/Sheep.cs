using UnityEngine;
using System.Collections;

[System.Serializable][RequireComponent( typeof(CharacterController) )][RequireComponent( typeof(CharacterControl) )]
public partial class Sheep : MonoBehaviour
{
	/// <summary>
	/// Shared character state that every method here reads and writes.
	/// </summary>
	public CharacterControl mChar;
	private Transform mTransform;
	private GameGui mGameGui;
	public GameObject castRing;
	public GameObject castEffect1;
	public GameObject castEffect2;
	private AudioClip mSound0, mSound1, mSound2, mSound3, mSound4, mSound5, mSound6, mSound7, mSound8, mSound9;
	private AudioClip mSound10, mSound11, mSound12, mSound13, mSound14, mSound15, mSound16, mSound17, mSound18, mSound19;
	private AudioClip mSound20, mSound21, mSound22, mSound23, mSound24, mSound25, mSound26, mSound27, mSound28, mSound29;
	private AudioClip mSound30, mSound31, mSound32, mSound33, mSound34, mSound35, mSound36, mSound37, mSound38, mSound39;
	private AudioClip mSound40, mSound41, mSound42, mSound43, mSound44, mSound45, mSound46, mSound47, mSound48, mSound49;
	private AudioClip mSound50, mSound51, mSound52, mSound53, mSound54, mSound55, mSound56, mSound57, mSound58, mSound59;
	private AudioClip mSound60, mSound61, mSound62, mSound63, mSound64, mSound65, mSound66, mSound67, mSound68, mSound69;
	private AudioClip mSound70, mSound71, mSound72, mSound73, mSound74, mSound75, mSound76, mSound77, mSound78, mSound79;
	private AudioClip mSound80, mSound81, mSound82, mSound83, mSound84, mSound85, mSound86, mSound87, mSound88, mSound89;
	private AudioClip mSound90, mSound91, mSound92, mSound93, mSound94, mSound95, mSound96, mSound97, mSound98, mSound99;
	private AudioClip mSound100, mSound101, mSound102;
	private GameObject mEffect0, mEffect1, mEffect2, mEffect3, mEffect4, mEffect5, mEffect6, mEffect7, mEffect8, mEffect9;
	private GameObject mEffect10, mEffect11, mEffect12, mEffect13, mEffect14, mEffect15, mEffect16, mEffect17, mEffect18, mEffect19;
	private GameObject mEffect20, mEffect21, mEffect22, mEffect23, mEffect24, mEffect25, mEffect26, mEffect27, mEffect28, mEffect29;
	private GameObject mEffect30, mEffect31, mEffect32, mEffect33, mEffect34, mEffect35, mEffect36, mEffect37, mEffect38, mEffect39;
	private GameObject mEffect40, mEffect41, mEffect42, mEffect43, mEffect44, mEffect45, mEffect46, mEffect47, mEffect48, mEffect49;
	private GameObject mEffect50, mEffect51, mEffect52, mEffect53, mEffect54, mEffect55, mEffect56, mEffect57, mEffect58, mEffect59;
	private GameObject mEffect60, mEffect61, mEffect62, mEffect63, mEffect64, mEffect65, mEffect66, mEffect67, mEffectExtra;
	private float mTimer0, mTimer1, mTimer2, mTimer3, mTimer4, mTimer5;
	private string mPendingAction;
	private int mCounter;
	private float mReviveTimer;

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
		this.mTransform = this.transform;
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
						StartCoroutine_Auto( this.RPC_dead( new UnityScript.Lang.Array( new object[] {this.mTransform.position, this.mTransform.forward} ) ) );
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
					StartCoroutine_Auto( this.RPC_ko( new UnityScript.Lang.Array( new object[] {this.mTransform.position, this.mTransform.forward} ) ) );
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
			if ( ( this.mChar.CFlags & 4 ) != 0 || (Talnerex.__spear931 && this.mChar.isPlayer))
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
						this.mTransform.rotation = Quaternion.LookRotation( vMovement );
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
			vMovement = Math.vFlat( this.mChar.nPosition - this.mTransform.position );
			sqrMag = vMovement.sqrMagnitude;
			if ( this.mChar.nSpeed != 0f )
			{
				// A squared distance is compared with runSpeed. With runSpeed 6, the copy snaps
				// once it is more than about 2.45 units away.
				if ( sqrMag > runSpeed )
					this.mTransform.position = this.mChar.nPosition - 0.1f * moveSpeed * this.mChar.transform.forward;
				else if ( sqrMag > 0.01f ) {
					// Beyond 1 unit the copy catches up at 1.2 times runSpeed; closer in it
					// matches the sender's speed.
					if ( sqrMag > 1f )
						moveSpeed = Mathf.Lerp( moveSpeed, 1.2f * runSpeed, 10 * Time.deltaTime );
					else
						moveSpeed = Mathf.Lerp( moveSpeed, this.mChar.nSpeed, 10 * Time.deltaTime );
					// vMovement is not normalised here, so the 0.5 threshold also depends on
					// distance. At exactly 1 unit it means within 60 degrees.
					if ( Vector3.Dot( this.mTransform.forward, vMovement ) > 0.5f )
						this.mTransform.rotation = Quaternion.LookRotation( Vector3.Slerp( this.mTransform.forward, vMovement, 10 * Time.deltaTime ) );
					else
						this.mTransform.rotation = Quaternion.LookRotation( vMovement );
					this.animation.Play( "run" );
					this.animation.wrapMode = WrapMode.Loop;
				}else if ( Time.time > this.mChar.nSpeed + 0.3f ) {
					moveSpeed = Mathf.Lerp( moveSpeed, 0, 4 * Time.deltaTime );
					if ( ( moveSpeed ) < 0.01f )
						moveSpeed = 0f;
					this.mTransform.rotation = Quaternion.LookRotation( this.mChar.nDirection );
					this.animation.CrossFade( "root", 0.2f );
					this.animation.wrapMode = WrapMode.Loop;
				}
			}else if ( moveSpeed != 0f ) {
				if ( sqrMag > runSpeed ) 
				{
// A controlled character is never pulled onto the networked position.
if ( ! this.mChar.isControlled ) {
	this.mTransform.position = this.mChar.nPosition;
}
				}else if ( sqrMag > 0.01f ) {
					this.mTransform.rotation = Quaternion.LookRotation( Vector3.Slerp( this.mTransform.forward, vMovement, 10 * Time.deltaTime ) );
					if ( sqrMag > 0.1f ) 
						moveSpeed = Mathf.Lerp( moveSpeed, runSpeed, 10 * Time.deltaTime );
					else
						moveSpeed = Mathf.Lerp( moveSpeed, 1f, 10 * Time.deltaTime );
					this.animation.CrossFade( "run", 0.5f );
					this.animation.wrapMode = WrapMode.Loop;
				}else{
					this.mTransform.rotation = UnityEngine.Quaternion.LookRotation( this.mChar.nDirection );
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
