/*
 * Runs a mission's heads-up display with Unity's immediate-mode GUI. The coroutine started from
 * OnEnable loads fonts, textures and sounds and then sets active. From then on, Update turns input
 * into attacks, target picks, camera motion and preference toggles, and OnGUI draws the minimap,
 * score, target, team and character bars, notices, chat and the options menu. All sliding panels
 * share showUp and showUpTime, so they enter and leave together. The raycast in OnGUI fills
 * mTargetLock and aimPoint, and CaptureInput reads them on the next Update.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class M801_LifeAsAGallonBot_gui : MonoBehaviour
{
	/// <summary>
	/// Gate for Update and OnGUI. Only the init coroutine sets it, and nothing here sets it back to
	/// false, so OnEnable starts the loader once and later re-enables reuse the loaded resources.
	/// </summary>
	private bool active;

	/// <summary>
	/// Slide state shared by the panels. The Render methods treat 4 like 2 (fully shown),
	/// CaptureInput lets the menu open only in 2 or 4, and RenderTeamBar turns portrait clicks into
	/// camera switches in 4. disable() sets 5.
	/// </summary>
	private int showUp;

	/// <summary>
	/// Time the current showUp state began. Slides use 2*(Time.time - showUpTime), so they finish
	/// after 0.5 s, while OnGUI waits a full second before moving from 1 to 2 or disabling in 3.
	/// </summary>
	private float showUpTime;

	/// <summary>
	/// Skin loaded once at init and assigned to GUI.skin at the start of every OnGUI, before any
	/// control is drawn.
	/// </summary>
	private GUISkin mGUISkin;

	/// <summary>
	/// Virtual screen width in the 1024-high layout space, recomputed each OnGUI. Centred panels
	/// use 0.5*textScale and the target bar aligns to its right edge. It is 0 until the first
	/// OnGUI.
	/// </summary>
	private float textScale;

	/// <summary>
	/// Screen pixels per virtual unit, Screen.height/1024, about 1.055 at 1080 px.
	/// TargetAreaIsActive uses it to turn virtual margins back into pixels. It holds 1 from init
	/// until the first OnGUI sets it.
	/// </summary>
	private float textOffset;

	/// <summary>
	/// Mouse position in the 1024 space with a top-left origin, rebuilt each OnGUI. Status icons
	/// hover-test against it.
	/// </summary>
	private Vector2 mMousePos;

	/// <summary>
	/// Local player object, copied from Game.mPlayer each OnGUI. OnGUI compares it with
	/// Game.mPlayer before the copy, and that comparison is how a player change triggers
	/// ResetTeamBar.
	/// </summary>
	public GameObject mPlayer;

	/// <summary>
	/// Camera controller on this same object, found in Start. Input writes its target, rotation,
	/// zoom, distance and lowAngle every frame.
	/// </summary>
	public PlayerCameraControl mCam;

	/// <summary>
	/// CharacterControl of mPlayer, fetched again each OnGUI while a player exists.
	/// RenderCharacterBar reads its HP, MP, SP, name, command and statuses.
	/// </summary>
	public CharacterControl mChar;

	/// <summary>
	/// Character data from CharacterData.current, refreshed in OnEnable and each OnGUI. It supplies
	/// the skin for the avatar and the name sent with chat lines.
	/// </summary>
	private CharacterDataClass cData;

	/// <summary>
	/// Attack input state: none, fire after the attack button goes down, and charged once it is
	/// held 0.3 s. The switch in CaptureInput advances it and sends the attack messages.
	/// </summary>
	private eMouseState mMouseState;

	/// <summary>
	/// Time the attack button went down. The fire state turns into charged 0.3 s after it.
	/// </summary>
	private float mMouseDownStart;

	/// <summary>
	/// Time of the last selectTarget right-click press. The 0.1 s quick-click clear and the 0.2 s
	/// guard on mouseDownTime both measure from it.
	/// </summary>
	private float mMouseRightUpStart;

	/// <summary>
	/// Time of the last right-drag, which starts the held-key turn ramp in CaptureInput. Init sets
	/// -10, so at Time.time 0 the ramp is 0.1*floor(0+10-5) = 0.5, and it reaches full speed 5 s
	/// later.
	/// </summary>
	private float mouseDownTime;

	/// <summary>
	/// Right-drag rotation needs this at 0. Start and OnEnable reset it.
	/// </summary>
	private int pressStatus;

	/// <summary>
	/// Cursor position at the start of a right-drag, in Input.mousePosition's bottom-left-origin
	/// pixels. The cursor is put back here when the drag ends.
	/// </summary>
	private Vector2 fixPosition;

	/// <summary>
	/// Shown as the fps figure on the video page. OnEnable resets it to 0.
	/// </summary>
	private int frameRate;

	private int blinkStart;

	private float blinkTime;

	/// <summary>
	/// Interface clips, loaded from Sound/GUI at init and played with PlayOneShot on this object's
	/// AudioSource.
	/// </summary>
	private AudioClip beepSound;

	private AudioClip cancelSound;

	private AudioClip clickSound;

	private AudioClip selectSound;

	private AudioClip tickSound;

	private AudioClip toggleSound;

	private AudioClip shuffleSound;

	/// <summary>
	/// Styles built in code at init rather than taken from the skin. Their fonts load from
	/// GameGui/Fonts.
	/// </summary>
	private GUIStyle textStyle;

	private GUIStyle chatStyle;

	private GUIStyle bigFont;

	private GUIStyle cornerFont;

	private GUIStyle timeFont;

	/// <summary>
	/// Current camera turn rate handed to mCam.rotation. The key and stick paths ease it with Lerp,
	/// and a right-drag resets it to 0 so the next keyboard turn starts from rest.
	/// </summary>
	private float value;

	/// <summary>
	/// Multiplier for right-drag rotation, kept within 1–10 by the display page. The constructor's
	/// 3 lasts only until InitCaptureInput reads camRot, which defaults to 5.
	/// </summary>
	private int CameraSpeed;

	/// <summary>
	/// Current selection. CaptureInput, team portraits and the character avatar set it.
	/// RenderTargetArea validates it on each shown frame, RenderTargetBar draws it, and attacks
	/// send it with the aim point.
	/// </summary>
	public GameObject targetObject;

	private Texture targetArea;

	private Texture targetTextureAlly;

	private Texture targetTextureEnemy;

	/// <summary>
	/// World point sent with each attack message. A mouse attack sets it from the lock or aim point
	/// when it starts. Other input sets it from the target or from a spot ahead of the player.
	/// </summary>
	private Vector3 attackPoint;

	/// <summary>
	/// Object under the cursor from the last raycast: a Player or Enemy tagged hit, or the player's
	/// own body. It is null when the ray misses, hits anything else, or picking is off.
	/// </summary>
	private GameObject mTargetLock;

	/// <summary>
	/// World point under the cursor, raised by the hit normal's y. On a miss it is 30 units from
	/// the player along Math.getScreenVector of the cursor.
	/// </summary>
	private Vector3 aimPoint;

	/// <summary>
	/// Set by each right-click select to the locked object, or to null when the click hit nothing,
	/// which arms the quick-click clear.
	/// </summary>
	private GameObject selectedTarget;

	private Texture mapImage;

	private Texture mapPlayerIcon;

	private Texture mapEnemyIcon;

	private Texture mapNPCIcon;

	private Texture mapSun;

	private Texture mapMoon;

	/// <summary>
	/// Minimap scale. Icons show within worldSize*100 units and are offset 0.5/worldSize pixels per
	/// unit, so 0.5 gives one pixel per unit out to 50.
	/// </summary>
	private float worldSize;

	private Texture scoreBarA;

	private Texture scoreBarB;

	private Texture scoreBarC;

	private Texture scoreBarD;

	/// <summary>
	/// Target bar art. targetBarA starts as a default avatar and is replaced by each target's own
	/// avatar when it has one.
	/// </summary>
	private Texture targetBarA;

	private Texture targetBarB;

	private Texture targetBarBH;

	private Texture targetBarC;

	private Texture targetBarD;

	private Texture targetMhpA;

	private Texture targetMhpB;

	private Texture targetMhpC;

	private Texture targetMhpD;

	/// <summary>
	/// The target whose details were last drawn.
	/// </summary>
	private GameObject lastTarget;

	private string targetTitle;

	private string targetName;

	/// <summary>
	/// Cache for the HP fill. targetHPWidth is recomputed only when the shown HP differs from
	/// targetLastHp.
	/// </summary>
	private int targetLastHp;

	private int targetHPWidth;

	/// <summary>
	/// Width of the max-HP frame, grown by digit count in RenderTargetBar. The HP fill is scaled
	/// against it.
	/// </summary>
	private int targetMHPMod;

	private bool targetIsBuddy;

	private GUIStyle targetStyle;

	private GUIStyle textStyle6;

	private GUIStyle textStyle7;

	private Texture tBarA;

	private Texture tBarB;

	private Texture tBarBH;

	private Texture tBarC;

	/// <summary>
	/// Up to five team members, filled in order by ResetTeamBar, with allyAvartar holding the
	/// matching portraits. Empty slots stay null and are skipped when drawing.
	/// </summary>
	private CharacterControl[] allyChar;

	private Texture[] allyAvartar;

	public Texture team_avartar;

	/// <summary>
	/// Portrait for the character bar, loaded by ResetCharacterBar from the character type and
	/// skin.
	/// </summary>
	public Texture CharacterBar_Avartar;

	private GUIStyle avartarStyle;

	private GUIStyle statusFont;

	private Texture charBarA;

	private Texture charBarB;

	private Texture charBarBH;

	private Texture charBarC;

	private Texture charBar6;

	private Texture charBarA2;

	private Texture gem1;

	private Texture gem2;

	private Texture gem3;

	private Texture gem4;

	private Texture gem5;

	private Texture gem6;

	/// <summary>
	/// Number of combo gems lit on the character bar, 0–6.
	/// </summary>
	private int attackRotate;

	/// <summary>
	/// Current game message and its post time. RenderGameMessege shows it for 2 s.
	/// </summary>
	private string gameMessage;

	private float gameMessageTime;

	private GUIStyle gameStyle;

	/// <summary>
	/// Current notice and its post time, drawn for 2 s on the notice bar.
	/// </summary>
	private string noticeMessage;

	private float noticeMessageTime;

	private GUIStyle noticeStyle;

	private Texture noticeBar;

	/// <summary>
	/// Chat field buffer, capped at 100 characters by the TextField and cleared after each send.
	/// </summary>
	private string textMesage;

	private Texture textFieldBG;

	private GUIStyle textColorStyle;

	private GUIStyle textFieldStyle;

	private GUIStyle chatFontStyle;

	/// <summary>
	/// Chat colours copied from Chat once at init. RenderChatBar picks one per line by mode and
	/// type.
	/// </summary>
	private Color textColor;

	private Color selfTextColor;

	private Color allyTextColor;

	private Color enemyTextColor;

	private Color guildTextColor;

	private Color NPCTextColor;

	private Color systemTextColor;

	/// <summary>
	/// Options menu open flag. While it is true, CaptureInput stops after the menu hotkeys, and the
	/// message and notice bars stay hidden.
	/// </summary>
	private bool optionMenu;

	/// <summary>
	/// Options page index read by RenderOptionMenu. Escape opens page 0 and M opens page 5.
	/// </summary>
	private int innerOption;

	private Texture optionBG;

	private Texture optionMiniBG;

	private GUIStyle optionText;

	private GUIStyle smallOption;

	private GUIStyle miniOption;

	private GUIStyle smallText;

	private Texture checkIcon;

	private Texture numField;

	private GUIStyle checkBox;

	private GUIStyle closeButton;

	private GUIStyle moveButton;

	private GUIStyle backButton;

	private GUIStyle arrowUp;

	private GUIStyle arrowDown;

	/// <summary>
	/// Set after the world map textures and mission point load, on the first frame the map page is
	/// shown.
	/// </summary>
	private bool mInnerResourceReady;

	private Texture mWorldMap;

	private Texture mMapWindow;

	private Texture mMapPointer;

	private GUIStyle mMapExit;

	/// <summary>
	/// Mission location in the coordinates of the 1024 world map texture, taken from the mission
	/// data.
	/// </summary>
	private Vector2 mMapCordinate;

	private string mMapName;

	/// <summary>
	/// Field defaults before Unity calls OnEnable or Start. Later init replaces CameraSpeed, and
	/// worldSize stays 0.5.
	/// </summary>
	public M801_LifeAsAGallonBot_gui()
	{
		CameraSpeed = 3;
		attackPoint = Vector3.zero;
		aimPoint = Vector3.zero;
		worldSize = 0.5f;
	}

	/// <summary>
	/// Start runs once. OnEnable runs on every re-enable, so per-visit state is reset there as
	/// well.
	/// </summary>
	public virtual void Start()
	{
		// Update and OnGUI dereference mCam, so this object must carry a PlayerCameraControl.
		mCam = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
		showUp = 1;
		showUpTime = Time.time;
		targetObject = null;
		pressStatus = 0;
	}

	/// <summary>
	/// Runs on every enable. On the first one Unity calls it before Start. It clears hot control
	/// and starts the loader once. It then puts the HUD back into slide-in with no target, a closed
	/// menu, and fresh team and character bars.
	/// </summary>
	public virtual void OnEnable()
	{
		// This clears any GUI control left grabbed from the previous screen, which would otherwise
		// block attacks and camera drag.
		GUIUtility.hotControl = 0;
		if (!active)
		{
			// StartCoroutine runs the loader up to its first yield before returning. So every Init
			// method has run by the next line, and the showUp = 0 set inside the loader is
			// overwritten to 1 below.
			StartCoroutine(InitLifeAsAGallonBotGui());
		}
		cData = CharacterData.current;
		showUp = 1;
		showUpTime = Time.time;
		optionMenu = false;
		targetObject = null;
		pressStatus = 0;
		frameRate = 0;
		blinkStart = 0;
		blinkTime = Time.time;
		ResetTeamBar();
		// ResetCharacterBar reads cData.Skin, so cData must be set before this call.
		ResetCharacterBar(cData.Type);
	}

	/// <summary>
	/// Starts the slide-out. OnGUI disables the component one second after this, once the panels
	/// have left. It has no effect before init finishes.
	/// </summary>
	public virtual void close()
	{
		if (active)
		{
			showUpTime = Time.time;
			showUp = 3;
			targetObject = null;
			optionMenu = false;
		}
	}

	/// <summary>
	/// Moves showUp to 5, which the minimap, target, team and character bars treat as hidden. The
	/// component stays enabled and Update keeps reading input, but Escape and M cannot open the
	/// menu in this state.
	/// </summary>
	public virtual void disable()
	{
		if (active)
		{
			showUpTime = Time.time;
			showUp = 5;
			targetObject = null;
			optionMenu = false;
		}
	}

	/// <summary>
	/// Per-frame input, run only after init and while this object's camera is on. If the camera has
	/// lost its target it re-attaches to Game.mPlayer. With no player, it disables the component
	/// instead of reading input.
	/// </summary>
	public virtual void Update()
	{
		if (active && camera.enabled)
		{
			if (!mCam.target)
			{
				if ((bool)Game.mPlayer)
				{
					mCam.target = Game.mPlayer;
				}
				else
				{
					enabled = false;
					return;
				}
			}
			// This is re-posted every frame while disconnected, which keeps the two-second notice
			// on screen for as long as the link is down.
			if (!PhotonClient.IsInitialized() && Application.platform == RuntimePlatform.WindowsPlayer)
			{
				newNoticeBar("Game disconnected");
			}
			// Gameplay keys are ignored while the chat field has focus, so typing doesn't fire
			// attacks or toggles.
			if (!Chat.ChatActive)
			{
				CaptureInput();
			}
		}
	}

	/// <summary>
	/// Draws the whole HUD on every GUI event once active. It first refreshes the player, camera
	/// target and character data and advances the showUp timer. It then draws target markers in raw
	/// pixels and switches to the 1024-high matrix for the panels.
	/// </summary>
	public virtual void OnGUI()
	{
		if (active)
		{
			// Depth 1 places this GUI behind OnGUI scripts that use lower depth values.
			GUI.depth = 1;
			GUI.skin = mGUISkin;
			// The mission's player made (or changed) sets up the team bar around it.
			if (mPlayer != Game.mPlayer)
			{
				ResetTeamBar();
			}
			mPlayer = Game.mPlayer;
			if (!mCam.target)
			{
				if ((bool)Game.mPlayer)
				{
					mCam.target = Game.mPlayer;
				}
				else
				{
					// With no player left, the camera viewport is restored to full screen before
					// the component turns itself off.
					camera.rect = new Rect(0f, 0f, 1f, 1f);
					enabled = false;
					return;
				}
			}
			mPlayer = Game.mPlayer;
			if ((bool)mPlayer)
			{
				// mChar is replaced only when a player exists, so otherwise it keeps the previous
				// player's controller.
				mChar = (CharacterControl)mPlayer.GetComponent(typeof(CharacterControl));
			}
			cData = CharacterData.current;
			// showUp runs as a small state machine: 1 slides the panels in for one second, 2 is
			// fully shown, and 3 slides them out and then disables this component. Any value the
			// Render methods don't handle (0 before init, 5 after disable()) hides the sliding
			// panels.
			if (showUp == 1 && showUpTime + 1f < Time.time)
			{
				showUp = 2;
			}
			if (showUp == 3 && showUpTime + 1f < Time.time)
			{
				enabled = false;
			}
			if (showUp == 2)
			{
				// The target markers are drawn before the scaling matrix is set, because they use
				// raw screen pixels from WorldToScreenPoint.
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1f, 1f, 1f));
				RenderTargetArea();
			}
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / 1024f, (float)Screen.height / 1024f, 1f));
			// Everything after this is laid out in a virtual space 1024 units high, so one layout
			// fits any resolution. textScale is the virtual width. At 1920x1080 it is
			// 1024*1920/1080 = 1820, with integer division.
			textScale = (float)(1024 * Screen.width / Screen.height);
			textOffset = (float)Screen.height / 1024f;
			// Example: at 1080 px height, a cursor at pixel x 540 maps to 512 virtual units.
			mMousePos.x = Input.mousePosition.x * 1024f / (float)Screen.height;
			// GUI y grows downward while Input.mousePosition y grows upward, so the value is
			// flipped inside the 1024 space.
			mMousePos.y = 1024f - Input.mousePosition.y * 1024f / (float)Screen.height;
			// Later calls draw over earlier ones, so the options menu, drawn last, covers every
			// panel. The chat bar runs first, so the named chat field exists before the
			// FocusControl below.
			RenderChatBar();
			RenderMapBar();
			RenderScoreBar();
			RenderTargetBar();
			RenderTeamBar();
			RenderCharacterBar();
			RenderNoticeBar();
			RenderGameMessege();
			RenderOptionMenu();
			// Focus is requested again each frame while chat is open, which keeps keyboard input
			// on the mission chat field.
			if (Chat.ChatActive)
			{
				GUI.FocusControl("MissionChatField");
			}
		}
	}

	/// <summary>
	/// Loader coroutine. It creates styles, loads clips and runs every panel's Init, all before the
	/// first yield.
	/// </summary>
	public virtual IEnumerator InitLifeAsAGallonBotGui()
	{
		showUp = 0;
		textScale = 0f;
		textOffset = 1f;
		mMouseState = eMouseState.none;
		mMouseDownStart = 0f;
		mMouseRightUpStart = 0f;
		mouseDownTime = -10f;
		mGUISkin = (GUISkin)Resources.Load("GameGui/Skins/GameGui", typeof(GUISkin));
		textStyle = new GUIStyle();
		textStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		textStyle.alignment = TextAnchor.MiddleLeft;
		textStyle.normal.textColor = new Color(0.15f, 0.1f, 0f, 1f);
		chatStyle = new GUIStyle();
		chatStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO24", typeof(Font));
		chatStyle.alignment = TextAnchor.UpperLeft;
		chatStyle.normal.textColor = new Color(0.15f, 0.1f, 0f, 1f);
		chatStyle.wordWrap = true;
		bigFont = new GUIStyle();
		bigFont.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		bigFont.alignment = TextAnchor.MiddleCenter;
		bigFont.normal.textColor = new Color(1f, 1f, 1f, 1f);
		cornerFont = new GUIStyle();
		cornerFont.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		cornerFont.alignment = TextAnchor.MiddleCenter;
		cornerFont.normal.textColor = new Color(0f, 0f, 0f, 1f);
		timeFont = new GUIStyle();
		timeFont.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
		timeFont.normal.textColor = new Color(1f, 1f, 1f, 1f);
		beepSound = (AudioClip)Resources.Load("Sound/GUI/beep", typeof(AudioClip));
		cancelSound = (AudioClip)Resources.Load("Sound/GUI/cancel", typeof(AudioClip));
		clickSound = (AudioClip)Resources.Load("Sound/GUI/click", typeof(AudioClip));
		selectSound = (AudioClip)Resources.Load("Sound/GUI/select", typeof(AudioClip));
		tickSound = (AudioClip)Resources.Load("Sound/GUI/tick", typeof(AudioClip));
		toggleSound = (AudioClip)Resources.Load("Sound/GUI/toggle", typeof(AudioClip));
		shuffleSound = (AudioClip)Resources.Load("Sound/GUI/shuffle", typeof(AudioClip));
		InitCaptureInput();
		InitMapBar();
		InitScoreBar();
		InitTargetBar();
		InitTargetArea();
		InitTeamBar();
		InitCharacterBar();
		InitGameMessage();
		InitNoticeBar();
		InitOptionMenu();
		InitChatBar();
		// active stays false until one frame after all resources load, so Update and OnGUI never
		// touch half-initialised styles.
		yield return null;
		active = true;
		if (!Screen.fullScreen)
		{
			Mousef.ClipMousePosition();
		}
		yield return null;
	}

	/// <summary>
	/// Resets the eased camera turn and loads the saved drag speed, which defaults to 5.
	/// </summary>
	public virtual void InitCaptureInput()
	{
		value = 0f;
		CameraSpeed = PlayerPrefs.GetInt("camRot", 5);
	}

	/// <summary>
	/// Reads this frame's input in a fixed order. The menu hotkeys come first, then an early return
	/// while the menu is open, then the attack state machine, right-click selection, volume keys,
	/// camera turning and zoom, target cycling, Ctrl toggles, and Return for chat. mTargetLock and
	/// aimPoint come from the previous OnGUI, since Update runs first in a frame.
	/// </summary>
	public virtual void CaptureInput()
	{
		// Escape opens the main page only while the panels are fully shown (2 or 4). With the menu
		// open, it closes whatever page is up.
		bool flag = Input.GetKeyDown("escape");
		if (flag)
		{
			if (!optionMenu)
			{
				if (showUp == 2 || showUp == 4)
				{
					if ((bool)beepSound)
					{
						audio.PlayOneShot(beepSound);
					}
					optionMenu = true;
					innerOption = 0;
				}
			}
			else
			{
				optionMenu = false;
				if ((bool)cancelSound)
				{
					audio.PlayOneShot(cancelSound);
				}
			}
		}
		// M opens the world map page. With the menu open, M closes it only from that page and does
		// nothing on the others.
		bool flag4 = Input.GetKeyDown(KeyCode.M);
		if (flag4)
		{
			if (!optionMenu)
			{
				if (showUp == 2 || showUp == 4)
				{
					if ((bool)shuffleSound)
					{
						audio.PlayOneShot(shuffleSound);
					}
					optionMenu = true;
					innerOption = 5;
				}
			}
			else if (innerOption == 5)
			{
				optionMenu = false;
				if ((bool)shuffleSound)
				{
					audio.PlayOneShot(shuffleSound);
				}
			}
		}
		// Every input below the menu hotkeys is ignored while the options menu is open.
		if (optionMenu)
		{
			return;
		}
		// A new attack press counts only when no GUI control holds the mouse, so clicking a button
		// never also attacks.
		bool buttonDown = Input.GetButtonDown("normalAttack");
		bool flag6 = GUIUtility.hotControl == 0;
		if (buttonDown && flag6)
		{
			// Only a mouse press fixes the aim now, from the lock or the cursor point. A key press
			// leaves attackPoint to be set at release or at charge.
			if (Input.GetKeyDown("mouse 0"))
			{
				if ((bool)mTargetLock)
				{
					attackPoint = mTargetLock.collider.bounds.center;
				}
				else
				{
					attackPoint = aimPoint;
				}
			}
			mMouseState = eMouseState.fire;
			mMouseDownStart = Time.time;
		}
		// A release before 0.3 s sends doNormalAttack. Holding past 0.3 s moves to charged, and a
		// release from there sends doReleaseCharge. Each message goes to the player with the aim
		// point and the current target.
		switch (mMouseState)
		{
		case eMouseState.fire:
			if (!Input.GetButton("normalAttack"))
			{
				mMouseState = eMouseState.none;
				bool keyUp = Input.GetKeyUp("mouse 0");
				// A mouse release attacks only in the normal game state with no GUI control hot.
				// Auto-aim may move the point onto the selected target first.
				if (keyUp)
				{
					if (GUIUtility.hotControl == 0 && Game.mGameState == eGameState.Normal)
					{
						// Auto-aim snaps the release point to the target's collider centre. The
						// player itself is excluded so that a self-target doesn't aim at their own
						// feet.
						if (PlayerPrefs.GetInt("autoAim", 1) != 0 && (bool)targetObject && targetObject != mPlayer && (bool)targetObject.collider)
						{
							attackPoint = targetObject.collider.bounds.center;
						}
						// SendMessage calls the matching method on components of the player
						// object, passing one UnityScript Array of [attackPoint, targetObject].
						mPlayer.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[2] { attackPoint, targetObject }));
					}
				}
				else
				{
					if ((bool)targetObject && targetObject != mPlayer)
					{
						attackPoint = targetObject.collider.bounds.center;
					}
					else
					{
						// For a non-mouse attack with no target, the aim is 10 units straight
						// ahead of the player.
						attackPoint = mPlayer.transform.position + 10f * mPlayer.transform.forward;
					}
					mPlayer.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[2] { attackPoint, targetObject }));
				}
			}
			else if (Time.time >= mMouseDownStart + 0.3f)
			{
				mMouseState = eMouseState.charged;
				// doBeginCharge is sent once, because the state leaves fire in the same step. It
				// needs mouse 0 still down and the normal game state.
				bool keyDown = Input.GetKey("mouse 0");
				if (keyDown)
				{
					if (Game.mGameState == eGameState.Normal)
					{
						mPlayer.SendMessage("doBeginCharge", new UnityScript.Lang.Array(new object[2] { attackPoint, targetObject }));
					}
				}
				else if ((bool)targetObject && targetObject != mPlayer)
				{
					attackPoint = targetObject.collider.bounds.center;
				}
				else
				{
					attackPoint = mPlayer.transform.position + 10f * mPlayer.transform.forward;
				}
			}
			break;
		case eMouseState.charged:
			if (!Input.GetButton("normalAttack"))
			{
				mMouseState = eMouseState.none;
				bool keyUp2 = Input.GetKeyUp("mouse 0");
				if (keyUp2)
				{
					// Releasing a charge on a locked object also selects it. The normal attack
					// aims at the lock without selecting it.
					if ((bool)mTargetLock)
					{
						targetObject = mTargetLock;
						attackPoint = targetObject.collider.bounds.center;
					}
					else
					{
						attackPoint = aimPoint;
					}
					if (Game.mGameState == eGameState.Normal)
					{
						mPlayer.SendMessage("doReleaseCharge", new UnityScript.Lang.Array(new object[2] { attackPoint, targetObject }));
					}
				}
				else if ((bool)targetObject && targetObject != mPlayer)
				{
					attackPoint = targetObject.collider.bounds.center;
				}
				else
				{
					attackPoint = mPlayer.transform.position + 10f * mPlayer.transform.forward;
				}
			}
			break;
		}
		// A right-click over a locked character selects it. selectedTarget remembers whether this
		// click hit something.
		bool flag5 = Input.GetButtonDown("selectTarget") && Input.GetKeyDown("mouse 1");
		if (flag5)
		{
			if ((bool)mTargetLock)
			{
				targetObject = mTargetLock;
				selectedTarget = mTargetLock;
			}
			else
			{
				selectedTarget = null;
			}
			mMouseRightUpStart = Time.time;
		}
		// A right-click shorter than 0.1 s over empty space clears the target. A longer hold is
		// taken as camera dragging and keeps the target.
		if (Input.GetKeyUp("mouse 1") && selectedTarget == null && Time.time < mMouseRightUpStart + 0.1f)
		{
			targetObject = null;
		}
		bool keyDown2 = Input.GetKeyDown(KeyCode.KeypadPlus);
		if (keyDown2)
		{
			bool keyDown3 = Input.GetKey(KeyCode.LeftControl);
			if (keyDown3)
			{
				// Ctrl with keypad +/- changes music, otherwise master volume. Both run in 0–10
				// steps that map to 0.0–1.0.
				Game.music = Mathf.Clamp(Game.music + 1, 0, 10);
				PlayerPrefs.SetInt("music", Game.music);
				// Music is this object's AudioSource volume, which also scales the GUI clips it
				// plays with PlayOneShot. Master volume is the AudioListener. Steps run 0–10, so
				// music 7 gives 0.7.
				audio.volume = Mathf.Clamp01(0.1f * (float)Game.music);
				newGameMessage("Game Music : " + Game.music);
			}
			else
			{
				Game.volume = Mathf.Clamp(Game.volume + 1, 0, 10);
				PlayerPrefs.SetInt("volume", Game.volume);
				AudioListener.volume = Mathf.Clamp01(0.1f * (float)Game.volume);
				newGameMessage("Game Volume : " + Game.volume);
			}
		}
		bool keyDown4 = Input.GetKeyDown(KeyCode.KeypadMinus);
		if (keyDown4)
		{
			bool keyDown5 = Input.GetKey(KeyCode.LeftControl);
			if (keyDown5)
			{
				Game.music = Mathf.Clamp(Game.music - 1, 0, 10);
				PlayerPrefs.SetInt("music", Game.music);
				audio.volume = Mathf.Clamp01(0.1f * (float)Game.music);
				newGameMessage("Game Music : " + Game.music);
			}
			else
			{
				Game.volume = Mathf.Clamp(Game.volume - 1, 0, 10);
				PlayerPrefs.SetInt("volume", Game.volume);
				AudioListener.volume = Mathf.Clamp01(0.1f * (float)Game.volume);
				newGameMessage("Game Volume : " + Game.volume);
			}
		}
		bool mouseButton = Input.GetMouseButton(1);
		// Right-drag rotates the camera by mouse X, scaled by camRot and clamped to ±15 per frame.
		// pressStatus and hotControl keep GUI buttons from starting a drag.
		bool flag7 = mouseButton && pressStatus == 0 && GUIUtility.hotControl == 0;
		if (flag7)
		{
			// Example: speed 5 and a Mouse X of 2 give 0.5*5*2 = 5 per frame. A Mouse X of 8 would
			// give 20 and is held at 15.
			mCam.rotation = Mathf.Clamp(0.5f * (float)CameraSpeed * Input.GetAxis("Mouse X"), -15f, 15f);
			value = 0f;
			bool flag12 = !Screen.lockCursor;
			if (flag12)
			{
				// The cursor position is saved before locking so it can be restored at the same
				// spot when the drag ends.
				fixPosition = Input.mousePosition;
				Screen.lockCursor = true;
			}
			// mouseDownTime is not refreshed within 0.2 s of a right-click select, so a plain
			// target click doesn't reset the auto-rotate delay below.
			bool flag13 = !(mMouseRightUpStart > Time.time - 0.2f);
			if (flag13)
			{
				mouseDownTime = Time.time;
			}
		}
		else
		{
			// Without a drag, Z and C turn left and right by easing value toward ±1 at
			// 3*deltaTime. At 60 fps each frame moves it 5% of the way, giving 0, 0.05, 0.0975 and
			// so on.
			bool keyDown6 = Input.GetKey(KeyCode.Z);
			if (keyDown6)
			{
				// Z and C rotate only without Ctrl or Alt, because Ctrl-Z is the display toggle.
				bool flag14 = !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.RightAlt);
				if (flag14)
				{
					value = Mathf.Lerp(value, 1f, Time.deltaTime * 3f);
					mCam.rotation = value;
				}
			}
			else
			{
				bool keyDown7 = Input.GetKey(KeyCode.C);
				if (keyDown7)
				{
					bool flag15 = !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl) && !Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.RightAlt);
					if (flag15)
					{
						value = Mathf.Lerp(value, -1f, Time.deltaTime * 3f);
						mCam.rotation = value;
					}
				}
				else
				{
					// Once no drag or Z/C key is active, a locked cursor is freed and warped back
					// to where the drag began.
					bool lockCursor = Screen.lockCursor;
					if (lockCursor)
					{
						Screen.lockCursor = false;
						// Mousef takes top-left-origin coordinates, hence the flip against
						// Screen.height.
						Mousef.SetMousePosition((int)fixPosition.x, (int)((float)Screen.height - fixPosition.y));
					}
					// The held-key turn speed ramps up after the last right-drag. It is 0 for the
					// first 6 s, then rises 0.1 per second up to 1. For example, 8 s after a drag,
					// floor(3)*0.1 gives 0.3.
					float num = Mathf.Clamp(0.1f * Mathf.Floor(Time.time - mouseDownTime - 5f), 0f, 1f);
					// Stick input counts double and is added to the rotate buttons, which are
					// scaled by the ramp. For example, with a ramp of 0.3 the left button alone
					// gives -0.36.
					float num2 = 2f * Input.GetAxis("Analog X");
					bool button = Input.GetButton("rotateCamLeft");
					if (button)
					{
						num2 -= 1.2f * num;
					}
					bool button2 = Input.GetButton("rotateCamRight");
					if (button2)
					{
						num2 += 1.2f * num;
					}
					// Home resets the camera distance to 6 units, and PageUp and PageDown move it
					// by one per press. These keys work only in this no-turn branch.
					bool keyDown8 = Input.GetKeyDown(KeyCode.Home);
					if (keyDown8)
					{
						mCam.distance = 6f;
					}
					bool keyDown9 = Input.GetKeyDown(KeyCode.PageUp);
					if (keyDown9)
					{
						mCam.distance = mCam.distance + 1f;
					}
					bool keyDown10 = Input.GetKeyDown(KeyCode.PageDown);
					if (keyDown10)
					{
						mCam.distance = mCam.distance - 1f;
					}
					bool keyDown11 = Input.GetKeyDown(KeyCode.End);
					if (keyDown11)
					{
						// End flips lowAngle, which defaults to off, and updates the camera if
						// present. The menu's low angle checkbox writes the same key.
						bool flag16 = PlayerPrefs.GetInt("lowAngle", 0) != 0;
						if (flag16)
						{
							bool flag17 = (bool)mCam;
							if (flag17)
							{
								mCam.lowAngle = false;
							}
							PlayerPrefs.SetInt("lowAngle", 0);
							newGameMessage("Low angle off");
						}
						else
						{
							bool flag18 = (bool)mCam;
							if (flag18)
							{
								mCam.lowAngle = true;
							}
							PlayerPrefs.SetInt("lowAngle", 1);
							newGameMessage("Low angle on");
						}
					}
					// The target rotation is capped at ±96 units per second, then eased in at 3x
					// deltaTime, so the camera never snaps.
					value = Mathf.Lerp(value, Mathf.Clamp(num2, -96f * Time.deltaTime, 96f * Time.deltaTime), Time.deltaTime * 3f);
					mCam.rotation = value;
				}
			}
		}
		// Zoom is written every frame, so it falls back to 0 when the wheel is idle. Each frame's
		// wheel delta is capped at ±0.3.
		mCam.zoom = Mathf.Clamp(Input.GetAxis("Mouse ScrollWheel"), -0.3f, 0.3f);
		bool flag11 = (bool)mCam.target && Input.GetButtonDown("cycleEnemy");
		if (flag11)
		{
			bool flag12 = !targetObject;
			if (flag12)
			{
				// A min range of 0 finds the nearest enemy within 36 units (1296 = 36²).
				targetObject = cycleEnemyTarget(0f, 1296f);
			}
			else
			{
				// Passing the current target's squared distance plus a small epsilon picks the
				// next farther enemy. Once none is farther, null comes back and the next press
				// starts again from the nearest.
				targetObject = cycleEnemyTarget((mCam.target.transform.position - targetObject.transform.position).sqrMagnitude + 0.01f, 1296f);
			}
			bool flag13 = (bool)targetObject;
			if (flag13)
			{
				audio.PlayOneShot(selectSound);
			}
		}
		// The first press selects the player. Each later press moves to the next ally farther from
		// the camera target. When the camera follows the player, the player sits near distance 0,
		// so the + 0.01 floor skips it. After the farthest ally, null comes back and the next
		// press starts at the player again.
		bool flag19 = (bool)mCam.target && Input.GetButtonDown("cycleAlly");
		if (flag19)
		{
			bool flag15 = !targetObject;
			if (flag15)
			{
				targetObject = mPlayer;
			}
			else
			{
				targetObject = cycleAllyTarget((mCam.target.transform.position - targetObject.transform.position).sqrMagnitude + 0.01f, 1296f);
			}
			bool flag16 = (bool)targetObject;
			if (flag16)
			{
				audio.PlayOneShot(selectSound);
			}
		}
		// Ctrl shortcuts, mostly PlayerPrefs on/off flags that default to on, each confirmed with
		// a game message. The settings pages write the same keys.
		bool keyDown12 = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
		if (keyDown12)
		{
			bool keyDown13 = Input.GetKeyDown(KeyCode.R);
			if (keyDown13)
			{
				bool flag17 = PlayerPrefs.GetInt("autoAim", 1) != 0;
				if (flag17)
				{
					newGameMessage("Auto-aim attack off");
					PlayerPrefs.SetInt("autoAim", 0);
				}
				else
				{
					newGameMessage("Auto-aim attack on");
					PlayerPrefs.SetInt("autoAim", 1);
				}
			}
			bool keyDown14 = Input.GetKeyDown(KeyCode.F);
			if (keyDown14)
			{
				bool flag18 = PlayerPrefs.GetInt("autoAimSkill", 1) != 0;
				if (flag18)
				{
					newGameMessage("Auto-aim skill off");
					PlayerPrefs.SetInt("autoAimSkill", 0);
				}
				else
				{
					newGameMessage("Auto-aim skill on");
					PlayerPrefs.SetInt("autoAimSkill", 1);
				}
			}
			bool keyDown15 = Input.GetKeyDown(KeyCode.Z);
			if (keyDown15)
			{
				bool flag20 = PlayerPrefs.GetInt("display", 1) != 0;
				if (flag20)
				{
					newGameMessage("Display off");
					PlayerPrefs.SetInt("display", 0);
				}
				else
				{
					newGameMessage("Display on");
					PlayerPrefs.SetInt("display", 1);
				}
			}
			bool keyDown16 = Input.GetKeyDown(KeyCode.V);
			if (keyDown16)
			{
				CameraEffect cameraEffect = (CameraEffect)GetComponent(typeof(CameraEffect));
				bool flag21 = PlayerPrefs.GetInt("vividColor", 1) != 0;
				if (flag21)
				{
					newGameMessage("Vivid color off");
					PlayerPrefs.SetInt("vividColor", 0);
					bool flag22 = (bool)cameraEffect;
					if (flag22)
					{
						cameraEffect.useVividColor = false;
					}
				}
				else
				{
					newGameMessage("Vivid color on");
					PlayerPrefs.SetInt("vividColor", 1);
					bool flag22 = (bool)cameraEffect;
					if (flag22)
					{
						cameraEffect.useVividColor = true;
					}
				}
			}
			bool keyDown17 = Input.GetKeyDown(KeyCode.N);
			if (keyDown17)
			{
				bool flag23 = PlayerPrefs.GetInt("name", 1) != 0;
				if (flag23)
				{
					newGameMessage("Name display off");
					PlayerPrefs.SetInt("name", 0);
				}
				else
				{
					newGameMessage("Name display on");
					PlayerPrefs.SetInt("name", 1);
				}
			}
			bool keyDown18 = Input.GetKeyDown(KeyCode.P);
			if (keyDown18)
			{
				newGameMessage("Player name on");
				PlayerPrefs.SetInt("pname", 1);
			}
			bool keyDown19 = Input.GetKeyDown(KeyCode.H);
			if (keyDown19)
			{
				bool flag24 = PlayerPrefs.GetInt("cname", 1) != 0;
				if (flag24)
				{
					newGameMessage("Character name off");
					PlayerPrefs.SetInt("cname", 0);
				}
				else
				{
					newGameMessage("Character name on");
					PlayerPrefs.SetInt("cname", 1);
				}
			}
			bool keyDown20 = Input.GetKeyDown(KeyCode.G);
			if (keyDown20)
			{
				bool flag25 = PlayerPrefs.GetInt("gname", 1) != 0;
				if (flag25)
				{
					newGameMessage("Guild name off");
					PlayerPrefs.SetInt("gname", 0);
				}
				else
				{
					newGameMessage("Guild name on");
					PlayerPrefs.SetInt("gname", 1);
				}
			}
			bool keyDown21 = Input.GetKeyDown(KeyCode.B);
			if (keyDown21)
			{
				bool flag26 = PlayerPrefs.GetInt("chatBubble", 1) != 0;
				if (flag26)
				{
					newGameMessage("Chat bubble off");
					PlayerPrefs.SetInt("chatBubble", 0);
				}
				else
				{
					newGameMessage("Chat bubble on");
					PlayerPrefs.SetInt("chatBubble", 1);
				}
			}
			bool keyDown22 = Input.GetKeyDown(KeyCode.L);
			if (keyDown22)
			{
				bool flag27 = PlayerPrefs.GetInt("menuSlide", 1) != 0;
				if (flag27)
				{
					newGameMessage("Menu slide off");
					PlayerPrefs.SetInt("menuSlide", 0);
				}
				else
				{
					newGameMessage("Menu slide on");
					PlayerPrefs.SetInt("menuSlide", 1);
				}
			}
			bool keyDown23 = Input.GetKeyDown(KeyCode.T);
			if (keyDown23)
			{
				bool flag28 = PlayerPrefs.GetInt("tutorial", 1) != 0;
				if (flag28)
				{
					newGameMessage("Tutorial off");
					PlayerPrefs.SetInt("tutorial", 0);
				}
				else
				{
					newGameMessage("Tutorial on");
					PlayerPrefs.SetInt("tutorial", 1);
				}
				// Existing tutorial icons switch at once. Any TutorialIcon on an Icon-tagged
				// object follows the new flag.
				GameObject[] array = GameObject.FindGameObjectsWithTag("Icon");
				for (int num4 = 0; num4 < array.Length; num4++)
				{
					TutorialIcon tutorialIcon = (TutorialIcon)array[num4].GetComponent(typeof(TutorialIcon));
					if ((bool)tutorialIcon)
					{
						tutorialIcon.enabled = PlayerPrefs.GetInt("tutorial", 1) == 1;
					}
				}
			}
		}
		// Return opens chat unless chat closed too recently (ChatTimeOut is still in the future),
		// so the Return that sent a message doesn't reopen the field.
		if (Input.GetKeyDown(KeyCode.Return) && !(Chat.ChatTimeOut >= Time.time))
		{
			Chat.ChatActive = true;
		}
	}

	/// <summary>
	/// Picks the closest candidate whose squared distance to the camera target lies strictly
	/// between minRange and maxRange. maxRange shrinks to each accepted distance, so the scan ends
	/// on the nearest. Example: enemies at 4, 9 and 25 with minRange 9.01 return the one at 25.
	/// Every candidate must carry a CharacterControl, and mPlayer must be set.
	/// </summary>
	public virtual GameObject cycleEnemyTarget(float minRange, float maxRange)
	{
		if (!mCam || !mCam.target)
		{
			return null;
		}
		// The Boo runtime helper concatenates the Player and Enemy tagged arrays into one list.
		GameObject[] array = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Player"), GameObject.FindGameObjectsWithTag("Enemy"));
		GameObject gameObject = null;
		for (int num = 0; num < array.Length; num++)
		{
			// Layers 0–2 are excluded, so objects parked on layer 2 are never cycled to.
			if (array[num].layer > 2 && array[num].layer != mPlayer.layer && Math.isOnScreen(array[num]))
			{
				CharacterControl characterControl = (CharacterControl)array[num].GetComponent(typeof(CharacterControl));
				if (characterControl.recieveTarget && characterControl.getStatus("invisible") == null && characterControl.getStatus("blend") == null && characterControl.getStatus("hide") == null)
				{
					float num3 = (mCam.target.transform.position - array[num].transform.position).sqrMagnitude;
					// Both bounds are strict, so an enemy exactly at minRange is skipped. Callers
					// add 0.01 to the current target's distance so the current target itself is
					// passed over.
					if (!(num3 <= minRange) && !(num3 >= maxRange) && characterControl.hp > 0)
					{
						maxRange = num3;
						gameObject = array[num];
					}
				}
			}
		}
		return gameObject;
	}

	/// <summary>
	/// Same nearest-beyond-minRange scan as cycleEnemyTarget, but over objects on the player's own
	/// layer, whichever of the two tags they carry.
	/// </summary>
	public virtual GameObject cycleAllyTarget(float minRange, float maxRange)
	{
		if (!mCam || !mCam.target)
		{
			return null;
		}
		GameObject[] array = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Player"), GameObject.FindGameObjectsWithTag("Enemy"));
		GameObject gameObject = null;
		for (int num = 0; num < array.Length; num++)
		{
			// Ally cycling checks only the layer and whether the object is on screen. Dead or
			// untargetable allies are still picked.
			if (array[num].layer > 2 && array[num].layer == mPlayer.layer && Math.isOnScreen(array[num]))
			{
				float num3 = (mCam.target.transform.position - array[num].transform.position).sqrMagnitude;
				if (!(num3 <= minRange) && !(num3 >= maxRange))
				{
					maxRange = num3;
					gameObject = array[num];
				}
			}
		}
		return gameObject;
	}

	public virtual void InitTargetArea()
	{
		targetArea = (Texture)Resources.Load("GameGui/GameWindow/targetArea/target", typeof(Texture));
		targetTextureAlly = (Texture)Resources.Load("GameGui/GameWindow/targetArea/targetAlly", typeof(Texture));
		targetTextureEnemy = (Texture)Resources.Load("GameGui/GameWindow/targetArea/targetEnemy", typeof(Texture));
	}

	/// <summary>
	/// Runs under the identity matrix and only while showUp is 2, so in other states mTargetLock,
	/// aimPoint and the target check keep their last results. It casts the pick ray, draws the
	/// hover marker, then validates and marks targetObject.
	/// </summary>
	public virtual void RenderTargetArea()
	{
		if (!mPlayer)
		{
			return;
		}
		Vector3 vector = default(Vector3);
		float num = default(float);
		if (TargetAreaIsActive())
		{
			RaycastHit raycastHit = default(RaycastHit);
			// The ray comes from Camera.main, while markers project through this object's camera.
			// Both need to be the same view for markers to sit on what was hit.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			int num2 = 30;
			int num3 = default(int);
			// The ray ignores layers 1 and 2 (mask 6), plus the camera target's own layer, so the
			// player's body doesn't block picking. While right-click is pressed, the player's
			// layer is included and the reach grows from 30 to 40.
			if (!Input.GetMouseButtonDown(1) && (bool)mCam.target)
			{
				num3 = 6 + (1 << mCam.target.layer);
			}
			else
			{
				num3 = 6;
				num2 = 40;
			}
			// ~ turns the exclusion set into Raycast's include mask. With the target on layer 8, 6
			// + 256 = 262 becomes every layer except 1, 2 and 8.
			num3 = ~num3;
			if (Physics.Raycast(ray, out raycastHit, num2, num3))
			{
				// The lock is taken from the hit first and dropped below when its tag does not
				// qualify, so aimPoint still follows any surface.
				mTargetLock = raycastHit.transform.gameObject;
				// The normal's y is added so the aim point sits slightly above floors rather than
				// on them.
				aimPoint = raycastHit.point + new Vector3(0f, raycastHit.normal.y, 0f);
				bool flag = mTargetLock == mPlayer;
				if (!flag)
				{
					// Only Player and Enemy tagged hits can be locked. The player's own body stays
					// locked but gets no marker.
					bool flag2 = !(mTargetLock.tag == "Player") && !(mTargetLock.tag == "Enemy");
					if (flag2)
					{
						mTargetLock = null;
					}
					else
					{
						bool flag3 = PlayerPrefs.GetInt("display", 1) != 0;
						if (flag3)
						{
							vector = camera.WorldToScreenPoint(mTargetLock.collider.bounds.center);
							// Marker half-size shrinks with depth, clamped to 32–128 px. At 1080
							// px height and 20 units depth it is 54, so the marker is 108 px wide.
							num = Mathf.Clamp((float)Screen.height / vector.z, 32f, 128f);
							// WorldToScreenPoint has a bottom-left origin, so y is flipped against
							// Screen.height to match GUI's top-left origin.
							GUI.DrawTexture(new Rect(vector.x - num, (float)Screen.height - vector.y - num, 2f * num, 2f * num), targetArea);
						}
					}
				}
			}
			else
			{
				aimPoint = mPlayer.transform.position + 30f * Math.getScreenVector(Input.mousePosition).normalized;
				mTargetLock = null;
			}
		}
		else
		{
			aimPoint = mPlayer.transform.position + 30f * Math.getScreenVector(Input.mousePosition).normalized;
			mTargetLock = null;
		}
		if (!(!targetObject || !mCam.target))
		{
			// A target is dropped when it is more than 40 units away horizontally (1600 = 40²),
			// moves to layer 2, or leaves the screen.
			bool flag4 = Vector3.Scale(mCam.target.transform.position - targetObject.transform.position, new Vector3(1f, 0f, 1f)).sqrMagnitude > 1600f;
			if (flag4)
			{
				targetObject = null;
				return;
			}
			bool flag5 = targetObject.layer == 2;
			if (flag5)
			{
				targetObject = null;
				return;
			}
			bool flag6 = Math.isOnScreen(targetObject);
			if (flag6)
			{
				vector = camera.WorldToScreenPoint(targetObject.collider.bounds.center);
				num = Mathf.Clamp((float)Screen.height / vector.z, 32f, 128f);
				// Objects on another layer that are not NPCs get the enemy marker. Allies, the
				// player and NPCs get the ally marker.
				bool flag7 = targetObject.layer != mPlayer.layer && !(targetObject.tag == "NPC");
				if (flag7)
				{
					bool flag8 = PlayerPrefs.GetInt("display", 1) != 0;
					if (flag8)
					{
						GUI.DrawTexture(new Rect(vector.x - num, (float)Screen.height - vector.y - num, 2f * num, 2f * num), targetTextureEnemy);
					}
				}
				else
				{
					bool flag9 = PlayerPrefs.GetInt("display", 1) != 0;
					if (flag9)
					{
						GUI.DrawTexture(new Rect(vector.x - num, (float)Screen.height - vector.y - num, 2f * num, 2f * num), targetTextureAlly);
					}
				}
			}
			else
			{
				targetObject = null;
			}
		}
	}

	/// <summary>
	/// Example at 1080 px: textOffset 1.0547 gives a band from y 31.6 to 985.1, which leaves about
	/// 95 px at the bottom. The mouse position is in raw pixels because the identity matrix is in
	/// effect when RenderTargetArea calls this. textOffset comes from the previous OnGUI.
	/// </summary>
	public virtual bool TargetAreaIsActive()
	{
		// Picking works only in the band below the top 30 and above the bottom 90 virtual units,
		// and not over a GUI control or while chatting.
		return GUIUtility.hotControl == 0 && !Chat.ChatActive && new Rect(0f, 30f * textOffset, Screen.width, (float)Screen.height - 120f * textOffset).Contains(Event.current.mousePosition);
	}

	public virtual void InitMapBar()
	{
		mapImage = (Texture)Resources.Load("GameGui/GameWindow/mapBar/MapBar", typeof(Texture));
		mapPlayerIcon = (Texture)Resources.Load("GameGui/GameWindow/mapBar/AllyDot", typeof(Texture));
		mapEnemyIcon = (Texture)Resources.Load("GameGui/GameWindow/mapBar/EnemyDot", typeof(Texture));
		mapNPCIcon = (Texture)Resources.Load("GameGui/GameWindow/mapBar/NpcDot", typeof(Texture));
		mapSun = (Texture)Resources.Load("GameGui/GameWindow/mapBar/Sun", typeof(Texture));
		mapMoon = (Texture)Resources.Load("GameGui/GameWindow/mapBar/Moon", typeof(Texture));
	}

	public virtual void RenderMapBar()
	{
		// The minimap draws only on Repaint, so it adds no controls and skips layout passes.
		if (Event.current.type != EventType.Repaint)
		{
			return;
		}
		int num;
		float num2;
		float num3;
		int num4 = default(int);
		// The minimap slides in from 300 units off the left edge. States 2 and 4 hold it in place,
		// and any other state skips drawing.
		switch (showUp)
		{
		case 1:
			// The slide runs over half a second: 2*(elapsed) reaches 1 at 0.5 s.
			num4 = (int)Mathf.SmoothStep(300f, 0f, 2f * (Time.time - showUpTime));
			break;
		case 2:
			num4 = 0;
			break;
		case 3:
			num4 = (int)Mathf.SmoothStep(0f, 300f, 2f * (Time.time - showUpTime));
			break;
		case 4:
			num4 = 0;
			break;
		default:
			return;
		}
		// The 265x210 group clips icons that fall outside the map frame. Everything inside uses
		// group coordinates.
		GUI.BeginGroup(new Rect((float)(0 - num4), 0f, 265f, 210f));
		int num7 = Game.mGameCode;
		bool night = num7 == 31 || (num7 >= 501 && num7 <= 508) || (num7 >= 601 && num7 <= 608);
		if (night)
		{
			GUI.DrawTexture(new Rect(2f, 4f, 54f, 54f), mapMoon);
		}
		else
		{
			GUI.DrawTexture(new Rect(2f, 4f, 54f, 54f), mapSun);
		}
		GUI.DrawTexture(new Rect(0f, 0f, 261f, 207f), mapImage);
		// Icon, Enemy and NPC objects are gathered into one array, concatenated by the Boo runtime
		// helper.
		GameObject[] array = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Icon"), GameObject.FindGameObjectsWithTag("Enemy")), GameObject.FindGameObjectsWithTag("NPC"));
		// For game types up to 4, Player objects are mixed into the same pass. Above 4 they are
		// drawn last through displayPlayerIcon so they sit on top.
		bool flag = Game.mGameType <= 4;
		if (flag)
		{
			array = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), array, GameObject.FindGameObjectsWithTag("Player"));
		}
		for (num = 0; num < array.Length; num++)
		{
			// Destroyed objects compare false and are skipped.
			if (!array[num])
			{
				continue;
			}
			// Distance is measured from this component's own transform, the camera object, not
			// from mPlayer, after Math.vFlat.
			float magnitude = Math.vFlat(transform.position - array[num].transform.position).magnitude;
			// Only objects within worldSize*100 flat units are shown, which is 50 at the default
			// 0.5.
			if (!(magnitude >= worldSize * 100f))
			{
				// This is the bearing in degrees relative to the camera's yaw. The 270° shift
				// turns it into map x/y, so the map rotates with the view.
				float angle = Mathf.Atan2(transform.position.x - array[num].transform.position.x, transform.position.z - array[num].transform.position.z) * 57.29578f - 270f - transform.eulerAngles.y;
				// The pixel offset is 0.5*distance/worldSize. At worldSize 0.5 that is one pixel
				// per unit, so 50 units lands 50 px from the centre.
				num2 = 0.5f * magnitude * Mathf.Cos(angle * 0.017453292f) / worldSize;
				num3 = 0.5f * magnitude * Mathf.Sin(angle * 0.017453292f) / worldSize;
				if (array[num].tag == "Icon")
				{
					IconControl iconControl = (IconControl)array[num].GetComponent(typeof(IconControl));
					if ((bool)iconControl && (bool)iconControl.MapIcon)
					{
						// Icons of any size are centred on the map centre at (125,110) by
						// subtracting half their size from 122/107 plus 3.
						GUI.DrawTexture(new Rect(122f + num2 - 0.5f * (float)iconControl.MapIcon.width, 107f + num3 - 0.5f * (float)iconControl.MapIcon.height, (float)iconControl.MapIcon.width, (float)iconControl.MapIcon.height), iconControl.MapIcon);
					}
				}
				else if (array[num].tag == "NPC")
				{
					GUI.DrawTexture(new Rect(125f + num2, 110f + num3, 6f, 6f), mapNPCIcon);
				}
				else if ((bool)mPlayer && mPlayer.layer == array[num].layer)
				{
					GUI.DrawTexture(new Rect(125f + num2, 110f + num3, 6f, 6f), mapPlayerIcon);
				}
				else
				{
					GUI.DrawTexture(new Rect(125f + num2, 110f + num3, 6f, 6f), mapEnemyIcon);
				}
			}
		}
		bool flag2 = Game.mGameType > 4;
		if (flag2)
		{
			displayPlayerIcon();
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Draws Player dots with the same math as RenderMapBar. It is called inside the map group, so
	/// its coordinates are group-relative and clipped the same way.
	/// </summary>
	public virtual void displayPlayerIcon()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("Player");
		for (int num = 0; num < array.Length; num++)
		{
			if (!array[num])
			{
				continue;
			}
			float magnitude = Math.vFlat(transform.position - array[num].transform.position).magnitude;
			if (!(magnitude >= worldSize * 100f))
			{
				float angle = Mathf.Atan2(transform.position.x - array[num].transform.position.x, transform.position.z - array[num].transform.position.z) * 57.29578f - 270f - transform.eulerAngles.y;
				float num3 = 0.5f * magnitude * Mathf.Cos(angle * 0.017453292f) / worldSize;
				float num4 = 0.5f * magnitude * Mathf.Sin(angle * 0.017453292f) / worldSize;
				if ((bool)mPlayer && mPlayer.layer == array[num].layer)
				{
					GUI.DrawTexture(new Rect(125f + num3, 110f + num4, 6f, 6f), mapPlayerIcon);
				}
				else
				{
					GUI.DrawTexture(new Rect(125f + num3, 110f + num4, 6f, 6f), mapEnemyIcon);
				}
			}
		}
	}

	public virtual void InitScoreBar()
	{
		scoreBarA = (Texture)Resources.Load("GameGui/GameWindow/scoreBar/Mana", typeof(Texture));
		scoreBarB = (Texture)Resources.Load("GameGui/GameWindow/scoreBar/Score", typeof(Texture));
		scoreBarC = (Texture)Resources.Load("GameGui/GameWindow/scoreBar/Time", typeof(Texture));
		scoreBarD = (Texture)Resources.Load("GameGui/GameWindow/scoreBar/AdvanceMode", typeof(Texture));
	}

	/// <summary>
	/// Unlike the other panels, this switch has no default return. Outside states 1–4 the offset
	/// stays 0 and the bar draws in place.
	/// </summary>
	public virtual void RenderScoreBar()
	{
		int num = default(int);
		switch (showUp)
		{
		case 1:
			num = (int)Mathf.SmoothStep(100f, 0f, 2f * (Time.time - showUpTime));
			break;
		case 2:
			num = 0;
			break;
		case 3:
			num = (int)Mathf.SmoothStep(0f, 100f, 2f * (Time.time - showUpTime));
			break;
		case 4:
			num = 0;
			break;
		}
		int num2 = 0;
		int num3 = 0;
		// A zero game time shows 0:00.
		if (Game.mGameTime != 0f)
		{
			// Abs keeps the clock positive whether mGameTime is a start time or a future deadline.
			// 125 s shows as 2:05, with a gold 0 padding seconds below 10.
			num2 = Mathf.Abs(Mathf.FloorToInt(Time.time - Game.mGameTime));
			num3 = Math.div(num2, 60f);
			num2 %= 60;
		}
		// The group sits at x 300 and slides down from 100 units above the top.
		GUI.BeginGroup(new Rect(300f, (float)(0 - num), 640f, 100f));
		GUI.DrawTexture(new Rect(0f, 10f, 57f, 19f), scoreBarA);
		// Guix.renderGoldenNumber draws each value at the given group position. The true flag is
		// passed only for the padding zero.
		Guix.renderGoldenNumber(115, 8, Game.mGameMana, false);
		GUI.DrawTexture(new Rect(150f, 10f, 56f, 19f), scoreBarB);
		Guix.renderGoldenNumber(270, 8, Game.mGameScore, false);
		GUI.DrawTexture(new Rect(300f, 10f, 128f, 19f), scoreBarC);
		Guix.renderGoldenNumber(388, 8, num3, false);
		Guix.renderGoldenNumber(422, 8, num2, false);
		if (num2 < 10)
		{
			Guix.renderGoldenNumber(410, 8, 0, true);
		}
		if (Game.useAdvanceMode && Game.mGameType == 5)
		{
			GUI.DrawTexture(new Rect(455f, 0f, 180f, 36f), scoreBarD);
		}
		GUI.EndGroup();
	}

	public virtual void InitTargetBar()
	{
		targetBarA = (Texture)Resources.Load("GameGui/Icons/TargetAvatar/Plants/Carron", typeof(Texture));
		targetBarB = (Texture)Resources.Load("GameGui/GameWindow/targetBar/BG", typeof(Texture));
		targetBarBH = (Texture)Resources.Load("GameGui/GameWindow/targetBar/HP1", typeof(Texture));
		targetBarC = (Texture)Resources.Load("GameGui/GameWindow/targetBar/HP2", typeof(Texture));
		targetBarD = (Texture)Resources.Load("GameGui/GameWindow/targetBar/HP3", typeof(Texture));
		targetMhpA = (Texture)Resources.Load("GameGui/GameWindow/targetBar/MHP1", typeof(Texture));
		targetMhpB = (Texture)Resources.Load("GameGui/GameWindow/targetBar/MHP2", typeof(Texture));
		targetMhpC = (Texture)Resources.Load("GameGui/GameWindow/targetBar/MHP3", typeof(Texture));
		targetMhpD = (Texture)Resources.Load("GameGui/GameWindow/targetBar/MHP4", typeof(Texture));
		targetTitle = "self";
		targetName = string.Empty;
		targetLastHp = 0;
		targetHPWidth = 122;
		targetMHPMod = 122;
		targetStyle = new GUIStyle();
		targetStyle.font = (Font)Resources.Load("GameGui/Fonts/Berlin24", typeof(Font));
	}

	/// <summary>
	/// Draws only while a target exists. The bar is right-aligned against the virtual width and
	/// slides down from 300 units above the top. The HP fill is cached between frames in
	/// targetLastHp and targetHPWidth.
	/// </summary>
	public virtual void RenderTargetBar()
	{
		if ((bool)targetObject)
		{
			int num = default(int);
			switch (showUp)
			{
			case 1:
				num = (int)Mathf.SmoothStep(300f, 0f, 2f * (Time.time - showUpTime));
				break;
			case 2:
				num = 0;
				break;
			case 3:
				num = (int)Mathf.SmoothStep(0f, 300f, 2f * (Time.time - showUpTime));
				break;
			case 4:
				num = 0;
				break;
			default:
				return;
			}
			// The group spans the whole virtual width, so num2 = textScale is its right edge.
			GUI.BeginGroup(new Rect(0f, (float)(0 - num), textScale, 300f));
			CharacterControl characterControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
			if ((bool)characterControl)
			{
				int num2 = (int)textScale;
				lastTarget = targetObject;
				targetName = characterControl.Name;
				if (Game.mPlayer == lastTarget)
				{
					targetTitle = "Self";
				}
				else if (lastTarget.tag == "NPC")
				{
					targetTitle = "NPC";
				}
				else
				{
					// The title comes from the target's relation: Self for the local player, NPC
					// by tag, Ally on the player's layer, and Enemy otherwise.
					targetTitle = ((!(lastTarget.layer == mPlayer.layer)) ? "Enemy" : "Ally");
				}
				if (lastTarget.tag == "Player")
				{
					targetIsBuddy = PlayerData.isBuddy(characterControl.ownerID);
				}
				// A target without mTargetAvartar shows whatever avatar is left in targetBarA,
				// either the init default or the last target's.
				if ((bool)characterControl.mTargetAvartar)
				{
					targetBarA = characterControl.mTargetAvartar;
				}
				// The max-HP frame width grows with the digit count. For example, mhp 500 gives
				// 122+61 = 183, mhp 5000 gives 244+61 = 305, mhp 50000 gives 366+122 = 488, and
				// anything above 99999 is fixed at 610.
				if (characterControl.mhp > 99999)
				{
					targetMHPMod = 610;
				}
				else if (characterControl.mhp > 9999)
				{
					targetMHPMod = 366 + Mathf.CeilToInt(0.00244f * (float)characterControl.mhp);
				}
				else if (characterControl.mhp > 999)
				{
					targetMHPMod = 244 + Mathf.CeilToInt(0.0122f * (float)characterControl.mhp);
				}
				else if (characterControl.mhp > 99)
				{
					targetMHPMod = 122 + Mathf.CeilToInt(0.122f * (float)characterControl.mhp);
				}
				else
				{
					targetMHPMod = 122;
				}
				// Layout is measured leftward from num2, the right edge: the avatar, the
				// background, then the max-HP frame. The frame is a left cap, a middle stretched
				// to targetMHPMod, and a right cap ending at num2 - 130.
				GUI.DrawTexture(new Rect((float)(num2 - 137), 0f, 138f, 128f), targetBarA);
				GUI.DrawTexture(new Rect((float)(num2 - 293), 0f, 293f, 143f), targetBarB);
				GUI.DrawTexture(new Rect((float)(num2 - 156 - targetMHPMod), 57f, 13f, 24f), targetMhpA);
				GUI.DrawTexture(new Rect((float)(num2 - 143 - targetMHPMod), 57f, (float)targetMHPMod, 24f), targetMhpB);
				GUI.DrawTexture(new Rect((float)(num2 - 143), 57f, 13f, 24f), targetMhpC);
				int num3 = 0;
				// Target statuses draw right to left. Hovering one shows its type, level and
				// remaining seconds under the bar.
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(characterControl.mStatusList);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					if (!(current is statusClass))
					{
						current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(statusClass));
					}
					statusClass status = (statusClass)current;
					// At most 12 icons are shown. On the target bar they run right to left in 26
					// px steps.
					if (num3 < 12 && (bool)status.sIcon)
					{
						GUI.DrawTexture(new Rect((float)(num2 - 180 - 26 * num3), 8f, 24f, 24f), status.sIcon);
						UnityRuntimeServices.Update(enumerator, status);
						// mMousePos is in the unscaled 1024 space, and this group starts at y=0,
						// so a group-relative rect can be hit-tested directly.
						bool flag = new Rect((float)(num2 - 180 - 26 * num3), 8f, 24f, 24f).Contains(mMousePos);
						if (flag)
						{
							timeFont.alignment = TextAnchor.MiddleRight;
							// Example: type slow, level 2 and 4.3 s left read as slow2 / 5sec,
							// since the seconds are rounded up.
							GUI.Label(new Rect((float)(num2 - 385), 80f, 240f, 30f), status.sType + string.Empty + status.sLv + " / " + Mathf.CeilToInt(status.sTime - Time.time) + "sec", timeFont);
							UnityRuntimeServices.Update(enumerator, status);
						}
						num3++;
					}
				}
				string text = targetTitle;
				if (text == "Self")
				{
					targetStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
				}
				else if (text == "Ally")
				{
					targetStyle.normal.textColor = new Color(0.96f, 0.85f, 0.5f, 1f);
				}
				else if (text == "Enemy")
				{
					targetStyle.normal.textColor = new Color(0.87f, 0.4f, 0.4f, 1f);
				}
				else if (text == "NPC")
				{
					targetStyle.normal.textColor = new Color(0.28f, 0.67f, 0.64f, 1f);
				}
				targetStyle.alignment = TextAnchor.MiddleRight;
				// Each name is drawn twice, a dark outline pass and then a white pass at the same
				// rect.
				Guix.renderTextOutline(new Rect((float)(num2 - 400), 25f, 250f, 40f), targetName, targetStyle);
				targetStyle.normal.textColor = new Color(1f, 1f, 1f, 1f);
				GUI.Label(new Rect((float)(num2 - 400), 25f, 250f, 40f), targetName, targetStyle);
				// A live target gets the HP fill and the hp/mhp text. At 0 HP or below, a dead
				// label replaces them.
				if (characterControl.hp > 0)
				{
					if (targetLastHp != characterControl.hp)
					{
						targetLastHp = characterControl.hp;
						// Recomputed only when HP changes. The integer product is divided first,
						// so 183*250/500 gives 91.
						targetHPWidth = Mathf.RoundToInt((float)(targetMHPMod * characterControl.hp / characterControl.mhp));
					}
					// At full HP an extra left cap closes the fill against the frame.
					if (characterControl.hp == characterControl.mhp)
					{
						GUI.DrawTexture(new Rect((float)(num2 - 150 - targetMHPMod), 62f, 7f, 15f), targetBarBH);
					}
					GUI.DrawTexture(new Rect((float)(num2 - 143 - targetHPWidth), 62f, (float)targetHPWidth, 15f), targetBarC);
					GUI.DrawTexture(new Rect((float)(num2 - 143), 62f, 7f, 15f), targetBarD);
					GUI.DrawTexture(new Rect((float)(num2 - 150 - targetMHPMod), 57f, 50f, 26f), targetMhpD);
					targetStyle.alignment = TextAnchor.MiddleLeft;
					targetStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
					Guix.renderTextOutline(new Rect((float)(num2 - 95 - targetMHPMod), 50f, 200f, 36f), characterControl.hp + "/" + characterControl.mhp, targetStyle);
					targetStyle.normal.textColor = new Color(1f, 1f, 1f, 1f);
					GUI.Label(new Rect((float)(num2 - 95 - targetMHPMod), 50f, 200f, 36f), characterControl.hp + "/" + characterControl.mhp, targetStyle);
				}
				else
				{
					GUI.DrawTexture(new Rect((float)(num2 - 150 - targetMHPMod), 55f, 48f, 28f), targetMhpD);
					targetStyle.alignment = TextAnchor.MiddleLeft;
					targetStyle.normal.textColor = new Color(0f, 0f, 0f, 1f);
					Guix.renderTextOutline(new Rect((float)(num2 - 105 - targetMHPMod), 50f, 200f, 36f), "dead", targetStyle);
					targetStyle.normal.textColor = new Color(1f, 1f, 1f, 1f);
					GUI.Label(new Rect((float)(num2 - 105 - targetMHPMod), 50f, 200f, 36f), "dead", targetStyle);
				}
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// Builds the team bar arrays and styles only for game types above 4. RenderTeamBar returns
	/// early for the other types, so it does not touch them there.
	/// </summary>
	public virtual void InitTeamBar()
	{
		bool flag = Game.mGameType > 4;
		if (flag)
		{
			allyChar = new CharacterControl[5];
			allyAvartar = new Texture[5];
			textStyle6 = new GUIStyle();
			textStyle6.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
			textStyle6.alignment = TextAnchor.MiddleLeft;
			textStyle7 = new GUIStyle();
			textStyle7.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/teamBar/TeamBar_Button", typeof(Texture));
			tBarA = (Texture)Resources.Load("GameGui/GameWindow/teamBar/TeamBar_BG", typeof(Texture));
			tBarB = (Texture)Resources.Load("GameGui/GameWindow/teamBar/TeamBar_HP", typeof(Texture));
			tBarBH = (Texture)Resources.Load("GameGui/GameWindow/teamBar/TeamBar_Top", typeof(Texture));
			tBarC = (Texture)Resources.Load("GameGui/GameWindow/teamBar/TeamBar_Hit", typeof(Texture));
		}
	}

	/// <summary>
	/// Rebuilds the ally slots from scratch, called from OnEnable and whenever OnGUI sees a new
	/// Game.mPlayer. Team members are found among the siblings of the player under the same parent,
	/// or the siblings of its transformer when transformed.
	/// </summary>
	public virtual void ResetTeamBar()
	{
		bool flag = (bool)Game.mPlayer;
		// The team bar exists only for game types above 4, and is skipped for type 99.
		if (!flag || Game.mGameType <= 4)
		{
			return;
		}
		if (Game.mGameType == 99)
		{
			return;
		}
		// Both arrays are replaced, so members from an earlier player or mission do not linger.
		allyChar = new CharacterControl[5];
		allyAvartar = new Texture[5];
		GameObject gameObject = Game.mPlayer;
		CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		bool flag2 = characterControl.isTransform;
		if (flag2)
		{
			bool flag3 = characterControl.mTransformer != (UnityEngine.Object)null;
			if (flag3)
			{
				// A transformed player is represented by its transformer object, so siblings are
				// searched under that object's parent.
				gameObject = characterControl.mTransformer;
			}
		}
		// The searched object must have a parent, since siblings are enumerated through it.
		Transform parent = gameObject.transform.parent;
		MissionClass data = MissionData.getData(Game.mGameCode);
		// The local player's slot, compared below with each sibling's slot using the mission's
		// team size.
		int playerSlot = Game.getPlayerSlot(PlayerData.UID);
		int num = 0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(parent);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is Transform))
			{
				current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(Transform));
			}
			Transform transform2 = (Transform)current;
			// The player itself is left out, and only Player-tagged siblings are considered.
			bool flag4 = transform2.tag == "Player" && transform2 != gameObject.transform;
			if (flag4)
			{
				CharacterControl characterControl2 = (CharacterControl)transform2.GetComponent(typeof(CharacterControl));
				UnityRuntimeServices.Update(enumerator, transform2);
				bool flag6 = characterControl2;
				if (!flag6)
				{
					continue;
				}
				int playerSlot2 = Game.getPlayerSlot(characterControl2.ownerID);
				// Only characters with a non-zero slot near the local player's slot count as team
				// members. The first 5 fill the bar.
				bool flag7 = playerSlot2 != 0 && Math.div(Mathf.Abs(playerSlot - playerSlot2), data.team) < 6;
				if (flag7)
				{
					bool flag8 = num < 5;
					if (flag8)
					{
						// Matches after the fifth are ignored, and slot order follows the parent's
						// child order.
						allyChar[num] = characterControl2;
						// The avatar path is type plus skin/100, so skins 100–199 share one icon.
						allyAvartar[num] = (Texture)Resources.Load("GameGui/Icons/Heroes/" + characterControl2.Type + (int)(characterControl2.Skin / 100), typeof(Texture));
						num++;
					}
				}
			}
		}
	}

	/// <summary>
	/// Draws one portrait bar per filled ally slot, sliding in from 350 units to the left.
	/// </summary>
	public virtual void RenderTeamBar()
	{
		bool flag = (bool)mPlayer;
		if (!flag || Game.mGameType <= 4)
		{
			return;
		}
		if (Game.mGameType == 99)
		{
			return;
		}
		int num = default(int);
		switch (showUp)
		{
		case 1:
			num = (int)Mathf.SmoothStep(350f, 0f, 2f * (Time.time - showUpTime));
			break;
		case 2:
			num = 0;
			break;
		case 3:
			num = (int)Mathf.SmoothStep(0f, 350f, 2f * (Time.time - showUpTime));
			break;
		case 4:
			num = 0;
			break;
		default:
			return;
		}
		int num2 = 0;
		for (int i = 0; i < 5; i++)
		{
			if (!allyChar[i])
			{
				continue;
			}
			num2++;
			// Bars stack 90 units apart, starting at y 240, counting only the slots that are
			// filled.
			GUI.BeginGroup(new Rect((float)(15 - num), (float)(150 + num2 * 90), 180f, 100f));
			bool flag2 = (bool)allyAvartar[i];
			if (flag2)
			{
				GUI.DrawTexture(new Rect(5f, 10f, 75f, 75f), allyAvartar[i]);
			}
			CharacterControl characterControl = allyChar[i];
			// A transformed ally's stats, name and click target come from its transformed
			// character.
			bool flag3 = characterControl.mTransformChar != (UnityEngine.Object)null;
			if (flag3)
			{
				characterControl = characterControl.mTransformChar;
			}
			// A nonzero myDamage flashes the hit overlay over the portrait.
			bool flag4 = characterControl.myDamage != 0;
			if (flag4)
			{
				GUI.DrawTexture(new Rect(5f, 10f, 75f, 75f), tBarC);
			}
			GUI.DrawTexture(new Rect(0f, 0f, 177f, 89f), tBarA);
			bool flag5 = characterControl.hp > 0;
			if (flag5)
			{
				// Integer division runs first, so 150 of 400 HP gives 92*150/400 = 34 units of
				// fill.
				GUI.DrawTexture(new Rect(82f, 38f, (float)Mathf.FloorToInt((float)(92 * characterControl.hp / characterControl.mhp)), 12f), tBarB);
			}
			GUI.DrawTexture(new Rect(79f, 35f, 35f, 20f), tBarBH);
			textStyle6.normal.textColor = new Color(0.24f, 0.24f, 0.24f, 1f);
			Guix.renderTextOutline(new Rect(91f, 10f, 100f, 30f), characterControl.Name, textStyle6);
			bool flag6 = characterControl.hp > 0;
			if (flag6)
			{
				Guix.renderTextOutline(new Rect(112f, 35f, 120f, 30f), characterControl.hp + "/" + characterControl.mhp, textStyle6);
			}
			else
			{
				Guix.renderTextOutline(new Rect(112f, 35f, 120f, 30f), "dead", textStyle6);
			}
			textStyle6.normal.textColor = new Color(1f, 1f, 1f, 1f);
			GUI.Label(new Rect(91f, 10f, 100f, 30f), characterControl.Name, textStyle6);
			bool flag7 = characterControl.hp > 0;
			if (flag7)
			{
				GUI.Label(new Rect(112f, 35f, 120f, 30f), characterControl.hp + "/" + characterControl.mhp, textStyle6);
			}
			else
			{
				GUI.Label(new Rect(112f, 35f, 120f, 30f), "dead", textStyle6);
			}
			// An invisible button over the portrait shows the hover art and takes the click.
			bool flag8 = GUI.Button(new Rect(5f, 10f, 75f, 75f), string.Empty, textStyle7);
			if (flag8)
			{
				GameObject gameObject = characterControl.gameObject;
				bool flag9 = (bool)gameObject;
				if (flag9)
				{
					// In state 4, clicking a portrait moves the camera to that ally. Clicking the
					// same ally again returns the camera to the player.
					bool flag10 = showUp == 4;
					if (flag10)
					{
						bool flag11 = (bool)mCam;
						if (flag11)
						{
							bool flag12 = gameObject != mCam.target;
							if (flag12)
							{
								mCam.target = gameObject;
							}
							else
							{
								bool flag13 = (bool)Game.mPlayer;
								if (flag13)
								{
									mCam.target = Game.mPlayer;
								}
							}
						}
					}
					else
					{
						bool flag14 = Math.isOnScreen(gameObject);
						if (flag14)
						{
							float sqrMagnitude = Math.vFlat(mPlayer.transform.position - gameObject.transform.position).sqrMagnitude;
							// Otherwise the ally becomes the target only when it is on screen and
							// within 35 flat units (1225 = 35²).
							if (!(sqrMagnitude >= 1225f))
							{
								targetObject = gameObject;
							}
							else
							{
								newGameMessage("Target is too far");
							}
						}
						else
						{
							newGameMessage("Target is off screen");
						}
					}
				}
			}
			GUI.EndGroup();
		}
	}

	/// <summary>
	/// The avatar style sets only hover art, so the avatar button shows nothing until hovered.
	/// </summary>
	public virtual void InitCharacterBar()
	{
		avartarStyle = new GUIStyle();
		avartarStyle.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/CharacterBar/avartar_h", typeof(Texture));
		statusFont = new GUIStyle();
		statusFont.font = (Font)Resources.Load("GameGui/Fonts/Berlin24", typeof(Font));
		statusFont.alignment = TextAnchor.MiddleLeft;
		charBarA = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/BG", typeof(Texture));
		charBarB = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Box", typeof(Texture));
		charBarBH = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Top", typeof(Texture));
		charBarC = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/HP", typeof(Texture));
		charBar6 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/SP", typeof(Texture));
		charBarA2 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/MP", typeof(Texture));
		gem1 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem1", typeof(Texture));
		gem2 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem2", typeof(Texture));
		gem3 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem3", typeof(Texture));
		gem4 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem4", typeof(Texture));
		gem5 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem5", typeof(Texture));
		gem6 = (Texture)Resources.Load("GameGui/GameWindow/CharacterBar/Gem6", typeof(Texture));
	}

	/// <summary>
	/// Needs cData set, since the skin comes from it. Skins 0–99 load suffix 0, and 100–199 load
	/// suffix 1.
	/// </summary>
	public virtual void ResetCharacterBar(string cType)
	{
		CharacterBar_Avartar = (Texture)Resources.Load("GameGui/Icons/Heroes/" + cType + (int)(cData.Skin / 100), typeof(Texture));
	}

	/// <summary>
	/// Draws the local player's panel at the bottom left: slide offset, avatar button, combo gems,
	/// portrait, HP/MP/SP bars, outlined text and status icons.
	/// </summary>
	public virtual void RenderCharacterBar()
	{
		int num = default(int);
		switch (showUp)
		{
		case 1:
			num = (int)Mathf.SmoothStep(300f, 0f, 2f * (Time.time - showUpTime));
			break;
		case 2:
			// State 2 uses absolute Time.time, so the offset is 0 except during the first
			// half-second of play.
			num = (int)((!(Time.time < 0.5f)) ? 0f : Mathf.SmoothStep(300f, 0f, 2f * Time.time));
			break;
		case 3:
			num = (int)Mathf.SmoothStep(0f, 300f, 2f * (Time.time - showUpTime));
			break;
		case 4:
			// State 4 also uses absolute Time.time. The offset reaches 300 after 0.5 s of play,
			// which puts the group at y 1024, past the bottom of the virtual screen.
			num = (int)Mathf.SmoothStep(0f, 300f, 2f * Time.time);
			break;
		default:
			return;
		}
		// A base y of 724 plus a 300-high group ends exactly at the virtual bottom of 1024 when
		// the offset is 0.
		GUI.BeginGroup(new Rect(0f, (float)(724 + num), 450f, 300f));
		GUI.DrawTexture(new Rect(0f, 29f, 284f, 271f), charBarA);
		// The avatar is a button that selects the local player as the target.
		bool flag = GUI.Button(new Rect(0f, 98f, 203f, 202f), string.Empty, avartarStyle);
		if (flag)
		{
			bool flag2 = (bool)Game.mPlayer;
			if (flag2)
			{
				targetObject = Game.mPlayer;
				audio.PlayOneShot(selectSound);
			}
		}
		bool flag3 = mChar.myCommand == "cAttack1";
		if (flag3)
		{
			// During cAttack1, ten steps per second wrap modulo 7 into 0–6 gems. For example, 0.45
			// s rounds to 5 and lights five gems.
			attackRotate = (int)Math.mod(Mathf.RoundToInt(10f * (Time.time - mChar.actionTime)), 7f);
		}
		else
		{
			attackRotate = 0;
		}
		bool flag4 = attackRotate > 0;
		if (flag4)
		{
			// Gems light in order: a count of 3 draws gems 1–3, and a count of 6 draws all of
			// them.
			int num2 = attackRotate;
			if (num2 >= 6)
			{
				GUI.DrawTexture(new Rect(177f, 99f, 41f, 41f), gem6);
			}
			if (num2 >= 5)
			{
				GUI.DrawTexture(new Rect(145f, 71f, 36f, 36f), gem5);
			}
			if (num2 >= 4)
			{
				GUI.DrawTexture(new Rect(110f, 56f, 30f, 31f), gem4);
			}
			if (num2 >= 3)
			{
				GUI.DrawTexture(new Rect(74f, 51f, 27f, 29f), gem3);
			}
			if (num2 >= 2)
			{
				GUI.DrawTexture(new Rect(42f, 53f, 23f, 24f), gem2);
			}
			if (num2 >= 1)
			{
				GUI.DrawTexture(new Rect(17f, 60f, 20f, 21f), gem1);
			}
		}
		bool flag5 = (bool)CharacterBar_Avartar;
		if (flag5)
		{
			GUI.DrawTexture(new Rect(0f, 100f, 200f, 200f), CharacterBar_Avartar);
		}
		GUI.DrawTexture(new Rect(184f, 218f, 165f, 58f), charBarB);
		bool flag6 = mChar.hp > 0;
		if (flag6)
		{
			// The bars are clipped by a group whose width is the fill fraction, so the texture
			// keeps its full size and is cut off, not stretched.
			GUI.BeginGroup(new Rect(197f, 227f, (float)Mathf.FloorToInt((float)(142 * mChar.hp / mChar.mhp)), 15f));
			// Example: 75 of 100 HP gives a 106-unit window over the 142-unit bar.
			GUI.DrawTexture(new Rect(0f, 0f, 142f, 15f), charBarC);
			GUI.EndGroup();
		}
		bool flag7 = mChar.mp > 0;
		if (flag7)
		{
			GUI.BeginGroup(new Rect(192f, 252f, (float)Mathf.FloorToInt((float)(69 * mChar.mp / mChar.mmp)), 15f));
			GUI.DrawTexture(new Rect(0f, 0f, 69f, 15f), charBarA2);
			GUI.EndGroup();
		}
		bool flag8 = mChar.sp > 0;
		if (flag8)
		{
			// SP is treated as a 0–100 scale.
			GUI.BeginGroup(new Rect(264f, 252f, (float)Mathf.FloorToInt((float)(68 * mChar.sp / 100)), 15f));
			GUI.DrawTexture(new Rect(0f, 0f, 68f, 15f), charBar6);
			GUI.EndGroup();
		}
		GUI.DrawTexture(new Rect(192f, 221f, 145f, 56f), charBarBH);
		statusFont.normal.textColor = new Color(0f, 0f, 0f, 1f);
		// These four 1-px-offset dark labels form an outline under the white text drawn after
		// them.
		GUI.Label(new Rect(234f, 190f, 200f, 40f), mChar.Name, statusFont);
		GUI.Label(new Rect(236f, 190f, 200f, 40f), mChar.Name, statusFont);
		GUI.Label(new Rect(234f, 192f, 200f, 40f), mChar.Name, statusFont);
		GUI.Label(new Rect(236f, 192f, 200f, 40f), mChar.Name, statusFont);
		// The HP, MP and SP numbers get the same four-copy outline as the name.
		GUI.Label(new Rect(250f, 215f, 200f, 40f), mChar.hp + "/" + mChar.mhp, statusFont);
		GUI.Label(new Rect(252f, 215f, 200f, 40f), mChar.hp + "/" + mChar.mhp, statusFont);
		GUI.Label(new Rect(250f, 217f, 200f, 40f), mChar.hp + "/" + mChar.mhp, statusFont);
		GUI.Label(new Rect(252f, 217f, 200f, 40f), mChar.hp + "/" + mChar.mhp, statusFont);
		GUI.Label(new Rect(230f, 240f, 100f, 40f), string.Empty + mChar.mp, statusFont);
		GUI.Label(new Rect(232f, 240f, 100f, 40f), string.Empty + mChar.mp, statusFont);
		GUI.Label(new Rect(230f, 242f, 100f, 40f), string.Empty + mChar.mp, statusFont);
		GUI.Label(new Rect(232f, 242f, 100f, 40f), string.Empty + mChar.mp, statusFont);
		GUI.Label(new Rect(290f, 240f, 100f, 40f), string.Empty + mChar.sp, statusFont);
		GUI.Label(new Rect(292f, 240f, 100f, 40f), string.Empty + mChar.sp, statusFont);
		GUI.Label(new Rect(290f, 242f, 100f, 40f), string.Empty + mChar.sp, statusFont);
		GUI.Label(new Rect(292f, 242f, 100f, 40f), string.Empty + mChar.sp, statusFont);
		// The white text is drawn last, at the centre of its four outline copies.
		statusFont.normal.textColor = new Color(1f, 1f, 1f, 1f);
		GUI.Label(new Rect(235f, 191f, 200f, 40f), mChar.Name, statusFont);
		GUI.Label(new Rect(251f, 216f, 200f, 40f), mChar.hp + "/" + mChar.mhp, statusFont);
		GUI.Label(new Rect(231f, 241f, 100f, 40f), string.Empty + mChar.mp, statusFont);
		GUI.Label(new Rect(291f, 241f, 100f, 40f), string.Empty + mChar.sp, statusFont);
		int num6 = 0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mChar.mStatusList);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is statusClass))
			{
				current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(statusClass));
			}
			statusClass status = (statusClass)current;
			// Up to 12 status icons run left to right in 34-unit steps.
			if (num6 < 12 && (bool)status.sIcon)
			{
				GUI.DrawTexture(new Rect((float)(250 + 34 * num6), 161f, 32f, 32f), status.sIcon);
				UnityRuntimeServices.Update(enumerator, status);
				// Unlike the draw rect, the hover test uses absolute y (724 + slide + 161),
				// because mMousePos is not group-relative.
				bool flag9 = new Rect((float)(250 + 34 * num6), (float)(724 + num + 161), 32f, 32f).Contains(mMousePos);
				if (flag9)
				{
					timeFont.alignment = TextAnchor.MiddleLeft;
					GUI.Label(new Rect(240f, 269f, 240f, 30f), status.sType + string.Empty + status.sLv + " / " + Mathf.CeilToInt(status.sTime - Time.time) + "sec", timeFont);
					UnityRuntimeServices.Update(enumerator, status);
				}
				num6++;
			}
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Game messages use a red, slightly translucent, centred style.
	/// </summary>
	public virtual void InitGameMessage()
	{
		gameStyle = new GUIStyle();
		gameStyle.font = (Font)Resources.Load("GameGui/Fonts/Berlin24", typeof(Font));
		gameStyle.normal.textColor = new Color(0.8f, 0.2f, 0.1f, 0.8f);
		gameStyle.alignment = TextAnchor.MiddleCenter;
	}

	public virtual void RenderGameMessege()
	{
		if (optionMenu)
		{
			return;
		}
		if (Event.current.type != EventType.Repaint)
		{
			return;
		}
		// Game messages and notices last 2 s from their last post and are hidden while the menu is
		// open.
		bool flag = gameMessageTime + 2f <= Time.time;
		if (!flag)
		{
			// The label is centred in the virtual width: at 1820 units, the 500-wide label starts
			// at 660.
			GUI.Label(new Rect(0.5f * (textScale - 500f), 260f, 500f, 40f), gameMessage, gameStyle);
		}
	}

	public virtual void newGameMessage(string Message)
	{
		// When "show message" is off, the message is dropped entirely, not queued.
		int num = PlayerPrefs.GetInt("smessage", 1);
		if (num != 0)
		{
			gameMessage = Message;
			gameMessageTime = Time.time;
		}
	}

	public virtual void InitNoticeBar()
	{
		noticeStyle = new GUIStyle();
		noticeStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		noticeStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		noticeStyle.alignment = TextAnchor.MiddleCenter;
		noticeBar = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
	}

	/// <summary>
	/// Draws the notice for 2 s after its last post, only on Repaint and with the menu closed.
	/// </summary>
	public virtual void RenderNoticeBar()
	{
		if (!optionMenu && Event.current.type == EventType.Repaint)
		{
			bool flag = !(noticeMessageTime + 2f <= Time.time);
			if (flag)
			{
				GUI.DrawTexture(new Rect(0.5f * textScale - 220f, 540f, 475f, 102f), noticeBar);
				GUI.Label(new Rect(0.5f * textScale - 200f, 570f, 400f, 40f), noticeMessage, noticeStyle);
			}
		}
	}

	/// <summary>
	/// Posts or refreshes the notice. Unlike newGameMessage, it ignores the show message setting.
	/// </summary>
	public virtual void newNoticeBar(string Notice)
	{
		noticeMessage = Notice;
		noticeMessageTime = Time.time;
	}

	public virtual void InitChatBar()
	{
		textMesage = string.Empty;
		textFieldBG = (Texture)Resources.Load("GameGui/Common/TypeField", typeof(Texture));
		textColorStyle = new GUIStyle();
		textColorStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO28", typeof(Font));
		textFieldStyle = new GUIStyle();
		textFieldStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		chatFontStyle = new GUIStyle();
		chatFontStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		chatFontStyle.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/chatFontBG", typeof(Texture));
		textColor = Chat.TextColor;
		selfTextColor = Chat.SelfColor;
		allyTextColor = Chat.AllyColor;
		enemyTextColor = Chat.EnemyColor;
		guildTextColor = Chat.GuildColor;
		NPCTextColor = Chat.NPCColor;
		systemTextColor = Chat.SystemColor;
	}

	// The mission log in the bottom-left corner, the last 6 lines in their kind's colour; while chat
	// is active, the field (focused by OnGUI) sends its line to the whole mission on Return.
	public virtual void RenderChatBar()
	{
		if (Chat.Initialized)
		{
			// Example: with 10 lines stored, i runs from 4 to 9. The oldest line sits at y 784 and
			// the newest at 934, just above the field at 970.
			int first = Mathf.Max(0, Chat.ChatDisplay.length - 6);
			for (int i = first; i < Chat.ChatDisplay.length; i++)
			{
				ChatEntry entry = (ChatEntry)Chat.ChatDisplay[i];
				// Guild mode wins over the line's type. Other lines are coloured by type, with
				// textColor for the rest.
				if (entry.mode == eChatMode.guild)
					textColorStyle.normal.textColor = guildTextColor;
				else if (entry.type == eChatType.self)
					textColorStyle.normal.textColor = selfTextColor;
				else if (entry.type == eChatType.ally)
					textColorStyle.normal.textColor = allyTextColor;
				else if (entry.type == eChatType.enemy)
					textColorStyle.normal.textColor = enemyTextColor;
				else if (entry.type == eChatType.npc)
					textColorStyle.normal.textColor = NPCTextColor;
				else if (entry.type == eChatType.system)
					textColorStyle.normal.textColor = systemTextColor;
				else
					textColorStyle.normal.textColor = textColor;
				// A name of none prints the text alone. Any other name prints as name: text.
				GUI.Label(new Rect(20f, 964f - 30f * (Chat.ChatDisplay.length - i), 600f, 30f), (entry.name == "none") ? entry.text : (entry.name + ": " + entry.text), textColorStyle);
			}
		}
		if (!Chat.ChatActive)
		{
			return;
		}
		// The Return test is taken before GUI.TextField runs, while Event.current still holds the
		// key event, and only when the field has focus.
		bool send = Event.current.type == EventType.KeyDown && (Event.current.keyCode == KeyCode.Return || Event.current.keyCode == KeyCode.KeypadEnter) && GUI.GetNameOfFocusedControl() == "MissionChatField";
		GUI.DrawTexture(new Rect(10f, 970f, 620f, 44f), textFieldBG);
		GUI.SetNextControlName("MissionChatField");
		textMesage = GUI.TextField(new Rect(20f, 974f, 600f, 36f), textMesage, 100, textFieldStyle);
		if (send)
		{
			// An empty line is not sent, but the field still closes and loses focus.
			if (textMesage != string.Empty)
			{
				Chat.SubmitMisisonChat(cData.Name, textMesage, PlayerData.UID, PlayerData.UID);
			}
			textMesage = string.Empty;
			GUI.FocusControl(string.Empty);
			Chat.ChatActive = false;
			Chat.ChatTimeOut = Time.time + 0.2f;
		}
	}

	/// <summary>
	/// The arrow styles set normal.background, so they show at all times. The close, move and back
	/// styles set only hover art and stay invisible until hovered.
	/// </summary>
	public virtual void InitOptionMenu()
	{
		optionBG = (Texture)Resources.Load("GameGui/GameWindow/optionMenu/optionWindow", typeof(Texture));
		optionMiniBG = (Texture)Resources.Load("GameGui/GameWindow/optionMenu/blankWindow", typeof(Texture));
		closeButton = new GUIStyle();
		closeButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/button_close_h", typeof(Texture));
		checkIcon = (Texture)Resources.Load("GameGui/Common/check", typeof(Texture));
		checkBox = new GUIStyle();
		checkBox.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/checkBox", typeof(Texture));
		checkBox.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/Common/checkBox_h", typeof(Texture));
		numField = (Texture)Resources.Load("GameGui/Common/numField", typeof(Texture));
		optionText = new GUIStyle();
		optionText.font = (Font)Resources.Load("GameGui/Fonts/Century22", typeof(Font));
		optionText.alignment = TextAnchor.MiddleLeft;
		optionText.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		smallOption = new GUIStyle();
		smallOption.font = (Font)Resources.Load("GameGui/Fonts/MsSansSerif18", typeof(Font));
		smallOption.alignment = TextAnchor.MiddleLeft;
		smallOption.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		miniOption = new GUIStyle();
		miniOption.font = (Font)Resources.Load("GameGui/Fonts/MsSansSerif18", typeof(Font));
		miniOption.alignment = TextAnchor.MiddleRight;
		miniOption.normal.textColor = new Color(0.23f, 0.5f, 0.14f, 1f);
		smallText = new GUIStyle();
		smallText.font = (Font)Resources.Load("GameGui/Fonts/Berlin18", typeof(Font));
		smallText.alignment = TextAnchor.MiddleCenter;
		smallText.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		moveButton = new GUIStyle();
		moveButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/button_main_h", typeof(Texture));
		backButton = new GUIStyle();
		backButton.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/button_back_h", typeof(Texture));
		arrowUp = new GUIStyle();
		arrowUp.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/button_up_h", typeof(Texture));
		arrowDown = new GUIStyle();
		arrowDown.normal.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/button_down_h", typeof(Texture));
	}

	public virtual void RenderOptionMenu()
	{
		if (optionMenu)
		{
			// innerOption picks the page: 1 game, 2 video, 3 sound, 4 display, 5 world map, 6
			// about. Any other value shows the main page.
			int num = innerOption;
			if (num == 1)
			{
				RenderGameOption();
			}
			else if (num == 2)
			{
				RenderVideoOption();
			}
			else if (num == 3)
			{
				RenderSoundOption();
			}
			else if (num == 4)
			{
				RenderInterfaceOption();
			}
			else if (num == 5)
			{
				RenderWorldMapOption();
			}
			else if (num == 6)
			{
				RenderAboutOption();
			}
			else
			{
				RenderMainOption();
			}
		}
	}

	/// <summary>
	/// Main page with seven stacked buttons about 45 units apart. The first six open pages 1–6, and
	/// the last quits the application. Application.Quit has no effect in the editor.
	/// </summary>
	public virtual void RenderMainOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			audio.PlayOneShot(toggleSound);
		}
		bool flag2 = GUI.Button(new Rect(107f, 125f, 255f, 47f), string.Empty, moveButton);
		if (flag2)
		{
			innerOption = 1;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag3 = GUI.Button(new Rect(107f, 171f, 255f, 47f), string.Empty, moveButton);
		if (flag3)
		{
			innerOption = 2;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag4 = GUI.Button(new Rect(107f, 216f, 255f, 47f), string.Empty, moveButton);
		if (flag4)
		{
			innerOption = 3;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag5 = GUI.Button(new Rect(107f, 262f, 255f, 47f), string.Empty, moveButton);
		if (flag5)
		{
			innerOption = 4;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag6 = GUI.Button(new Rect(107f, 308f, 255f, 47f), string.Empty, moveButton);
		if (flag6)
		{
			innerOption = 5;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag7 = GUI.Button(new Rect(107f, 351f, 255f, 47f), string.Empty, moveButton);
		if (flag7)
		{
			innerOption = 6;
			audio.PlayOneShot(shuffleSound);
		}
		bool flag8 = GUI.Button(new Rect(107f, 396f, 255f, 47f), string.Empty, moveButton);
		if (flag8)
		{
			audio.PlayOneShot(shuffleSound);
			Application.Quit();
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Game page. Each checkbox row flips its PlayerPrefs key on click, then reads the key again to
	/// draw the tick, so the tick matches the stored value in the same frame. num tracks the row's
	/// y in group coordinates.
	/// </summary>
	public virtual void RenderGameOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			bool flag2 = (bool)cancelSound;
			if (flag2)
			{
				audio.PlayOneShot(cancelSound);
			}
		}
		GUI.DrawTexture(new Rect(80f, 108f, 310f, 376f), optionMiniBG);
		GUI.Label(new Rect(108f, 124f, 300f, 30f), "Game Option", optionText);
		int num = 170;
		GUI.Label(new Rect(152f, (float)num, 300f, 20f), "auto-aim attack <ctrl-r>", smallOption);
		// 174 here equals num + 4, the offset the later rows compute.
		bool flag3 = GUI.Button(new Rect(120f, 174f, 22f, 21f), string.Empty, checkBox);
		if (flag3)
		{
			bool flag4 = PlayerPrefs.GetInt("autoAim", 1) != 0;
			if (flag4)
			{
				PlayerPrefs.SetInt("autoAim", 0);
			}
			else
			{
				PlayerPrefs.SetInt("autoAim", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag5 = PlayerPrefs.GetInt("autoAim", 1) != 0;
		if (flag5)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "auto-aim skill <ctrl-f>", smallOption);
		bool flag6 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag6)
		{
			bool flag7 = PlayerPrefs.GetInt("autoAimSkill", 1) != 0;
			if (flag7)
			{
				PlayerPrefs.SetInt("autoAimSkill", 0);
			}
			else
			{
				PlayerPrefs.SetInt("autoAimSkill", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag8 = PlayerPrefs.GetInt("autoAimSkill", 1) != 0;
		if (flag8)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "show message", smallOption);
		bool flag9 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag9)
		{
			bool flag10 = PlayerPrefs.GetInt("smessage", 1) != 0;
			if (flag10)
			{
				PlayerPrefs.SetInt("smessage", 0);
			}
			else
			{
				PlayerPrefs.SetInt("smessage", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag11 = PlayerPrefs.GetInt("smessage", 1) != 0;
		if (flag11)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "show tutorial <ctrl-t>", smallOption);
		bool flag12 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag12)
		{
			bool flag13 = PlayerPrefs.GetInt("tutorial", 1) != 0;
			if (flag13)
			{
				PlayerPrefs.SetInt("tutorial", 0);
			}
			else
			{
				PlayerPrefs.SetInt("tutorial", 1);
			}
			audio.PlayOneShot(shuffleSound);
			GameObject[] array = GameObject.FindGameObjectsWithTag("Icon");
			for (int num2 = 0; num2 < array.Length; num2++)
			{
				TutorialIcon tutorialIcon = (TutorialIcon)array[num2].GetComponent(typeof(TutorialIcon));
				if ((bool)tutorialIcon)
				{
					tutorialIcon.enabled = PlayerPrefs.GetInt("tutorial", 1) == 1;
				}
			}
		}
		bool flag14 = PlayerPrefs.GetInt("tutorial", 1) != 0;
		if (flag14)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "use low angle <end>", smallOption);
		bool flag15 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag15)
		{
			bool flag16 = PlayerPrefs.GetInt("lowAngle", 0) != 0;
			if (flag16)
			{
				bool flag17 = (bool)mCam;
				if (flag17)
				{
					mCam.lowAngle = false;
				}
				PlayerPrefs.SetInt("lowAngle", 0);
			}
			else
			{
				bool flag18 = (bool)mCam;
				if (flag18)
				{
					mCam.lowAngle = true;
				}
				PlayerPrefs.SetInt("lowAngle", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag19 = PlayerPrefs.GetInt("lowAngle", 0) != 0;
		if (flag19)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 34;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "town channel:", smallOption);
		GUI.DrawTexture(new Rect(300f, (float)(num + 0), 54f, 31f), numField);
		// The field is capped at 5 chars, and the parsed value is clamped to 0–99. Prefs are
		// written only when the value changes, not on every repaint.
		string text = GUI.TextField(new Rect(280f, (float)num, 64f, 32f), string.Empty + PlayerPrefs.GetInt("channel", 0), 5, miniOption);
		int val = Mathf.Clamp(Stringf.getInteger(text), 0, 99);
		int num3 = val;
		int @int = PlayerPrefs.GetInt("channel", 0);
		if (num3 != @int)
		{
			PlayerPrefs.SetInt("channel", val);
		}
		num += 30;
		bool flag20 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag20)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Video page. The quality, anti-alias and shadow labels come from the current quality level.
	/// Only full screen and vivid color can be changed here.
	/// </summary>
	public virtual void RenderVideoOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			bool flag2 = (bool)cancelSound;
			if (flag2)
			{
				audio.PlayOneShot(cancelSound);
			}
		}
		GUI.DrawTexture(new Rect(80f, 108f, 310f, 376f), optionMiniBG);
		GUI.Label(new Rect(108f, 124f, 300f, 30f), "Video Settings", optionText);
		string text = "fastest";
		string text2 = "none";
		string text3 = "off";
		// Levels 1–5 set the labels. Level 0, or any other index, keeps fastest, none and off.
		int qualityLevel = QualitySettings.GetQualityLevel();
		if (qualityLevel == 1)
		{
			text = "fast";
			text2 = "none";
			text3 = "off";
		}
		else if (qualityLevel == 2)
		{
			text = "simple";
			text2 = "none";
			text3 = "simple";
		}
		else if (qualityLevel == 3)
		{
			text = "good";
			text2 = "none";
			text3 = "full";
		}
		else if (qualityLevel == 4)
		{
			text = "beautiful";
			text2 = "2x";
			text3 = "fullx2";
		}
		else if (qualityLevel == 5)
		{
			text = "fantastic";
			text2 = "4x";
			text3 = "fullx4";
		}
		GUI.Label(new Rect(120f, 170f, 240f, 30f), "Resolution :", smallOption);
		GUI.Label(new Rect(105f, 170f, 240f, 30f), string.Empty + Screen.width + "x" + Screen.height, miniOption);
		bool flag3 = GUI.Button(new Rect(120f, 204f, 22f, 21f), string.Empty, checkBox);
		if (flag3)
		{
			Screen.fullScreen = !Screen.fullScreen;
			audio.PlayOneShot(shuffleSound);
		}
		bool fullScreen = Screen.fullScreen;
		if (fullScreen)
		{
			GUI.DrawTexture(new Rect(122f, 206f, 16f, 16f), checkIcon);
		}
		GUI.Label(new Rect(152f, 200f, 300f, 30f), "full screen", smallOption);
		GUI.Label(new Rect(120f, 230f, 240f, 30f), "Graphic Quality :", smallOption);
		GUI.Label(new Rect(105f, 230f, 240f, 30f), string.Empty + text, miniOption);
		GUI.Label(new Rect(120f, 260f, 240f, 30f), "Anti-alias :", smallOption);
		GUI.Label(new Rect(105f, 260f, 240f, 30f), string.Empty + text2, miniOption);
		GUI.Label(new Rect(120f, 290f, 240f, 30f), "Shadow :", smallOption);
		GUI.Label(new Rect(105f, 290f, 240f, 30f), string.Empty + text3, miniOption);
		GUI.Label(new Rect(120f, 320f, 240f, 30f), "Frame rate :", smallOption);
		// frameRate is shown as stored. OnEnable sets it to 0.
		GUI.Label(new Rect(105f, 320f, 240f, 30f), string.Empty + frameRate + " fps", miniOption);
		int num = 350;
		GUI.Label(new Rect(152f, 350f, 300f, 30f), "vivid color <ctrl-v>", smallOption);
		bool flag4 = GUI.Button(new Rect(120f, 354f, 22f, 21f), string.Empty, checkBox);
		if (flag4)
		{
			CameraEffect cameraEffect = (CameraEffect)GetComponent(typeof(CameraEffect));
			bool flag5 = PlayerPrefs.GetInt("vividColor", 1) != 0;
			if (flag5)
			{
				PlayerPrefs.SetInt("vividColor", 0);
				bool flag6 = (bool)cameraEffect;
				if (flag6)
				{
					cameraEffect.useVividColor = false;
				}
			}
			else
			{
				PlayerPrefs.SetInt("vividColor", 1);
				bool flag7 = (bool)cameraEffect;
				if (flag7)
				{
					cameraEffect.useVividColor = true;
				}
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag8 = PlayerPrefs.GetInt("vividColor", 1) != 0;
		if (flag8)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		bool flag9 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag9)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Sound page. The arrow buttons step master and music volume within 0–10, like the keypad
	/// keys. Two checkboxes flip the pvoice and nvoice keys.
	/// </summary>
	public virtual void RenderSoundOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			bool flag2 = (bool)cancelSound;
			if (flag2)
			{
				audio.PlayOneShot(cancelSound);
			}
		}
		GUI.DrawTexture(new Rect(80f, 108f, 310f, 376f), optionMiniBG);
		GUI.Label(new Rect(108f, 124f, 300f, 30f), "Sound Settings", optionText);
		int num = 170;
		GUI.Label(new Rect(120f, (float)num, 240f, 30f), "Sound Volume:", smallOption);
		// The shown volume is read from PlayerPrefs, with Game.volume as the fallback when no key
		// exists.
		GUI.Label(new Rect(300f, (float)num, 30f, 30f), string.Empty + PlayerPrefs.GetInt("volume", Game.volume), miniOption);
		bool flag3 = GUI.Button(new Rect(340f, 170f, 20f, 17f), string.Empty, arrowUp);
		if (flag3)
		{
			Game.volume = Mathf.Clamp(Game.volume + 1, 0, 10);
			PlayerPrefs.SetInt("volume", Game.volume);
			AudioListener.volume = Mathf.Clamp01(0.1f * (float)Game.volume);
			bool flag4 = (bool)tickSound;
			if (flag4)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		bool flag5 = GUI.Button(new Rect(340f, (float)(num + 17), 20f, 17f), string.Empty, arrowDown);
		if (flag5)
		{
			Game.volume = Mathf.Clamp(Game.volume - 1, 0, 10);
			PlayerPrefs.SetInt("volume", Game.volume);
			AudioListener.volume = Mathf.Clamp01(0.1f * (float)Game.volume);
			bool flag6 = (bool)tickSound;
			if (flag6)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		num += 34;
		GUI.Label(new Rect(120f, (float)num, 240f, 30f), "Music Volume:", smallOption);
		GUI.Label(new Rect(300f, (float)num, 30f, 30f), string.Empty + PlayerPrefs.GetInt("music", Game.music), miniOption);
		bool flag7 = GUI.Button(new Rect(340f, (float)num, 20f, 17f), string.Empty, arrowUp);
		if (flag7)
		{
			Game.music = Mathf.Clamp(Game.music + 1, 0, 10);
			PlayerPrefs.SetInt("music", Game.music);
			audio.volume = Mathf.Clamp01(0.1f * (float)Game.music);
			bool flag8 = (bool)tickSound;
			if (flag8)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		bool flag9 = GUI.Button(new Rect(340f, (float)(num + 17), 20f, 17f), string.Empty, arrowDown);
		if (flag9)
		{
			Game.music = Mathf.Clamp(Game.music - 1, 0, 10);
			PlayerPrefs.SetInt("music", Game.music);
			audio.volume = Mathf.Clamp01(0.1f * (float)Game.music);
			bool flag10 = (bool)tickSound;
			if (flag10)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "player voice <ctrl-v>", smallOption);
		bool flag11 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag11)
		{
			bool flag12 = PlayerPrefs.GetInt("pvoice", 1) != 0;
			if (flag12)
			{
				PlayerPrefs.SetInt("pvoice", 0);
			}
			else
			{
				PlayerPrefs.SetInt("pvoice", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag13 = PlayerPrefs.GetInt("pvoice", 1) != 0;
		if (flag13)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "narrator voice <ctrl-v>", smallOption);
		bool flag14 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag14)
		{
			bool flag15 = PlayerPrefs.GetInt("nvoice", 1) != 0;
			if (flag15)
			{
				PlayerPrefs.SetInt("nvoice", 0);
			}
			else
			{
				PlayerPrefs.SetInt("nvoice", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag16 = PlayerPrefs.GetInt("nvoice", 1) != 0;
		if (flag16)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		bool flag17 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag17)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Display page with the name, chat bubble, menu slide and hide-all toggles, plus the camera
	/// speed arrows.
	/// </summary>
	public virtual void RenderInterfaceOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			bool flag2 = (bool)cancelSound;
			if (flag2)
			{
				audio.PlayOneShot(cancelSound);
			}
		}
		GUI.DrawTexture(new Rect(80f, 108f, 310f, 376f), optionMiniBG);
		GUI.Label(new Rect(108f, 124f, 300f, 30f), "Game Display", optionText);
		int num = 170;
		GUI.Label(new Rect(152f, 170f, 300f, 30f), "player name <ctrl-p>", smallOption);
		bool flag3 = GUI.Button(new Rect(120f, 174f, 22f, 21f), string.Empty, checkBox);
		if (flag3)
		{
			PlayerPrefs.SetInt("pname", 1);
			audio.PlayOneShot(shuffleSound);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "character name <ctrl-c>", smallOption);
		bool flag4 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag4)
		{
			bool flag5 = PlayerPrefs.GetInt("cname", 1) != 0;
			if (flag5)
			{
				PlayerPrefs.SetInt("cname", 0);
			}
			else
			{
				PlayerPrefs.SetInt("cname", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag6 = PlayerPrefs.GetInt("cname", 1) != 0;
		if (flag6)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "guild name <ctrl-g>", smallOption);
		bool flag7 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag7)
		{
			bool flag8 = PlayerPrefs.GetInt("gname", 1) != 0;
			if (flag8)
			{
				PlayerPrefs.SetInt("gname", 0);
			}
			else
			{
				PlayerPrefs.SetInt("gname", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag9 = PlayerPrefs.GetInt("gname", 1) != 0;
		if (flag9)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "chat bubble <ctrl-b>", smallOption);
		bool flag10 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag10)
		{
			bool flag11 = PlayerPrefs.GetInt("chatBubble", 1) != 0;
			if (flag11)
			{
				PlayerPrefs.SetInt("chatBubble", 0);
			}
			else
			{
				PlayerPrefs.SetInt("chatBubble", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag12 = PlayerPrefs.GetInt("chatBubble", 1) != 0;
		if (flag12)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		bool flag13 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag13)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "menu slide <ctrl-l>", smallOption);
		bool flag14 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag14)
		{
			bool flag15 = PlayerPrefs.GetInt("menuSlide", 0) != 0;
			if (flag15)
			{
				PlayerPrefs.SetInt("menuSlide", 0);
			}
			else
			{
				PlayerPrefs.SetInt("menuSlide", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		bool flag16 = PlayerPrefs.GetInt("menuSlide", 0) != 0;
		if (flag16)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 300f, 30f), "hide all <ctrl-z>", smallOption);
		bool flag17 = GUI.Button(new Rect(120f, (float)(num + 4), 22f, 21f), string.Empty, checkBox);
		if (flag17)
		{
			bool flag18 = PlayerPrefs.GetInt("display", 1) != 0;
			if (flag18)
			{
				PlayerPrefs.SetInt("display", 0);
			}
			else
			{
				PlayerPrefs.SetInt("display", 1);
			}
			audio.PlayOneShot(shuffleSound);
		}
		// "hide all" is checked when display is 0, the inverse of the stored flag.
		bool flag19 = PlayerPrefs.GetInt("display", 1) == 0;
		if (flag19)
		{
			GUI.DrawTexture(new Rect(122f, (float)(num + 6), 16f, 16f), checkIcon);
		}
		bool flag20 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag20)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		num += 30;
		GUI.Label(new Rect(152f, (float)num, 240f, 30f), "camera speed:", smallOption);
		GUI.Label(new Rect(300f, (float)num, 30f, 30f), string.Empty + PlayerPrefs.GetInt("camRot", 5), miniOption);
		bool flag21 = GUI.Button(new Rect(340f, (float)num, 20f, 17f), string.Empty, arrowUp);
		if (flag21)
		{
			// Camera speed stays within 1–10. CaptureInput reads CameraSpeed directly, so it takes
			// effect without a reload.
			CameraSpeed = Mathf.Clamp(CameraSpeed + 1, 1, 10);
			PlayerPrefs.SetInt("camRot", CameraSpeed);
			bool flag22 = (bool)tickSound;
			if (flag22)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		bool flag23 = GUI.Button(new Rect(340f, (float)(num + 17), 20f, 17f), string.Empty, arrowDown);
		if (flag23)
		{
			CameraSpeed = Mathf.Clamp(CameraSpeed - 1, 1, 10);
			PlayerPrefs.SetInt("camRot", CameraSpeed);
			bool flag24 = (bool)tickSound;
			if (flag24)
			{
				audio.PlayOneShot(tickSound);
			}
		}
		GUI.EndGroup();
	}

	/// <summary>
	/// Loads the world map art and reads the mission's map name and point. If the mission has no
	/// data, these stay as they were, but the ready flag is still set.
	/// </summary>
	public virtual void InitWorldMapOption()
	{
		mWorldMap = (Texture)Resources.Load("GameGui/GameWindow/optionMenu/worldMap", typeof(Texture));
		mMapWindow = (Texture)Resources.Load("GameGui/GameWindow/optionMenu/mapWindow", typeof(Texture));
		mMapPointer = (Texture)Resources.Load("GameGui/GameWindow/optionMenu/mapPointer", typeof(Texture));
		mMapExit = new GUIStyle();
		mMapExit.hover.background = (Texture2D)(Texture)Resources.Load("GameGui/GameWindow/optionMenu/mapExit", typeof(Texture));
		MissionClass data = MissionData.getData(Game.mGameCode);
		if (data != null)
		{
			mMapName = data.mapName;
			mMapCordinate = data.mapCordinate;
		}
		mInnerResourceReady = true;
	}

	public virtual void RenderWorldMapOption()
	{
		// World map textures load lazily on the first frame this page opens, and that frame draws
		// nothing.
		if (!mInnerResourceReady)
		{
			InitWorldMapOption();
			return;
		}
		// The 1024 map texture scrolls so the mission point lands under the pointer. For
		// coordinates (512,512), the map sits at (-142,-282) and the pointer at (370,230), the
		// middle of the 740x460 window.
		int num = Mathf.FloorToInt(-284f * mMapCordinate.x / 1024f);
		int num2 = Mathf.FloorToInt(-564f * mMapCordinate.y / 1024f);
		int num3 = Mathf.FloorToInt(740f * mMapCordinate.x / 1024f);
		int num4 = Mathf.FloorToInt(460f * mMapCordinate.y / 1024f);
		GUI.BeginGroup(new Rect(0.5f * textScale - 370f, 220f, 740f, 460f));
		GUI.DrawTexture(new Rect((float)num, (float)num2, 1024f, 1024f), mWorldMap);
		GUI.DrawTexture(new Rect((float)num3, (float)(num4 + 3), 170f, 62f), mMapPointer);
		GUI.Label(new Rect((float)num3, (float)(num4 + 31), 170f, 20f), mMapName, smallText);
		GUI.EndGroup();
		// The frame is drawn after EndGroup so it overlaps the clipped map edges.
		GUI.DrawTexture(new Rect(0.5f * textScale - 400f, 200f, 800f, 500f), mMapWindow);
		// The exit button also resets innerOption, so the menu next opens on the main page.
		bool flag = GUI.Button(new Rect(0.5f * textScale - 360f, 666f, 74f, 19f), string.Empty, mMapExit);
		if (flag)
		{
			optionMenu = false;
			innerOption = 0;
			bool flag2 = (bool)cancelSound;
			if (flag2)
			{
				audio.PlayOneShot(cancelSound);
			}
		}
	}

	/// <summary>
	/// About page: a title, a close button and a back button only.
	/// </summary>
	public virtual void RenderAboutOption()
	{
		GUI.BeginGroup(new Rect(0.5f * textScale - 236f, 200f, 472f, 561f));
		GUI.DrawTexture(new Rect(0f, 0f, 472f, 561f), optionBG);
		bool flag = GUI.Button(new Rect(330f, 31f, 57f, 52f), string.Empty, closeButton);
		if (flag)
		{
			optionMenu = false;
			audio.PlayOneShot(toggleSound);
		}
		GUI.DrawTexture(new Rect(80f, 108f, 310f, 376f), optionMiniBG);
		GUI.Label(new Rect(108f, 124f, 300f, 30f), "About 12 Tails Online", optionText);
		bool flag2 = GUI.Button(new Rect(189f, 425f, 99f, 40f), string.Empty, backButton);
		if (flag2)
		{
			innerOption = 0;
			audio.PlayOneShot(shuffleSound);
		}
		GUI.EndGroup();
	}
}
