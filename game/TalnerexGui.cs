/*
 * Draws a mission HUD with Unity's immediate-mode GUI and turns keyboard and mouse input into
 * camera, attack and settings actions. OnEnable starts a coroutine that loads skins, fonts, sounds
 * and textures; Update and OnGUI do nothing until that coroutine sets m_bInitialized. Update calls
 * CaptureInput every frame while chat is inactive, and OnGUI scales to a 1024-unit-high virtual
 * canvas and draws the bars and the option menu. m_nFadeStatus drives the slide-in and slide-out
 * of the bars and the self-disable at the end of close(). Settings live in PlayerPrefs and are
 * flipped both by Ctrl hotkeys in CaptureInput and by checkboxes in the option pages, so both read
 * the same keys and defaults.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public partial class TalnerexGui : MonoBehaviour
{
	
	/// <summary>
	/// Set only after the init coroutine has yielded one frame; Update, OnGUI, close and disable
	/// all check it first.
	/// </summary>
	private bool m_bInitialized = false;
	
	/// <summary>
	/// Fade state: 1 sliding in (OnGUI moves it to 2 after one second), 2 shown, 3 sliding out (the
	/// component disables itself after one second), 4 shown with player-target recovery allowed, 5
	/// set by disable(). The Escape and M menus open only in states 2 and 4, and the map bar is not
	/// drawn in states 0 and 5.
	/// </summary>
	private int m_nFadeStatus = 0;
	/// <summary>
	/// Time.time at which the current fade state began; slide offsets are computed from the time
	/// elapsed since it.
	/// </summary>
	private float m_fFadeTime = 0.0f;
	
	private GUISkin gameGuiSkin;
	/// <summary>
	/// Width of the virtual canvas in units where the screen height is 1024; recomputed in every
	/// OnGUI call.
	/// </summary>
	private float screenWidth = 0.0f;
	private float screenHeight = 0.0f;
	private float myScale;
	private float myScaleY;
	/// <summary>
	/// Mouse position in virtual canvas units with y flipped to the GUI's top-left origin; with
	/// Screen.height 768, a mouse at (384, 0) maps to (512, 1024).
	/// </summary>
	private Vector2 myMousePoint;
	
	private GameObject player;
	private PlayerCameraControl playerCameraControl;
	private CharacterControl playerControl;
	private CharacterDataClass playerData;
	
	
	/// <summary>
	/// none = idle, fire = attack button down for under 0.3 s, charged = held for at least 0.3 s.
	/// </summary>
	private enum eMouseState { none, fire, charged };
	private eMouseState m_eMouseState;
	/// <summary>
	/// Time of the latest attack press; the fire state becomes charged once 0.3 s have passed since
	/// it.
	/// </summary>
	private float m_fLastAttackPressed = 0.0f;    // press/hold
	private float m_fLastAttack = 0.0f;
	/// <summary>
	/// Time of the last right-drag camera turn; the rotate buttons are scaled down for a while
	/// after it (see flTurningValue in CaptureInput).
	/// </summary>
	private float m_fLastCameraTurn = 0.0f;
	
	/// <summary>
	/// Right-drag camera rotation is allowed only while this is 0; Start and OnEnable reset it to
	/// 0.
	/// </summary>
	private int m_nCaptureFlag = 0;
	/// <summary>
	/// Cursor position saved when right-drag locks the cursor, so it can be put back when the
	/// cursor is unlocked.
	/// </summary>
	private Vector2 m_vLastMousePosition;
	/// <summary>
	/// Shown as "fps" on the video settings page; OnEnable resets it along with the frame counter.
	/// </summary>
	private int m_nFrameRate = 0;
	private int m_nFrameCount = 0;
	private float m_fDamageTime = 0.0f;
	
	private AudioClip sfxBeep;
	private AudioClip sfxCancel;
	private AudioClip sfxClick;
	private AudioClip sfxSelect;
	private AudioClip sfxTick;
	private AudioClip sfxToggle;
	private AudioClip sfxShuffle;
	
	
	// styles
	private GUIStyle m_txtStyleGui;
	private GUIStyle m_txtStyleLorebook;
	private GUIStyle m_txtStyleWhite;
	private GUIStyle m_txtStyleBlack;
	private GUIStyle m_txtStyleBerlinWhite;
	
	// camera
	private float m_fCameraRot = 0.0f;
	/// <summary>
	/// Camera speed from 1 to 10, loaded from the "camRot" pref (default 5) and changed on the
	/// interface page; it scales mouse X during right-drag rotation.
	/// </summary>
	private int m_nCameraRot = 3;
	/// <summary>
	/// World point captured when the attack button is pressed; the single shot, charge start and
	/// charge release all aim at this same point.
	/// </summary>
	private Vector3 m_vTargetPosition = Vector3.zero;
	
	
	// map bar
	private Texture mapBar;
	private Texture allyDot;
	private Texture enemyDot;
	private Texture npcDot;
	private Texture sunIcon;
	private Texture moonIcon;
	/// <summary>
	/// Mini-map radius is zoomScale*100 world units (50 at 0.5), and offsets are drawn at
	/// 0.5/zoomScale pixels per unit, so one pixel per unit at 0.5.
	/// </summary>
	private float zoomScale = 0.5f;
	
	// score bar
	private Texture manaLabel;
	private Texture scoreLabel;
	private Texture timeLabel;
	private Texture advanceModeLabel;
	
	// team bar
	private Texture teamBarBackground;
	private Texture teamBarHealth;
	private Texture teamBarStamina;
	private Texture teamBarFrame;
	private Texture teamBarIcon;
	
	
	/// <summary>
	/// Public so it can be set from outside this class; RenderTalnerexBar skips the bar when it is
	/// null.
	/// </summary>
	public Texture TalnerexBar_bar;
	public Texture TalnerexBar_damage;
	
	
	// talnerex
	private int m_nMarchDamage;
	/// <summary>
	/// Remaining single shots, kept in 0..39 by the clamp in CaptureInput and drawn as a big number
	/// by RenderTalnerexBar.
	/// </summary>
	private int m_nTridenceCount = 39;
	/// <summary>
	/// Earliest time the next single shot may fire; each shot pushes it 0.5 s into the future.
	/// </summary>
	private float m_fLastAttackUp;
	
	/// <summary>
	/// Text and start time of the short status message drawn by RenderGameMessege for 2 s.
	/// </summary>
	private string nGameMessage;
	private float gameMessageTime = 0.0f;
	
	
	private GUIStyle nGameMessageStyle;
	
	
	
	// notice bar
	private string noticeText;
	/// <summary>
	/// Start time of the notice bar; it stays visible for 2 s after each newNoticeBar call.
	/// </summary>
	private float m_fNoticeTime = 0.0f;
	
	private GUIStyle noticeStyle;
	
	
	private Texture noticeBar;
	
	
	
	// chat bar
	private string chatText;
	
	private Texture chatTypeField;		
	private GUIStyle chatStyle;
	private GUIStyle chatInputStyle;
	private GUIStyle chatBgStyle;
	
	/// <summary>
	/// Chat colours copied from Chat once, in InitChatBar; later changes to Chat's colours are not
	/// seen here.
	/// </summary>
	private Color chatTextColor;
	private Color chatSelfColor;
	private Color chatAllyColor;
	private Color chatEnemyColor;
	private Color chatGuildColor;
	private Color chatNpcColor;
	private Color chatSystemColor;
	
	
	
	// option menu
	private bool m_bMenuOpen = false;
	/// <summary>
	/// Option page: 1 game, 2 video, 3 sound, 4 interface, 5 world map, 6 about; 0 and any other
	/// value show the main page.
	/// </summary>
	private int m_nMenuId = 0;
	
	private Texture optionWindow;	
	private Texture blankWindow;
	
	private GUIStyle titleStyle;
	private GUIStyle labelStyle;
	private GUIStyle valueStyle;
	private GUIStyle centerStyle;
	
	
	private Texture checkMark;
	private Texture numFieldTexture;
	
	private GUIStyle checkBoxStyle;
	private GUIStyle closeButtonStyle;
	private GUIStyle mainButtonStyle;
	private GUIStyle backButtonStyle;
	private GUIStyle upButtonStyle;
	private GUIStyle downButtonStyle;
	
	
	// world map
	private bool m_bWorldMapReady = false;
	
	private Texture worldMap;
	private Texture mapWindow;
	private Texture mapPointer;
	
	private GUIStyle mapExitStyle;
	private Vector2 mapCoordinate;
	private string mapName;
	
	
	
	/// <summary>
	/// Caches the camera controller that Update, OnGUI and CaptureInput use without null checks,
	/// and restarts the slide-in timer and capture flag.
	/// </summary>
	public virtual void Start () {
		playerCameraControl = GetComponent<PlayerCameraControl>();
		
		
		this.m_nFadeStatus = 1;
		this.m_fFadeTime = Time.time;
		
		this.m_nCaptureFlag = 0;
	
	}
	
	
	/// <summary>
	/// Clears GUIUtility.hotControl so that no control grabbed earlier blocks the attack check,
	/// which requires hotControl to be 0.
	/// </summary>
	public virtual void OnEnable() {
		GUIUtility.hotControl = 0;
		
		// Loading runs only until m_bInitialized becomes true; later enables skip it and reuse the
		// loaded assets.
		if( !m_bInitialized ) {
			StartCoroutine( this.InitIAmmoknightGui() ); 
		}
		
		// playerData.Type is read two lines below, so CharacterData.current must be set before
		// this component is enabled.
		playerData = CharacterData.current;
		
		/* Start attributes */
		this.m_nFadeStatus = 1;
		this.m_fFadeTime = Time.time;
		this.m_bMenuOpen = false;
		
		this.m_nCaptureFlag = 0;
		this.m_nFrameRate = 0;
		this.m_nFrameCount = 0;
		
		this.m_fDamageTime = Time.time;
		this.ResetTeamBar();
		this.ResetTalnerexBar(playerData.Type);
	}
	
	/// <summary>
	/// Starts the slide-out; OnGUI disables the component once one second has passed in state 3.
	/// Before initialisation the call has no effect.
	/// </summary>
	public virtual void close() {
		if (m_bInitialized) {
			this.m_fFadeTime = Time.time;
			this.m_nFadeStatus = 3;
			this.m_bMenuOpen = false;
		}
	}
	
	/// <summary>
	/// Moves to state 5 and closes the menu. Nothing in OnGUI times out state 5, so the component
	/// stays enabled; the map bar stops drawing, while the score bar keeps its unshifted position.
	/// </summary>
	public virtual void disable() {
		if (m_bInitialized) {
			this.m_fFadeTime = Time.time;
			this.m_nFadeStatus = 5;
			this.m_bMenuOpen = false;
		}
	}
	
	
	public virtual void Update () {
		// camera is the Camera on this GameObject, so input is processed only while that camera is
		// enabled.
		if ( m_bInitialized && camera.enabled ) {	
			// When the camera has lost its target, state 4 with a live player re-attaches it; in
			// any other case the HUD switches itself off.
			if( !playerCameraControl.target ) {
				if( this.m_nFadeStatus == 4 && Game.mPlayer!=null ) {
					playerCameraControl.target = Game.mPlayer;
				}
				else {
					this.enabled = false;
					return;
				}
			}
			
			// Only the Windows standalone player shows the notice; calling it every frame keeps
			// restarting its 2 s timer, so the notice stays up while the client is not
			// initialised.
			if( !PhotonClient.IsInitialized() && Application.platform == RuntimePlatform.WindowsPlayer ) {
				newNoticeBar( "Game disconnected" );
			}
			
			// Game input is skipped while chat is active, so typing cannot trigger attacks, camera
			// turns or hotkeys.
			if( !Chat.ChatActive ) CaptureInput();
		}
	}
	
	
	public virtual void OnGUI () {
		
		if( m_bInitialized ) {
			// A lower depth draws on top of other OnGUI scripts with higher depth.
			GUI.depth = 1;	
			GUI.skin = gameGuiSkin;
			
			// update essential values
			if (!playerCameraControl.target) {
				if( this.m_nFadeStatus==4 && Game.mPlayer!=null ) {
					// recover
					playerCameraControl.target = Game.mPlayer;
				}
				else {
					// Restores a full-screen camera viewport before disabling itself because the
					// target is gone.
					camera.rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
					this.enabled = false;
					return;	
				}
			}
			else {
				// Player references are refreshed on every GUI event, so the render methods see
				// the current player and character data.
				player = Game.mPlayer;
				if(player)
					playerControl = player.GetComponent<CharacterControl>();

				playerData = CharacterData.current;
				
				// fade status
				if(this.m_nFadeStatus==1) {
					// The slides use 2*(elapsed time) in SmoothStep and so finish after 0.5 s; the
					// switch to state 2 one second after the fade start lands after the slide is
					// complete.
					float dTime1 = this.m_fFadeTime + 1;
					if(dTime1 < Time.time) this.m_nFadeStatus=2;
				}
				if(this.m_nFadeStatus==3) {
					float dTime2 = this.m_fFadeTime + 1;
					// Disabling one second after the slide-out starts leaves time for the 0.5 s
					// slide to finish.
					if(dTime2 < Time.time) this.enabled = false;
				}
			}
			
			//
			// Do Render GUI
			//
			
			// For optimized screen size
			GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(Screen.height/1024.0f, Screen.height/1024.0f, 1.0f));
			// Integer arithmetic: at 1920x1080, 1024*1920/1080 truncates to 1820 virtual units
			// wide.
			screenWidth = 1024 * Screen.width / Screen.height;
			screenHeight = 1.0f * Screen.height/1024;
			
			myMousePoint.x = Input.mousePosition.x * 1024.0f / Screen.height;
			// Input.mousePosition has a bottom-left origin, so y is flipped to match the GUI's
			// top-left origin.
			myMousePoint.y = 1024.0f - Input.mousePosition.y * 1024.0f / Screen.height;
			
			// Draw order sets stacking: later calls draw over earlier ones, so the option menu is
			// drawn over everything else.
			RenderChatBar();
			RenderMapBar();
			RenderScoreBar();
			RenderTalnerexBar();
			RenderNoticeBar();
			
			RenderGameMessege();
			
			RenderOptionMenu();
			
			
			// Keeps keyboard focus on the text field that RenderChatBar names "MissionChatField"
			// while chat is open; RenderChatBar's send check needs that focus.
			if(Chat.ChatActive)
				GUI.FocusControl( "MissionChatField" );
			
		}
		
	}
	
	
	
	public virtual void InitCaptureInput() {
		m_fCameraRot = 0.0f;
		// Default camera speed is 5 when no "camRot" pref has been saved.
		m_nCameraRot = PlayerPrefs.GetInt("camRot", 5);
	}
	
	
	/// <summary>
	/// Per-frame input handler, called from Update while chat is inactive. Menu keys are checked
	/// first; all other input runs only while the menu is closed. The attack state machine spans
	/// frames through m_eMouseState.
	/// </summary>
	public virtual void CaptureInput() 
	{
		
		// Escape opens the main page only while the HUD is fully shown (state 2 or 4), and closes
		// the menu from any page.
		if( Input.GetKeyDown("escape") ) {
			if( !m_bMenuOpen ) {
				
				if( this.m_nFadeStatus==2 || this.m_nFadeStatus==4 ) {
					
					// play menu sound
					if( sfxBeep ) this.audio.PlayOneShot(sfxBeep);
					
					m_bMenuOpen = true;
					m_nMenuId = 0;
				}
				
			}
			else {
				m_bMenuOpen = false;
				
				// play menu sound
				if( sfxCancel ) this.audio.PlayOneShot(sfxCancel);
			}
		}
		
				
		// M opens the world map page; while the menu is open, M closes it only when the world map
		// is showing and is ignored on other pages.
		if( Input.GetKeyDown(KeyCode.M) ) {
			if( !m_bMenuOpen ) {
				
				if( this.m_nFadeStatus==2 || this.m_nFadeStatus==4 ) {
					
					if( sfxShuffle ) this.audio.PlayOneShot(sfxShuffle);
					
					m_bMenuOpen = true;
					m_nMenuId = 5;
				}				
			}
			else if( m_nMenuId==5 ) {
				m_bMenuOpen = false;
				
				// play menu sound
				if( sfxShuffle ) this.audio.PlayOneShot(sfxShuffle);
			}
		}
		
		
		
		// Everything below is game input and is ignored while any menu page is open.
		if(!m_bMenuOpen) {
			
			// A press is ignored while a GUI control holds the mouse (hotControl not 0) or chat is
			// active.
			if( Input.GetButtonDown("normalAttack") && GUIUtility.hotControl==0 && !Chat.ChatActive ) {
				
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				if( Physics.Raycast(ray, out hit, 120, -7) ) {
					// A hit aims at the surface point raised by the normal's y component, which is
					// one unit on flat ground.
					m_vTargetPosition = hit.point + new Vector3(0, hit.normal.y, 0);
				}
				else {
					// With no hit within 120 units, the target is 30 units from the player along
					// the normalized vector that Math.getScreenVector returns for the mouse
					// position.
					m_vTargetPosition = player.transform.position + 30 * Math.getScreenVector( Input.mousePosition).normalized;
				}
				
				m_eMouseState = eMouseState.fire;
				m_fLastAttackPressed = Time.time;	
			}
			
			
			// Example: a press at t=10.0 released at 10.2 fires one shot; held until 10.3, the
			// state becomes charged and a charge begins; a later release sends doReleaseCharge.
			switch( m_eMouseState ) {
				case eMouseState.fire :
					// Released before 0.3 s. A release that was not mouse 0 only resets the state
					// and fires nothing.
					if( !Input.GetButton("normalAttack") ) {
						m_eMouseState = eMouseState.none;
						
						if( Input.GetKeyUp("mouse 0") ) {
							
							// fire single talnerex
							if( Game.mGameState==eGameState.Normal && m_nTridenceCount>0 && Time.time > m_fLastAttackUp ) {
								m_fLastAttackUp = Time.time + 0.5f;
								m_nTridenceCount = Mathf.Clamp(m_nTridenceCount-1, 0, 39);
								
								// Broadcasts the new count to every component on this GameObject,
								// including this one's UpdateTridenceCount, before the attack is
								// sent to the player.
								this.SendMessage("UpdateTridenceCount", m_nTridenceCount );
								player.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[] { m_vTargetPosition, null }) );
								
							}
							
						}
					}
					else {
						// Leaving the fire state at 0.3 s means doBeginCharge is sent at most once
						// per press.
						if( Time.time >= m_fLastAttackPressed+0.3f ) {
							m_eMouseState = eMouseState.charged;
														
							if( Input.GetKey("mouse 0") ) {
								if( Game.mGameState==eGameState.Normal )
									player.SendMessage("doBeginCharge", new UnityScript.Lang.Array(new object[] { m_vTargetPosition, null }) );
							}
						}
					}
					break;
					
				case eMouseState.charged :
					// A charged release sends doReleaseCharge and does not use up any single
					// shots.
					if( !Input.GetButton("normalAttack") ) {
						m_eMouseState = eMouseState.none;
						
						if( Input.GetKeyUp("mouse 0") ) {
							
							// fire charged talnerexs
							if( Game.mGameState==eGameState.Normal )
								player.SendMessage("doReleaseCharge", new UnityScript.Lang.Array(new object[] { m_vTargetPosition, null }) );

						}
					}
					break;
			}
			
			
			// Ctrl with keypad plus raises music volume and changes this AudioSource's volume;
			// without Ctrl it raises the master AudioListener volume. Both go in steps of 0.1, so
			// volume 7 becomes 8 and 0.8.
			if( Input.GetKeyDown(KeyCode.KeypadPlus) ) {
				if( Input.GetKey(KeyCode.LeftControl) ) {
					
					Game.music = Mathf.Clamp(Game.music+1, 0, 10);
					PlayerPrefs.SetInt("music", Game.music);
					this.audio.volume = Mathf.Clamp01(0.1f*Game.music);
					newGameMessage( "Game Music : "+Game.music );
					
				}
				else {
					
					Game.volume = Mathf.Clamp(Game.volume+1, 0, 10);
					PlayerPrefs.SetInt("volume", Game.volume);
					AudioListener.volume = Mathf.Clamp01(0.1f*Game.volume);
					newGameMessage( "Game Volume : "+Game.volume );
					
				}
			}
			if( Input.GetKeyDown(KeyCode.KeypadMinus) ) {
				if( Input.GetKey(KeyCode.LeftControl) ) {
					
					Game.music = Mathf.Clamp(Game.music-1, 0, 10);
					PlayerPrefs.SetInt("music", Game.music);
					this.audio.volume = Mathf.Clamp01(0.1f*Game.music);
					newGameMessage( "Game Music : "+Game.music );
					
				}	
				else {
					
					
					Game.volume = Mathf.Clamp(Game.volume-1, 0, 10);
					PlayerPrefs.SetInt("volume", Game.volume);
					AudioListener.volume = Mathf.Clamp01(0.1f*Game.volume);
					newGameMessage( "Game Volume : "+Game.volume );
					
				}	
			}
			
			
			// Right-drag turn: with speed 5 and mouse X 2, rotation is 0.5*5*2 = 5, clamped to
			// ±15. The cursor is locked once per drag and its position saved first.
			if( Input.GetMouseButton(1) && m_nCaptureFlag==0 && GUIUtility.hotControl==0 ) {
				playerCameraControl.rotation = Mathf.Clamp(0.5f*m_nCameraRot*(Input.GetAxis( "Mouse X" )), -15, 15 );
				m_fCameraRot = 0;
				
				if(!Screen.lockCursor) {
					m_vLastMousePosition = Input.mousePosition;
					Screen.lockCursor = true;
				}
				
				// The turn time is refreshed only if the last attack was at least 0.2 s ago.
				if( m_fLastAttack <= Time.time-0.2f )
					m_fLastCameraTurn = Time.time;
			}
			else if( Input.GetKey(KeyCode.Z) ) {
				// turn left
				if( !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.RightAlt) ) {
					// Eases rotation toward 1 at a rate of 3*deltaTime per frame, which gives a
					// smooth ramp instead of a jump.
					m_fCameraRot = Mathf.Lerp(m_fCameraRot, 1.0f, Time.deltaTime*3.0f);
					playerCameraControl.rotation = m_fCameraRot;
				}
			}
			else if( Input.GetKey(KeyCode.C) ) {
				// turn right
				if( !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.RightAlt) ) {
					m_fCameraRot = Mathf.Lerp(m_fCameraRot, -1.0f, Time.deltaTime*3.0f);
					playerCameraControl.rotation = m_fCameraRot;
				}
			}
			else {
				// On leaving right-drag, the cursor is unlocked and moved back to where the drag
				// started; y is flipped from Input.mousePosition's bottom-left origin.
				if(Screen.lockCursor) {
					Screen.lockCursor = false;
					Mousef.SetMousePosition( (int)m_vLastMousePosition.x, (int)(Screen.height - m_vLastMousePosition.y) );
				}
				
				// Rotate-button strength is 0 for the first 5 s after a right-drag turn, then
				// grows 0.1 per whole second, reaching 1 at 15 s; the initial -10 lets it already
				// start at 0.5 when Time.time is 0.
				float flTurningValue = Mathf.Clamp(0.1f*Mathf.Floor(Time.time-m_fLastCameraTurn-5.0f), 0.0f, 1.0f);
				float flRate = 2.0f*Input.GetAxis("Analog X");
				
				if( Input.GetButton("rotateCamLeft") ) {
					flRate -= (1.2f*flTurningValue);
				}
				if( Input.GetButton("rotateCamRight") ) {
					flRate += (1.2f*flTurningValue);
				}
				
				// Camera distance and angle settings
				if( Input.GetKeyDown("home") ) {
					// Home resets the camera distance to 6; Page Up and Page Down change it by one
					// unit with no limit set here.
					playerCameraControl.distance = 6;
				}
				if( Input.GetKeyDown("page up") ) {
					playerCameraControl.distance += 1;
				}
				if( Input.GetKeyDown("page down") ) {
					playerCameraControl.distance -= 1;
				}
				if( Input.GetKeyDown("end") ) {					
					// lowAngle defaults to 0 here and on the game options page, so both agree on
					// its initial state.
					if( PlayerPrefs.GetInt("lowAngle", 0)!=0 ) {
						if(playerCameraControl) playerCameraControl.lowAngle = false;
						PlayerPrefs.SetInt("lowAngle", 0);
						newGameMessage("Low angle off");
					}
					else {
						if(playerCameraControl) playerCameraControl.lowAngle = true;
						PlayerPrefs.SetInt("lowAngle", 1);
						newGameMessage("Low angle on");
					}
				}
						
				// The rate is clamped to ±96*deltaTime per frame (±1.6 at 60 fps) before easing,
				// so a large analog input cannot spin the camera suddenly.
				m_fCameraRot = Mathf.Lerp(m_fCameraRot, Mathf.Clamp(flRate, -96*Time.deltaTime, 96*Time.deltaTime), Time.deltaTime*3.0f);
				playerCameraControl.rotation = m_fCameraRot;
			}
			
			// Zoom is written every frame and is 0 when the wheel is still, so the camera
			// controller receives a per-frame delta.
			playerCameraControl.zoom = Mathf.Clamp( Input.GetAxis("Mouse ScrollWheel"), -0.3f, 0.3f);
			
			
			
			// Each Ctrl hotkey flips the same PlayerPrefs key, with the same default, that the
			// matching option-page checkbox uses, and announces the new state.
			if( Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) ) {
				if( Input.GetKeyDown(KeyCode.R) ) {				
					
					if( PlayerPrefs.GetInt("autoAim", 1)!=0 ) {
						newGameMessage("Auto-aim attack off");
						PlayerPrefs.SetInt("autoAim", 0);
					}
					else {
						newGameMessage("Auto-aim attack on");
						PlayerPrefs.SetInt("autoAim", 1);
					}
				}
				if( Input.GetKeyDown(KeyCode.F) ) {				
					if( PlayerPrefs.GetInt("autoAimSkill", 1)!=0 ) {
						newGameMessage("Auto-aim skill off");
						PlayerPrefs.SetInt("autoAimSkill", 0);
					}
					else {
						newGameMessage("Auto-aim skill on");
						PlayerPrefs.SetInt("autoAimSkill", 1);
					}
				}
				
				if( Input.GetKeyDown(KeyCode.Z) ) {				
					if( PlayerPrefs.GetInt("display", 1)!=0 ) {
						newGameMessage("Display off");
						PlayerPrefs.SetInt("display", 0);
					}
					else {
						newGameMessage("Display on");
						PlayerPrefs.SetInt("display", 1);
					}
				}
				if( Input.GetKeyDown(KeyCode.V) ) {
					CameraEffect effectV = GetComponent<CameraEffect>();
					
					if( PlayerPrefs.GetInt("vividColor", 1)!=0 ) {
						newGameMessage("Vivid color off");
						PlayerPrefs.SetInt("vividColor", 0);
						if(effectV) effectV.useVividColor = false;
					}
					else {
						newGameMessage("Vivid color on");
						PlayerPrefs.SetInt("vividColor", 1);
						if(effectV) effectV.useVividColor = true;
					}
				}
				
				
				if( Input.GetKeyDown(KeyCode.N) ) {				
					if( PlayerPrefs.GetInt("name", 1)!=0 ) {
						newGameMessage("Name display off");
						PlayerPrefs.SetInt("name", 0);
					}
					else {
						newGameMessage("Name display on");
						PlayerPrefs.SetInt("name", 1);
					}
					
				}
				
				// Ctrl-P only sets "pname" to 1; it never turns it off.
				if( Input.GetKeyDown(KeyCode.P) ) {				
					newGameMessage("Player name on");
					PlayerPrefs.SetInt("pname", 1);
				}
				
					
				if( Input.GetKeyDown(KeyCode.H) ) {				
					if( PlayerPrefs.GetInt("cname", 1)!=0 ) {
						newGameMessage("Character name off");
						PlayerPrefs.SetInt("cname", 0);
					}
					else {
						newGameMessage("Character name on");
						PlayerPrefs.SetInt("cname", 1);
					}
				}
				
				if( Input.GetKeyDown(KeyCode.G) ) {				
					if( PlayerPrefs.GetInt("gname", 1)!=0 ) {
						newGameMessage("Guild name off");
						PlayerPrefs.SetInt("gname", 0);
					}
					else {
						newGameMessage("Guild name on");
						PlayerPrefs.SetInt("gname", 1);
					}
				}
				
				if( Input.GetKeyDown(KeyCode.B) ) {				
					if( PlayerPrefs.GetInt("chatBubble", 1)!=0 ) {
						newGameMessage("Chat bubble off");
						PlayerPrefs.SetInt("chatBubble", 0);
					}
					else {
						newGameMessage("Chat bubble on");
						PlayerPrefs.SetInt("chatBubble", 1);
					}
				}
				
				
				if( Input.GetKeyDown(KeyCode.L) ) {				
					if( PlayerPrefs.GetInt("menuSnap", 1)!=0 ) {
						newGameMessage("Menu slide off");
						PlayerPrefs.SetInt("menuSnap", 0);
					}
					else {
						newGameMessage("Menu slide on");
						PlayerPrefs.SetInt("menuSnap", 1);					
					}
				}
				if( Input.GetKeyDown(KeyCode.T) ) {
					
					if( PlayerPrefs.GetInt("tutorial", 1)!=0 ) {
						newGameMessage("Tutorial off");
						PlayerPrefs.SetInt("tutorial", 0);
					}
					else {
						newGameMessage("Tutorial on");
						PlayerPrefs.SetInt("tutorial", 1);
					}
					
					// Re-applies the tutorial setting to every TutorialIcon on objects tagged
					// "Icon"; the menu checkbox runs the same loop.
					GameObject[] icons = GameObject.FindGameObjectsWithTag("Icon");
					foreach (GameObject value in icons) {
						TutorialIcon icon = value.GetComponent<TutorialIcon>();
						
						if (icon) {
							icon.enabled = (PlayerPrefs.GetInt("tutorial", 1)==1 );
						}
					}
				}
				
			}
			
			
			// activate chat
			if( Input.GetKeyDown(KeyCode.Return) ) {
				// ChatTimeOut is set 0.2 s after a send, so the Return key that sends a message
				// does not immediately reopen chat here.
				if( Chat.ChatTimeOut < Time.time )
					Chat.ChatActive = true;
			}
			
			
		}
	}
	
	
	
	/// <summary>
	/// Loads every asset and style the HUD draws with, calls the Init methods in a fixed order,
	/// then yields one frame before setting m_bInitialized, so OnGUI first draws on a later frame.
	/// Started from OnEnable and run until it sets m_bInitialized.
	/// </summary>
	public virtual IEnumerator InitIAmmoknightGui() {
		
		// init properties
		m_nFadeStatus = 0;
		screenWidth = 0;
		screenHeight = 1.0f;
		
		m_eMouseState = eMouseState.none;
		m_fLastAttackPressed = 0.0f;
		m_fLastAttack = 0.0f;
		// -10 puts the rotate-button ramp halfway to full strength from the start instead of at
		// zero.
		m_fLastCameraTurn = -10.0f;	
		
		
		gameGuiSkin = Resources.Load("GameGui/Skins/GameGui", typeof(GUISkin)) as GUISkin;
		
		m_txtStyleGui = new GUIStyle();
		m_txtStyleGui.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		m_txtStyleGui.alignment = TextAnchor.MiddleLeft;
		m_txtStyleGui.normal.textColor = new Color( 0.15f, 0.1f, 0.0f, 1.0f );
		
		m_txtStyleLorebook = new GUIStyle();
		m_txtStyleLorebook.font = Resources.Load("GameGui/Fonts/GMO24", typeof(Font)) as Font;
		m_txtStyleLorebook.alignment = TextAnchor.UpperLeft;
		m_txtStyleLorebook.normal.textColor = new Color( 0.15f, 0.1f, 0.0f, 1.0f );
		m_txtStyleLorebook.wordWrap = true;
		
		m_txtStyleWhite = new GUIStyle();
		m_txtStyleWhite.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		m_txtStyleWhite.alignment = TextAnchor.MiddleCenter;
		m_txtStyleWhite.normal.textColor = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
		
		m_txtStyleBlack = new GUIStyle();
		m_txtStyleBlack.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		m_txtStyleBlack.alignment = TextAnchor.MiddleCenter;
		m_txtStyleBlack.normal.textColor = new Color( 0.0f, 0.0f, 0.0f, 1.0f );
		
		m_txtStyleBerlinWhite = new GUIStyle();
		m_txtStyleBerlinWhite.font = Resources.Load("GameGui/Fonts/Berlin18", typeof(Font)) as Font;
		m_txtStyleBerlinWhite.normal.textColor = new Color( 1.0f, 1.0f, 1.0f, 1.0f );
		
		
		// sounds
		sfxBeep = Resources.Load("Sound/GUI/beep", typeof(AudioClip)) as AudioClip;
		sfxCancel = Resources.Load("Sound/GUI/cancel", typeof(AudioClip)) as AudioClip;		
		sfxClick = Resources.Load("Sound/GUI/click", typeof(AudioClip)) as AudioClip;		
		sfxSelect = Resources.Load("Sound/GUI/select", typeof(AudioClip)) as AudioClip;		
		sfxTick = Resources.Load("Sound/GUI/tick", typeof(AudioClip)) as AudioClip;		
		sfxToggle = Resources.Load("Sound/GUI/toggle", typeof(AudioClip)) as AudioClip;	
		sfxShuffle = Resources.Load("Sound/GUI/shuffle", typeof(AudioClip)) as AudioClip;	
		
		
		// Reads the saved camera speed before the bars are set up.
		InitCaptureInput();
		
		InitMapBar();
		
		InitScoreBar();
		
		InitTeamBar();
		
		InitTalnerexBar();
		
		InitGameMessage();
		
		InitNoticeBar();
		
		InitOptionMenu();
		
		InitChatBar();
		
		yield return null;
		
		m_bInitialized = true;
		
		// In windowed mode the mouse is clipped through Mousef once initialisation is complete.
		if( !Screen.fullScreen )
			Mousef.ClipMousePosition();
	}
	
	
	
	
	public virtual void InitMapBar() {
		mapBar = Resources.Load("GameGui/GameWindow/mapBar/MapBar", typeof(Texture)) as Texture;
		allyDot = Resources.Load("GameGui/GameWindow/mapBar/AllyDot", typeof(Texture)) as Texture;
		enemyDot = Resources.Load("GameGui/GameWindow/mapBar/EnemyDot", typeof(Texture)) as Texture;
		npcDot = Resources.Load("GameGui/GameWindow/mapBar/NpcDot", typeof(Texture)) as Texture;
		sunIcon = Resources.Load("GameGui/GameWindow/mapBar/Sun", typeof(Texture)) as Texture;
		moonIcon = Resources.Load("GameGui/GameWindow/mapBar/Moon", typeof(Texture)) as Texture;
	}
	
	
	/// <summary>
	/// Draws only on Repaint events. The bar slides 300 px to the left in states 1 and 3:
	/// SmoothStep(300, 0, 2*elapsed) at 0.25 s gives t = 0.5 and an offset of 150 px. States 0 and
	/// 5 draw nothing.
	/// </summary>
	public virtual void RenderMapBar() {
		if (Event.current.type != EventType.Repaint) return;
		
		int fMapPosX;
		
		if( this.m_nFadeStatus==1 )
			fMapPosX = (int)Mathf.SmoothStep(300.0f, 0.0f, 2.0f*(Time.time-this.m_fFadeTime));		
		else if( this.m_nFadeStatus==2 ) 
			fMapPosX = 0;
		else if( this.m_nFadeStatus==3 ) 
			fMapPosX = (int)Mathf.SmoothStep(0.0f, 300.0f, 2.0f*(Time.time-this.m_fFadeTime));
		else if( this.m_nFadeStatus==4 ) 
			fMapPosX = 0;
		else
			return;
		
		GUI.BeginGroup (new Rect (0-fMapPosX, 0.0f, 265, 210));
			
				
			// Game code 31 and codes 501–508 and 601–608 show the moon icon; every other code
			// shows the sun.
			switch( Game.mGameCode ) {
				case 31 :
					GUI.DrawTexture(new Rect(2, 4, 54, 54), moonIcon);
					break;
					
				case 501: case 502: case 503: case 504: case 505: case 506: case 507: case 508:
				case 601: case 602: case 603: case 604: case 605: case 606: case 607: case 608:
					GUI.DrawTexture(new Rect(2, 4, 54, 54), moonIcon);
					break;
					
				default :
					GUI.DrawTexture(new Rect(2, 4, 54, 54), sunIcon);
					break;
				
			}
			
			GUI.DrawTexture(new Rect(0, 0, 261, 207), mapBar);
			
			// draw mini map icons
			List<GameObject> objsToLocate = new List<GameObject>();
			// Objects come from tag searches every repaint; players are added here only when the
			// game type is 4 or lower, and otherwise are drawn by displayPlayerIcon after this
			// loop.
			objsToLocate.AddRange(GameObject.FindGameObjectsWithTag("Icon"));
			objsToLocate.AddRange(GameObject.FindGameObjectsWithTag("Enemy"));
			objsToLocate.AddRange(GameObject.FindGameObjectsWithTag("NPC"));
			
			// player only for mission
			if(Game.mGameType<=4) {
				objsToLocate.AddRange(GameObject.FindGameObjectsWithTag("Player"));
			}
			
			foreach (GameObject enemy in objsToLocate) {
				// The truthiness check skips objects destroyed since the tag search.
				if(enemy) {					
					Vector3 dvect = Math.vFlat( this.transform.position-enemy.transform.position );
					float dmag = dvect.magnitude;
					
					// Only objects closer than zoomScale*100 horizontal units to this transform
					// are plotted; vFlat is applied before measuring.
					if(dmag < zoomScale*100) {						
						
						// Bearing is atan2 of the x and z differences in degrees, rotated by -270
						// and by this transform's yaw, then converted back with 0.017453292
						// radians per degree; the radius is 0.5*distance/zoomScale, so 40 units
						// away is 40 px at zoomScale 0.5.
						float imx = 0.5f*dmag*Mathf.Cos((Mathf.Atan2(this.transform.position.x - enemy.transform.position.x,this.transform.position.z - enemy.transform.position.z)*180/Mathf.PI-270-this.transform.eulerAngles.y)*0.017453292f)/zoomScale;
						float imy = 0.5f*dmag*Mathf.Sin((Mathf.Atan2(this.transform.position.x - enemy.transform.position.x,this.transform.position.z - enemy.transform.position.z)*180/Mathf.PI-270-this.transform.eulerAngles.y)*0.017453292f)/zoomScale;	
						
						if( enemy.tag=="Icon" ) {
							IconControl icon = enemy.GetComponent<IconControl>();
							if( icon && icon.MapIcon ) {
								GUI.DrawTexture(new Rect(122.0f+imx-(0.5f*icon.MapIcon.width), 107.0f+imy-(0.5f*icon.MapIcon.height), icon.MapIcon.width, icon.MapIcon.height), icon.MapIcon);
							}
						}
						else if( enemy.tag=="NPC" ) {
							GUI.DrawTexture(new Rect(125+imx, 110+imy, 6, 6), npcDot);
						}
						else {
							// A Player or Enemy object on the same layer as the local player is
							// drawn as an ally; every other one is drawn as an enemy.
							if(player && player.layer==enemy.layer)
								GUI.DrawTexture(new Rect(125+imx, 110+imy, 6, 6), allyDot);
							else
								GUI.DrawTexture(new Rect(125+imx, 110+imy, 6, 6), enemyDot);							
						}
						
					}
				}
			}
			
			
			if(Game.mGameType>4)
				displayPlayerIcon();
					
		
		GUI.EndGroup ();
	}
	
	/// <summary>
	/// Plots Player-tagged objects with the same bearing, radius and ally/enemy rule as
	/// RenderMapBar; called inside the map bar's group, so coordinates are relative to the bar.
	/// </summary>
	public virtual void displayPlayerIcon() {
		
		GameObject[] objsToLocate = GameObject.FindGameObjectsWithTag("Player");
		foreach (GameObject enemy in objsToLocate) {
			if(enemy) {					
				Vector3 dvect = Math.vFlat( this.transform.position-enemy.transform.position );
				float dmag = dvect.magnitude;
				
				if(dmag < zoomScale*100) {						
					
					float imx = 0.5f*dmag*Mathf.Cos((Mathf.Atan2(this.transform.position.x - enemy.transform.position.x,this.transform.position.z - enemy.transform.position.z)*180/Mathf.PI-270-this.transform.eulerAngles.y)*0.017453292f)/zoomScale;
					float imy = 0.5f*dmag*Mathf.Sin((Mathf.Atan2(this.transform.position.x - enemy.transform.position.x,this.transform.position.z - enemy.transform.position.z)*180/Mathf.PI-270-this.transform.eulerAngles.y)*0.017453292f)/zoomScale;	
					
					if(player && player.layer==enemy.layer)
						GUI.DrawTexture(new Rect(125+imx, 110+imy, 6, 6), allyDot);
					else
						GUI.DrawTexture(new Rect(125+imx, 110+imy, 6, 6), enemyDot);
				}
			}
		}
	}
	
	
	public virtual void InitScoreBar() {
		manaLabel = Resources.Load("GameGui/GameWindow/scoreBar/Mana", typeof(Texture)) as Texture;
		scoreLabel = Resources.Load("GameGui/GameWindow/scoreBar/Score", typeof(Texture)) as Texture;
		timeLabel = Resources.Load("GameGui/GameWindow/scoreBar/Time", typeof(Texture)) as Texture;
		advanceModeLabel = Resources.Load("GameGui/GameWindow/scoreBar/AdvanceMode", typeof(Texture)) as Texture;
	}
	
	
	/// <summary>
	/// Slides the bar up to 100 px off the top in states 1 and 3. It is not limited to Repaint
	/// events and draws at offset 0 in states 0 and 5.
	/// </summary>
	public virtual void RenderScoreBar() {
		
		int fOffsetY = 0;
		
		if( this.m_nFadeStatus==1 )
			fOffsetY = (int)Mathf.SmoothStep(100.0f, 0.0f, 2.0f*(Time.time-this.m_fFadeTime));		
		else if( this.m_nFadeStatus==2 ) 
			fOffsetY = 0;
		else if( this.m_nFadeStatus==3 ) 
			fOffsetY = (int)Mathf.SmoothStep(0.0f, 100.0f, 2.0f*(Time.time-this.m_fFadeTime));
		else if( this.m_nFadeStatus==4 ) 
			fOffsetY = 0;
		
		
		int iTimer = 0;
        int iMinute = 0;
		
        if(Game.mGameTime != 0) {
            // Elapsed time since Game.mGameTime, in whole seconds, as a non-negative value; a
            // mGameTime of 0 leaves the clock at 0:00.
            iTimer = Mathf.Abs(Mathf.FloorToInt(Time.time - Game.mGameTime));
            iMinute = Math.div(iTimer, 60);
        }
		
		// Example: 125 s gives iMinute 2 and iTimer 5; since 5 is below 10, a zero is drawn at x
		// 410 to show "2:05".
		iTimer %= 60;
		
		
		GUI.BeginGroup (new Rect (300.0f, 0-fOffsetY, 640, 100));  
			
			GUI.DrawTexture(new Rect(0, 10, 57, 19), manaLabel);
			Guix.renderGoldenNumber(115, 8, Game.mGameMana, false);
			
			GUI.DrawTexture(new Rect(150, 10, 56, 19), scoreLabel);
			Guix.renderGoldenNumber(270, 8, Game.mGameScore, false);
			
			GUI.DrawTexture(new Rect(300, 10, 128, 19), timeLabel);
			Guix.renderGoldenNumber(388, 8, iMinute, false);
			Guix.renderGoldenNumber(422, 8, iTimer, false);
			
			// pad zero if iTimer is less than 10
			if(iTimer<10)
				Guix.renderGoldenNumber(410, 8, 0, true );
			
			// The advance mode label shows only when advance mode is on and the game type is 5.
			if(Game.useAdvanceMode)
				if(Game.mGameType==5)
					GUI.DrawTexture(new Rect(455, 0, 180, 36), advanceModeLabel);
			
		GUI.EndGroup();
	}
	
	
	
	
	public virtual void InitTeamBar () {
		
	}
	
	public virtual void ResetTeamBar () {
			
	}
	
	
	
	
	public virtual void InitTalnerexBar() {
		
	}
	
	public virtual void ResetTalnerexBar(string cType) {
		
	}
	
		
	/// <summary>
	/// Drawn at the bottom of the 1024-unit canvas in every fade state, followed by the shot count.
	/// </summary>
	public virtual void RenderTalnerexBar() {
		
		if(TalnerexBar_bar)
			GUI.DrawTexture(new Rect(0, 1024-TalnerexBar_bar.height, TalnerexBar_bar.width, TalnerexBar_bar.height), TalnerexBar_bar);	
		
		// March damage of 21 or more shows the full damage overlay; this branch also needs
		// TalnerexBar_bar for its size.
		if(this.m_nMarchDamage>0 && TalnerexBar_damage ) {
			if(this.m_nMarchDamage>=21)
				GUI.DrawTexture(new Rect(0, 1024-TalnerexBar_bar.height, TalnerexBar_bar.width, TalnerexBar_bar.height), TalnerexBar_damage);	
			else {
				// Partial damage shows only the bottom strip of the overlay, clipped by the group:
				// damage 5 gives 60+14*5 = 130 px, and damage 20 gives 340 px.
				int imY = 60+14*this.m_nMarchDamage;
				
				GUI.BeginGroup (new Rect (0, 1024-imY, TalnerexBar_damage.width, imY));
					GUI.DrawTexture(new Rect(0, imY-TalnerexBar_damage.height, TalnerexBar_damage.width, TalnerexBar_damage.height), TalnerexBar_damage);	
				GUI.EndGroup();
			}
		}
		
		
		Guix.renderBigNumber(280, 950, m_nTridenceCount, true, 0.6f);
	}
	
	/// <summary>
	/// Message receiver for the march damage value that RenderTalnerexBar draws.
	/// </summary>
	public virtual void UpdateMarchDamage(int nMarchDamage) {
		m_nMarchDamage = nMarchDamage;
	}
		
	/// <summary>
	/// Message receiver; CaptureInput reaches it through SendMessage after each single shot.
	/// </summary>
	public virtual void UpdateTridenceCount(int nTridenceCount) {
		m_nTridenceCount = nTridenceCount;
	}

	
	
	public virtual void InitGameMessage() {
		nGameMessageStyle = new GUIStyle();
		nGameMessageStyle.font = Resources.Load("GameGui/Fonts/Berlin24", typeof(Font)) as Font;
		nGameMessageStyle.normal.textColor = new Color( 0.8f, 0.2f, 0.1f, 0.8f );
		nGameMessageStyle.alignment = TextAnchor.MiddleCenter;
	}
	
	
	/// <summary>
	/// Hidden while the menu is open; otherwise the latest message is drawn on Repaint for 2 s,
	/// centred in a 500-unit-wide box.
	/// </summary>
	public virtual void RenderGameMessege() {
		if( !m_bMenuOpen ) {
			if (Event.current.type != EventType.Repaint) return;
			if( gameMessageTime+2.0f > Time.time )
				GUI.Label (new Rect ( 0.5f* (screenWidth - 500), 260, 500, 40), nGameMessage, nGameMessageStyle);
		}
	}
	
	
	/// <summary>
	/// When the "smessage" pref (the "show message" checkbox) is 0, new messages are dropped and
	/// any current one keeps its own timer.
	/// </summary>
	public virtual void newGameMessage(string Message) {
		if( PlayerPrefs.GetInt("smessage", 1)!=0 ) {
			nGameMessage = Message;
			gameMessageTime = Time.time;
		}
	}
	
	
	
	
	public virtual void InitNoticeBar() {
		noticeStyle = new GUIStyle();
		noticeStyle.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		noticeStyle.normal.textColor = new Color( 0.23f, 0.2f, 0.14f, 1.0f );
		noticeStyle.alignment = TextAnchor.MiddleCenter;
		
		noticeBar = Resources.Load("GameGui/Common/noticeBar", typeof(Texture)) as Texture;
	}
	
	
	/// <summary>
	/// Drawn for 2 s after the latest newNoticeBar call and hidden while the menu is open.
	/// </summary>
	public virtual void RenderNoticeBar() {
		if( !m_bMenuOpen ) {
			if (Event.current.type != EventType.Repaint) return;
			if( m_fNoticeTime+2.0f > Time.time ) {
				
				GUI.DrawTexture(new Rect (0.5f* screenWidth - 220, 540, 475, 102), noticeBar);
				GUI.Label (new Rect ( 0.5f* screenWidth - 200, 570, 400, 40), noticeText, noticeStyle);
				
			}	
		}
	}
	
	
	/// <summary>
	/// Each call replaces the text and restarts the 2 s timer.
	/// </summary>
	public virtual void newNoticeBar(string Notice) {
		noticeText = Notice;
		m_fNoticeTime = Time.time;
	}
	
	
	
	
	public virtual void InitChatBar() {
		
		chatText = string.Empty;
		
		chatTypeField = Resources.Load("GameGui/Common/TypeField", typeof(Texture)) as Texture;
		
		chatStyle = new GUIStyle();
		chatStyle.font = Resources.Load("GameGui/Fonts/GMO28", typeof(Font)) as Font;
		
		chatInputStyle = new GUIStyle();
		chatInputStyle.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		
		chatBgStyle = new GUIStyle();
		chatBgStyle.font = Resources.Load("GameGui/Fonts/GMO32", typeof(Font)) as Font;
		chatBgStyle.normal.background = Resources.Load("GameGui/Common/chatFontBG", typeof(Texture)) as Texture2D;
		
		
		chatTextColor = Chat.TextColor;
		chatSelfColor = Chat.SelfColor;
		chatAllyColor = Chat.AllyColor;
		chatEnemyColor = Chat.EnemyColor;
		chatGuildColor = Chat.GuildColor;
		chatNpcColor = Chat.NPCColor;
		chatSystemColor = Chat.SystemColor;
		
	}
	
	
	
	
	/// <summary>
	/// Last six chat lines above the bottom left corner, coloured by kind; while chat is active a
	/// type field takes the line and Return sends it on the mission chat.
	/// </summary>
	public virtual void RenderChatBar() {
		
		if(Chat.Initialized) {
			// Only the last six entries are drawn, oldest on top: with 10 entries, i runs 6..9 and
			// y = 964-30*(10-i), from 844 down to 934.
			int first = Mathf.Max(0, Chat.ChatDisplay.length - 6);
			for(int i = first; i < Chat.ChatDisplay.length; i++) {
				ChatEntry entry = (ChatEntry)Chat.ChatDisplay[i];
				// Guild mode takes priority over the sender type when choosing the colour.
				if(entry.mode == eChatMode.guild)
					chatStyle.normal.textColor = chatGuildColor;
				else if(entry.type == eChatType.self)
					chatStyle.normal.textColor = chatSelfColor;
				else if(entry.type == eChatType.ally)
					chatStyle.normal.textColor = chatAllyColor;
				else if(entry.type == eChatType.enemy)
					chatStyle.normal.textColor = chatEnemyColor;
				else if(entry.type == eChatType.npc)
					chatStyle.normal.textColor = chatNpcColor;
				else if(entry.type == eChatType.system)
					chatStyle.normal.textColor = chatSystemColor;
				else
					chatStyle.normal.textColor = chatTextColor;
				// Entries whose name is "none" show their text without a speaker prefix.
				string line = (entry.name == "none") ? entry.text : (entry.name + ": " + entry.text);
				// The same line is drawn twice: first with the background style, then in the
				// chosen colour on top.
				GUI.Label(new Rect(20, 964 - 30 * (Chat.ChatDisplay.length - i), 600, 30), line, chatBgStyle);
				GUI.Label(new Rect(20, 964 - 30 * (Chat.ChatDisplay.length - i), 600, 30), line, chatStyle);
			}
		}
		
		if(!Chat.ChatActive)
			return;
		
		// Computed before the text field is drawn, while Event.current still holds this key event;
		// a send needs Return or keypad Enter with the chat field focused, and OnGUI only gives
		// that focus after this method has run once.
		bool send = Event.current.type == EventType.KeyDown && (Event.current.keyCode == KeyCode.Return || Event.current.keyCode == KeyCode.KeypadEnter) && GUI.GetNameOfFocusedControl() == "MissionChatField";
		GUI.DrawTexture(new Rect(10, 970, 620, 44), chatTypeField);
		GUI.SetNextControlName("MissionChatField");
		chatText = GUI.TextField(new Rect(20, 974, 600, 36), chatText, 100, chatInputStyle);
		if(send) {
			// An empty line is not sent, but chat still closes and the 0.2 s reopen guard is still
			// set.
			if(chatText != string.Empty)
				Chat.SubmitMisisonChat(playerData.Name, chatText, PlayerData.UID, PlayerData.UID);
			chatText = string.Empty;
			Chat.ChatActive = false;
			Chat.ChatTimeOut = Time.time + 0.2f;
		}
	}
	
	
	
	
	public virtual void InitOptionMenu() {
		
		optionWindow = Resources.Load("GameGui/GameWindow/optionMenu/optionWindow", typeof(Texture)) as Texture;
		blankWindow = Resources.Load("GameGui/GameWindow/optionMenu/blankWindow", typeof(Texture)) as Texture;	
		
		closeButtonStyle = new GUIStyle();
		closeButtonStyle.hover.background = Resources.Load("GameGui/GameWindow/optionMenu/button_close_h", typeof(Texture)) as Texture2D;
		
		checkMark = Resources.Load("GameGui/Common/check", typeof(Texture)) as Texture;
		
		checkBoxStyle = new GUIStyle();
		checkBoxStyle.normal.background = Resources.Load("GameGui/Common/checkBox", typeof(Texture)) as Texture2D;
		checkBoxStyle.hover.background = Resources.Load("GameGui/Common/checkBox_h", typeof(Texture)) as Texture2D;
		
		numFieldTexture = Resources.Load("GameGui/Common/numField", typeof(Texture)) as Texture;
		
		titleStyle = new GUIStyle();
		titleStyle.font = Resources.Load("GameGui/Fonts/Century22", typeof(Font)) as Font;
		titleStyle.alignment = TextAnchor.MiddleLeft;
		titleStyle.normal.textColor = new Color( 0.23f, 0.2f, 0.14f, 1.0f );
		
		labelStyle = new GUIStyle();
		labelStyle.font = Resources.Load("GameGui/Fonts/MsSansSerif18", typeof(Font)) as Font;
		labelStyle.alignment = TextAnchor.MiddleLeft;
		labelStyle.normal.textColor = new Color( 0.23f, 0.2f, 0.14f, 1.0f );
		
		valueStyle = new GUIStyle();
		valueStyle.font = Resources.Load("GameGui/Fonts/MsSansSerif18", typeof(Font)) as Font;
		valueStyle.alignment = TextAnchor.MiddleRight;
		valueStyle.normal.textColor = new Color( 0.23f, 0.5f, 0.14f, 1.0f );
		
		centerStyle = new GUIStyle();
		centerStyle.font = Resources.Load("GameGui/Fonts/Berlin18", typeof(Font)) as Font;
		centerStyle.alignment = TextAnchor.MiddleCenter;
		centerStyle.normal.textColor = new Color( 0.23f, 0.2f, 0.14f, 1.0f );
		
		mainButtonStyle = new GUIStyle();
		mainButtonStyle.hover.background = Resources.Load("GameGui/GameWindow/optionMenu/button_main_h", typeof(Texture)) as Texture2D;
		
		backButtonStyle = new GUIStyle();
		backButtonStyle.hover.background = Resources.Load("GameGui/GameWindow/optionMenu/button_back_h", typeof(Texture)) as Texture2D;
		
		upButtonStyle = new GUIStyle();
		upButtonStyle.normal.background = Resources.Load("GameGui/GameWindow/optionMenu/button_up_h", typeof(Texture)) as Texture2D;
		
		downButtonStyle = new GUIStyle();
		downButtonStyle.normal.background = Resources.Load("GameGui/GameWindow/optionMenu/button_down_h", typeof(Texture)) as Texture2D;
	}
	
	
	public virtual void RenderOptionMenu() {
		
		// Dispatches on m_nMenuId; the page methods change the id or close the menu through their
		// buttons.
		if( m_bMenuOpen ) {
			
			switch(m_nMenuId) {
				case 1 :
					RenderGameOption();
					break;
				
				case 2 :
					RenderVideoOption();
					break;
				
				case 3 :
					RenderSoundOption();
					break;
				
				case 4 :
					RenderInterfaceOption();
					break;
									
				case 5 :
					RenderWorldMapOption();
					break;
					
				case 6 :
					RenderAboutOption();
					break;
				
				default :
					RenderMainOption();
					break;
			}
			
		}
		
	}
	
	
	public virtual void RenderMainOption() {
			
			// Every option page uses the same 472x561 window, centred horizontally at y 200, with
			// the close button at (330, 31) and a back button that returns to page 0.
			GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
				GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
				
				if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
					m_bMenuOpen = false;
					this.audio.PlayOneShot(sfxToggle);
				}
				
				
				// Each main button switches to one page id; the seventh quits the application.
				if(GUI.Button (new Rect (107,125, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 1;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,171, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 2;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,216, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 3;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,262, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 4;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,308, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 5;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,351, 255, 47), "", mainButtonStyle)) {
					
					m_nMenuId = 6;
					this.audio.PlayOneShot(sfxShuffle);
					
				}
				if(GUI.Button (new Rect (107,396, 255, 47), "", mainButtonStyle)) {

					this.audio.PlayOneShot(sfxShuffle);
					Application.Quit();
					
				}
				
			GUI.EndGroup();
			
	}
	
	
	
	
	public virtual void RenderGameOption() {
		
		GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
			GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
			
			if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
				m_bMenuOpen = false;
				if( this.sfxCancel ) this.audio.PlayOneShot(this.sfxCancel);
			}
			
			
			GUI.DrawTexture(new Rect (80,108, 310, 376), blankWindow );
			
			GUI.Label (new Rect (108,124, 300, 30), "Game Option", titleStyle);
				
				TutorialIcon icon;
				int Ybpr = 170;
				
				GUI.Label (new Rect (152,Ybpr, 300, 20), "auto-aim attack <ctrl-r>", labelStyle);
				// The box flips the pref on click and the check mark is redrawn from the pref
				// every frame, so it stays in sync with the Ctrl-R hotkey.
				if(GUI.Button (new Rect (120, Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("autoAim", 1)!=0 )
						PlayerPrefs.SetInt("autoAim", 0);
					else
						PlayerPrefs.SetInt("autoAim", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("autoAim", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
				 
				GUI.Label (new Rect (152,Ybpr, 300, 30), "auto-aim skill <ctrl-f>", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("autoAimSkill", 1)!=0 )
						PlayerPrefs.SetInt("autoAimSkill", 0);
					else
						PlayerPrefs.SetInt("autoAimSkill", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("autoAimSkill", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
				
				GUI.Label (new Rect (152,Ybpr, 300, 30), "show message", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("smessage", 1)!=0 )
						PlayerPrefs.SetInt("smessage", 0);
					else
						PlayerPrefs.SetInt("smessage", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("smessage", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
				
				GUI.Label (new Rect (152,Ybpr, 300, 30), "show tutorial <ctrl-t>", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("tutorial", 1)!=0 )
						PlayerPrefs.SetInt("tutorial", 0);
					else
						PlayerPrefs.SetInt("tutorial", 1);
					this.audio.PlayOneShot(sfxShuffle);
					
					GameObject[] objIcons = GameObject.FindGameObjectsWithTag("Icon");
					foreach (GameObject value in objIcons) {
						icon = value.GetComponent<TutorialIcon>();
						if (icon) {
							icon.enabled = (PlayerPrefs.GetInt("tutorial", 1)==1 );
						}
					}
				} 
				if( PlayerPrefs.GetInt("tutorial", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
					
				GUI.Label (new Rect (152,Ybpr, 300, 30), "use low angle <end>", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("lowAngle", 0)!=0 ) {
						if(playerCameraControl) playerCameraControl.lowAngle = false;
						PlayerPrefs.SetInt("lowAngle", 0);
					}
					else {
						if(playerCameraControl) playerCameraControl.lowAngle = true;
						PlayerPrefs.SetInt("lowAngle", 1);
					}
					this.audio.PlayOneShot(sfxShuffle);
				}
				if( PlayerPrefs.GetInt("lowAngle", 0)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 34;
				
				GUI.Label (new Rect (152,Ybpr, 300, 30), "town channel:", labelStyle);
				GUI.DrawTexture(new Rect(300, Ybpr+0, 54, 31), numFieldTexture);
				
				// The field shows the saved channel; the typed text goes through
				// Stringf.getInteger and is clamped to 0..99, so typing 150 stores 99, which the
				// field shows on the next frame. The pref is written only when the value changes.
				string numField = GUI.TextField(new Rect(280, Ybpr, 64, 32), ""+PlayerPrefs.GetInt("channel", 0), 5, valueStyle );
				int modiChannel = Mathf.Clamp( Stringf.getInteger(numField), 0, 99);
				if( modiChannel!=PlayerPrefs.GetInt("channel", 0) )
					PlayerPrefs.SetInt("channel", modiChannel);
				
				
				Ybpr += 30;
				
	
			
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
				
			}
			
			
		GUI.EndGroup();
		
	}
	
	
	public virtual void RenderVideoOption() {
		
		GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
			
			GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
			
			
			if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
				m_bMenuOpen = false;
				if( this.sfxCancel ) this.audio.PlayOneShot(this.sfxCancel);
			}
			
			
			GUI.DrawTexture(new Rect (80,108, 310, 376), blankWindow );
			
			GUI.Label (new Rect (108,124, 300, 30), "Video Settings", titleStyle);
			
			
			string detail = "fastest";
			string aa = "none";
			string shadow = "off";
			
			// Quality levels 1 to 5 have names; level 0 and any other level keep the
			// "fastest/none/off" defaults.
			switch(QualitySettings.GetQualityLevel()) {
				
					case 1 :
						detail = "fast";
						aa = "none";
						shadow = "off";
						break;
						
					case 2 :
						detail = "simple";
						aa = "none";
						shadow = "simple";
						break;
						
					case 3 :
						detail = "good";
						aa = "none";
						shadow = "full";
						break;
						
					case 4 :
						detail = "beautiful";
						aa = "2x";
						shadow = "fullx2";
						break;
						
					case 5 :
						detail = "fantastic";
						aa = "4x";
						shadow = "fullx4";
						break;
				
			}
			
			
			GUI.Label (new Rect (120,170, 240, 30), "Resolution :", labelStyle);
			GUI.Label (new Rect (105,170, 240, 30), ""+Screen.width+"x"+Screen.height, valueStyle);
			
			if(GUI.Button (new Rect (120,204, 22, 21), "", checkBoxStyle)) {
				// The box toggles Screen.fullScreen directly, and the check mark reflects the
				// current screen mode.
				Screen.fullScreen = !Screen.fullScreen;
				this.audio.PlayOneShot(sfxShuffle);
			}
			if( Screen.fullScreen ) 
				GUI.DrawTexture(new Rect(122, 206, 16, 16), checkMark);
			GUI.Label (new Rect (152,200, 300, 30), "full screen", labelStyle);
			
			GUI.Label (new Rect (120,230, 240, 30), "Graphic Quality :", labelStyle);
			GUI.Label (new Rect (105,230, 240, 30), ""+detail, valueStyle);
			
			GUI.Label (new Rect (120,260, 240, 30), "Anti-alias :", labelStyle);
			GUI.Label (new Rect (105,260, 240, 30), ""+aa, valueStyle);
			
			GUI.Label (new Rect (120,290, 240, 30), "Shadow :", labelStyle);
			GUI.Label (new Rect (105,290, 240, 30), ""+shadow, valueStyle);
			
			GUI.Label (new Rect (120,320, 240, 30), "Frame rate :", labelStyle);
			GUI.Label (new Rect (105,320, 240, 30), ""+m_nFrameRate+" fps", valueStyle);

			
			int iYpos = 350;
			
							
			GUI.Label (new Rect (152,iYpos, 300, 30), "vivid color <ctrl-v>", labelStyle);
			if(GUI.Button (new Rect (120,iYpos+4, 22, 21), "", checkBoxStyle)) {
				CameraEffect effectV = GetComponent<CameraEffect>();
				
				if( PlayerPrefs.GetInt("vividColor", 1)!=0 ) {
					PlayerPrefs.SetInt("vividColor", 0);
					if(effectV) effectV.useVividColor = false;
				}
				else {
					PlayerPrefs.SetInt("vividColor", 1);
					if(effectV) effectV.useVividColor = true;
				}
				
				this.audio.PlayOneShot(sfxShuffle);
			}
			if( PlayerPrefs.GetInt("vividColor", 1)!=0 ) 
				GUI.DrawTexture(new Rect(122, iYpos+6, 16, 16), checkMark);
			
			
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
			
			}
			
			
		GUI.EndGroup();
		
	}
	
	
	public virtual void RenderSoundOption() {
		
		GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
			GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
			
			if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
				m_bMenuOpen = false;
				if( this.sfxCancel ) this.audio.PlayOneShot(this.sfxCancel);
			}
			
			GUI.DrawTexture(new Rect (80,108, 310, 376), blankWindow );
			
			GUI.Label (new Rect (108,124, 300, 30), "Sound Settings", titleStyle);
				
				
				int Ybpr = 170;
			
				GUI.Label (new Rect (120,Ybpr, 240, 30), "Sound Volume:", labelStyle);
				// The shown value is read from prefs, with the current Game value as default; the
				// buttons use the same 0..10 steps as the keypad hotkeys.
				GUI.Label (new Rect (300,Ybpr, 30, 30), ""+PlayerPrefs.GetInt("volume", Game.volume), valueStyle);
					
				if(GUI.Button (new Rect (340, Ybpr+0, 20, 17), "", upButtonStyle)) {
					Game.volume = Mathf.Clamp(Game.volume+1, 0, 10);
					PlayerPrefs.SetInt("volume", Game.volume);
					AudioListener.volume = Mathf.Clamp01(0.1f*Game.volume);
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
				if(GUI.Button (new Rect (340, Ybpr+17, 20, 17), "", downButtonStyle)) {
					Game.volume = Mathf.Clamp(Game.volume-1, 0, 10);
					PlayerPrefs.SetInt("volume", Game.volume);
					AudioListener.volume = Mathf.Clamp01(0.1f*Game.volume);						
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
					
				
				
				Ybpr += 34;
				
				GUI.Label (new Rect (120,Ybpr, 240, 30), "Music Volume:", labelStyle);
				GUI.Label (new Rect (300,Ybpr, 30, 30), ""+PlayerPrefs.GetInt("music", Game.music), valueStyle);
				
				if(GUI.Button (new Rect (340,Ybpr, 20, 17), "", upButtonStyle)) {
					Game.music = Mathf.Clamp(Game.music+1, 0, 10);
					PlayerPrefs.SetInt("music", Game.music);
					this.audio.volume = Mathf.Clamp01(0.1f*Game.music);
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
				if(GUI.Button (new Rect (340,Ybpr+17, 20, 17), "", downButtonStyle)) {
					Game.music = Mathf.Clamp(Game.music-1, 0, 10);
					PlayerPrefs.SetInt("music", Game.music);
					this.audio.volume = Mathf.Clamp01(0.1f*Game.music);						
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
				
				Ybpr += 30;
				
				// The pvoice and nvoice boxes only store prefs; nothing here applies them.
				GUI.Label (new Rect (152,Ybpr, 300, 30), "player voice <ctrl-v>", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("pvoice", 1)!=0 )
						PlayerPrefs.SetInt("pvoice", 0);
					else
						PlayerPrefs.SetInt("pvoice", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("pvoice", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
				
				GUI.Label (new Rect (152,Ybpr, 300, 30), "narrator voice <ctrl-v>", labelStyle);
				if(GUI.Button (new Rect (120,Ybpr+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("nvoice", 1)!=0 )
						PlayerPrefs.SetInt("nvoice", 0);
					else
						PlayerPrefs.SetInt("nvoice", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("nvoice", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, Ybpr+6, 16, 16), checkMark);
				
				Ybpr += 30;
				
				
				
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
				
			}
			
			
		GUI.EndGroup();
		
	}
	
	
	public virtual void RenderInterfaceOption() {
		
		GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
			GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
			
			if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
				m_bMenuOpen = false;
				if( this.sfxCancel ) this.audio.PlayOneShot(this.sfxCancel);
			}
			
			GUI.DrawTexture(new Rect (80,108, 310, 376), blankWindow );
			
			GUI.Label (new Rect (108,124, 300, 30), "Game Display", titleStyle);
			
			int iYloc = 170;
				
				GUI.Label (new Rect (152,iYloc, 300, 30), "player name <ctrl-p>", labelStyle);
				// This box only sets "pname" to 1 and draws no check mark, matching the Ctrl-P
				// hotkey.
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					PlayerPrefs.SetInt("pname", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				
				iYloc += 30;
				
				GUI.Label (new Rect (152,iYloc, 300, 30), "character name <ctrl-c>", labelStyle);
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("cname", 1)!=0 )
						PlayerPrefs.SetInt("cname", 0);
					else
						PlayerPrefs.SetInt("cname", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("cname", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, iYloc+6, 16, 16), checkMark);
				
				iYloc += 30;
				
				GUI.Label (new Rect (152,iYloc, 300, 30), "guild name <ctrl-g>", labelStyle);
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("gname", 1)!=0 )
						PlayerPrefs.SetInt("gname", 0);
					else
						PlayerPrefs.SetInt("gname", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("gname", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, iYloc+6, 16, 16), checkMark);
				
				iYloc += 30;
				
				GUI.Label (new Rect (152,iYloc, 300, 30), "chat bubble <ctrl-b>", labelStyle);
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("chatBubble", 1)!=0 )
						PlayerPrefs.SetInt("chatBubble", 0);
					else
						PlayerPrefs.SetInt("chatBubble", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("chatBubble", 1)!=0 ) 
					GUI.DrawTexture(new Rect(122, iYloc+6, 16, 16), checkMark);
					
				
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
				
			}
				
				iYloc += 30;
			
				GUI.Label (new Rect (152,iYloc, 300, 30), "menu slide <ctrl-l>", labelStyle);
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("menuSnap", 0)!=0 )
						PlayerPrefs.SetInt("menuSnap", 0);
					else
						PlayerPrefs.SetInt("menuSnap", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				if( PlayerPrefs.GetInt("menuSnap", 0)!=0 ) 
					GUI.DrawTexture(new Rect(122, iYloc+6, 16, 16), checkMark);
				
				iYloc += 30;
				
				GUI.Label (new Rect (152,iYloc, 300, 30), "hide all <ctrl-z>", labelStyle);
				if(GUI.Button (new Rect (120,iYloc+4, 22, 21), "", checkBoxStyle)) {
					if( PlayerPrefs.GetInt("display", 1)!=0 )
						PlayerPrefs.SetInt("display", 0);
					else
						PlayerPrefs.SetInt("display", 1);
					this.audio.PlayOneShot(sfxShuffle);
				} 
				// Inverted: the box is checked when "display" is 0, meaning everything is hidden.
				if( PlayerPrefs.GetInt("display", 1)==0 ) 
					GUI.DrawTexture(new Rect(122, iYloc+6, 16, 16), checkMark);
				
				
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
				
			}
			
				
				iYloc += 30;
				
				GUI.Label (new Rect (152,iYloc, 240, 30), "camera speed:", labelStyle);
				GUI.Label (new Rect (300,iYloc, 30, 30), ""+PlayerPrefs.GetInt("camRot", 5), valueStyle);
					
				if(GUI.Button (new Rect (340, iYloc+0, 20, 17), "", upButtonStyle)) {
					// Camera speed is kept in 1..10 and applied at once to m_nCameraRot as well as
					// saved.
					m_nCameraRot = Mathf.Clamp(m_nCameraRot+1, 1, 10);
					PlayerPrefs.SetInt("camRot", m_nCameraRot);				
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
				if(GUI.Button (new Rect (340, iYloc+17, 20, 17), "", downButtonStyle)) {
					m_nCameraRot = Mathf.Clamp(m_nCameraRot-1, 1, 10);
					PlayerPrefs.SetInt("camRot", m_nCameraRot);	
					if( sfxTick ) this.audio.PlayOneShot(sfxTick);						
				}
			
		GUI.EndGroup();
		
	}
	
	
	/// <summary>
	/// Loads the world map assets and looks up the current mission by game code; if no mission is
	/// found, the map name and coordinate keep their earlier values.
	/// </summary>
	public virtual void InitWorldMapOption() {
		
		worldMap = Resources.Load("GameGui/GameWindow/optionMenu/worldMap", typeof(Texture)) as Texture;
		mapWindow = Resources.Load("GameGui/GameWindow/optionMenu/mapWindow", typeof(Texture)) as Texture;
		mapPointer = Resources.Load("GameGui/GameWindow/optionMenu/mapPointer", typeof(Texture)) as Texture;
		
		mapExitStyle = new GUIStyle();
		mapExitStyle.hover.background = Resources.Load("GameGui/GameWindow/optionMenu/mapExit", typeof(Texture)) as Texture2D;
		
		MissionClass md = MissionData.getData( Game.mGameCode );
		if( md!=null ) {
			mapName = md.mapName;
			mapCoordinate = md.mapCordinate;
		}
		
		m_bWorldMapReady = true;
	}
	public virtual void RenderWorldMapOption() {
		// The first call only loads the assets, so nothing is drawn on that frame.
		if(!m_bWorldMapReady) {
			InitWorldMapOption();
		}
		else {
			// The map coordinate is in 0..1024 map pixels. At (512, 512), the map image is placed
			// at (-142, -282) and the pointer at (370, 230), the middle of the 740x460 clipped
			// view.
			int worldImgX = Mathf.FloorToInt(-284.0f*mapCoordinate.x/1024.0f);
			int worldImgY = Mathf.FloorToInt(-564.0f*mapCoordinate.y/1024.0f);
			int ptImgX = Mathf.FloorToInt(740.0f*mapCoordinate.x/1024.0f);
			int ptImgY = Mathf.FloorToInt(460.0f*mapCoordinate.y/1024.0f);
			
			GUI.BeginGroup (new Rect (0.5f* screenWidth - 370,220,740, 460));
				
				GUI.DrawTexture(new Rect (worldImgX, worldImgY, 1024, 1024), worldMap );
				GUI.DrawTexture(new Rect (ptImgX, ptImgY+3, 170, 62), mapPointer );
				GUI.Label(new Rect(ptImgX, ptImgY+31, 170, 20), mapName, centerStyle);
				
			GUI.EndGroup();
			
			
			// The window frame is drawn after the clipped map, so it covers the map's edges.
			GUI.DrawTexture(new Rect (0.5f* screenWidth - 400,200,800, 500), mapWindow );
			
			// Exit closes the menu and resets the page to main, so the next Escape opens the main
			// page.
			if(GUI.Button (new Rect (0.5f* screenWidth - 360,666, 74, 19), "", mapExitStyle)) {
				m_bMenuOpen = false;
				m_nMenuId = 0;
				if( this.sfxCancel ) this.audio.PlayOneShot(this.sfxCancel);
			}
		}
	}
	
	
	public virtual void RenderAboutOption() {
		
		GUI.BeginGroup (new Rect (0.5f* screenWidth - 236,200,472, 561));
			
			GUI.DrawTexture(new Rect (0,0,472, 561), optionWindow );
			
			if(GUI.Button (new Rect (330,31, 57, 52), "", closeButtonStyle)) {
				m_bMenuOpen = false;
				this.audio.PlayOneShot(sfxToggle);
			}
			
			GUI.DrawTexture(new Rect (80,108, 310, 376), blankWindow );
			
			GUI.Label (new Rect (108,124, 300, 30), "About 12 Tails Online", titleStyle);
				
			
			
			if(GUI.Button (new Rect (189,425, 99, 40), "", backButtonStyle)) {
				
				m_nMenuId = 0;
				this.audio.PlayOneShot(sfxShuffle);
				
			}
			
			
		GUI.EndGroup();
		
	}
}
