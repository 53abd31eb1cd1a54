using UnityEngine;
using System.Collections;
using Boo.Lang;

/// <summary>
/// The in-game window on the main camera: game messages, the notice bar, the command bar and
/// item menu (each press runs the command coroutine UseCommandGenerator of GameGui.cs), the cast bar, the summon
/// icon, the team bar and the dead menu. Other scripts reach it through GetComponent or by
/// SendMessage to the main camera.
/// </summary>
public partial class GameGui : MonoBehaviour
{
	public GameObject mPlayer;

	public CharacterControl mChar;

	// The selected target, and the ally picked for the elixir and tonic items.
	public GameObject targetObject;

	public GameObject gameObject_2;

	public CharacterDataClass characterDataClass_0;

	// Trade window: int_10 is positive while a trade is open, entries 5 to 9 hold the offered slots.
	public int int_10;

	public InventoryClass[] inventoryClass_0;

	// Time of the last command, for the debounce in UseCommandEnumerator.
	public float float_10;

	// Skills may be used once the window is initialised.
	public bool bool_3;

	// A pending area skill: its name and "Skill".
	public string string_0;

	public string string_1;

	// Aim point handed to doSkill and doEmotion.
	public Vector3 vector3_0;

	// Played when an item cannot be used.
	public AudioClip audioClip_1;

	private bool active;

	private int showUp;

	private float showUpTime;

	private float screenWidth;

	private string nGameMessage;

	private float gameMessageTime;

	private GUIStyle nGameMessageStyle;

	private string noticeText;

	private float noticeTime;

	private GUIStyle noticeStyle;

	private Texture noticeBar;

	private int[] commandList;

	private bool itemMenu;

	private float castStart;

	private float castEnd;

	private CharacterControl summonChar;

	private Texture summonIcon;

	private CharacterControl[] allyChar;

	private bool deadMenu;

	// The pointer's pick: the Player or Enemy under it, and the point it aims at.
	private GameObject mTargetLock;

	private Vector3 aimPoint;

	// The eased key turn of the camera; when the right button last turned it, and last picked a target.
	private float camTurn;

	private float mouseDownTime;

	private float selectTime;

	// The left button as M801's window keeps it: pressed (fire), held 0.3 s (charged), and when it went down.
	private eMouseState mMouseState;

	private float mMouseDownStart;

	public GameGui()
	{
		mouseDownTime = -10f;
		string_0 = "none";
		string_1 = "none";
		vector3_0 = Vector3.zero;
		inventoryClass_0 = new InventoryClass[10];
		nGameMessage = string.Empty;
		noticeText = string.Empty;
		commandList = new int[0];
		allyChar = new CharacterControl[0];
	}

	public virtual void OnEnable()
	{
		GUIUtility.hotControl = 0;
		if (!active)
		{
			StartCoroutine(InitGameGui());
		}
		showUp = 1;
		showUpTime = Time.time;
		targetObject = null;
		ResetCommandBar();
		ResetTeamBar();
	}

	public virtual IEnumerator InitGameGui()
	{
		nGameMessageStyle = new GUIStyle();
		nGameMessageStyle.font = (Font)Resources.Load("GameGui/Fonts/Berlin24", typeof(Font));
		nGameMessageStyle.normal.textColor = new Color(0.8f, 0.2f, 0.1f, 0.8f);
		nGameMessageStyle.alignment = TextAnchor.MiddleCenter;
		noticeStyle = new GUIStyle();
		noticeStyle.font = (Font)Resources.Load("GameGui/Fonts/GMO32", typeof(Font));
		noticeStyle.normal.textColor = new Color(0.23f, 0.2f, 0.14f, 1f);
		noticeStyle.alignment = TextAnchor.MiddleCenter;
		noticeBar = (Texture)Resources.Load("GameGui/Common/noticeBar", typeof(Texture));
		audioClip_1 = (AudioClip)Resources.Load("Sound/GUI/cancel", typeof(AudioClip));
		for (int i = 0; i < inventoryClass_0.Length; i++)
		{
			inventoryClass_0[i] = new InventoryClass();
		}
		yield return null;
		active = true;
		bool_3 = true;
	}

	public virtual void close()
	{
		if (active)
		{
			showUpTime = Time.time;
			showUp = 3;
			targetObject = null;
			itemMenu = false;
		}
	}

	public virtual void disable()
	{
		if (active)
		{
			showUpTime = Time.time;
			showUp = 5;
			targetObject = null;
			itemMenu = false;
		}
	}

	public virtual void Update()
	{
		if (!active || showUp == 3 || showUp == 5 || deadMenu || Chat.ChatActive)
		{
			return;
		}
		// Keys 1 to 9 and 0 run the ten command bar slots.
		for (int i = 0; i < commandList.Length && i < 10; i++)
		{
			if (Input.GetKeyDown(((i + 1) % 10).ToString()))
			{
				StartCoroutine(useCommand(commandList[i]));
			}
		}
		if (!(bool)mPlayer || GUIUtility.hotControl != 0)
		{
			return;
		}
		// As the mission windows pick: between the top bar and the command bar, up to 30 units (40 while the
		// right button goes down, which may pick the player itself); elsewhere the aim is 30 units towards it.
		float scale = (float)Screen.height / 1024f;
		bool overField = new Rect(0f, 30f * scale, Screen.width, Screen.height - 120f * scale).Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		bool right = Input.GetMouseButtonDown(1);
		RaycastHit hit;
		mTargetLock = null;
		aimPoint = mPlayer.transform.position + 30f * Math.getScreenVector(Input.mousePosition).normalized;
		if (overField && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, right ? 40f : 30f, right ? ~6 : ~(6 + (1 << mPlayer.layer))))
		{
			aimPoint = hit.point + new Vector3(0f, hit.normal.y, 0f);
			if (hit.transform.gameObject.tag == "Player" || hit.transform.gameObject.tag == "Enemy")
			{
				mTargetLock = hit.transform.gameObject;
			}
		}
		// The left button, as M801's window: let go within 0.3 s it places a stored area skill at the aim,
		// paying as the command bar pays a skill, else attacks: the target's centre with auto-aim, else what
		// the pointer is on; held 0.3 s it begins the charge, and let go then it releases it.
		if (overField && Input.GetButtonDown("normalAttack") && Game.mGameState == eGameState.Normal)
		{
			mMouseState = eMouseState.fire;
			mMouseDownStart = Time.time;
		}
		Vector3 attackPoint = mMouseState == eMouseState.none ? aimPoint : (PlayerPrefs.GetInt("autoAim", 1) != 0 && (bool)targetObject && targetObject != mPlayer) ? targetObject.collider.bounds.center : (bool)mTargetLock ? mTargetLock.collider.bounds.center : aimPoint;
		if (mMouseState == eMouseState.fire && Input.GetButton("normalAttack") && Time.time >= mMouseDownStart + 0.3f)
		{
			mMouseState = eMouseState.charged;
			mPlayer.SendMessage("doBeginCharge", new UnityScript.Lang.Array(new object[] { attackPoint, targetObject }));
		}
		else if (mMouseState != eMouseState.none && !Input.GetButton("normalAttack"))
		{
			if (mMouseState == eMouseState.charged)
			{
				mPlayer.SendMessage("doReleaseCharge", new UnityScript.Lang.Array(new object[] { attackPoint, targetObject }));
			}
			else if (string_1 == "Skill")
			{
				SkillClass sData = SkillData.getSkill(string_0);
				newGameMessage(sData.cType);
				mPlayer.SendMessage("doSkill", new UnityScript.Lang.Array(new object[] { string_0, aimPoint, targetObject }));
				if (sData.cSP < 0)
				{
					mChar.sp += mChar.hasSkill(404) ? Mathf.CeilToInt(0.5f * sData.cSP) : sData.cSP;
				}
				mChar.mp -= mChar.hasSkill(414) ? Mathf.CeilToInt(0.8f * sData.cMP) : sData.cMP;
				Game.mGameMana -= sData.cMana;
				string_0 = string_1 = "none";
			}
			else
			{
				mPlayer.SendMessage("doNormalAttack", new UnityScript.Lang.Array(new object[] { attackPoint, targetObject }));
			}
			mMouseState = eMouseState.none;
		}
		// A right click selects what is under the pointer (on empty ground it clears the target).
		if (Input.GetButtonDown("selectTarget") && Input.GetKeyDown("mouse 1"))
		{
			targetObject = mTargetLock;
			selectTime = Time.time;
		}
		// The next enemy or ally farther than the target, from the nearest again; an ally starts with the player.
		if (Input.GetButtonDown("cycleEnemy") || Input.GetButtonDown("cycleAlly"))
		{
			bool enemy = Input.GetButtonDown("cycleEnemy");
			GameObject next = (bool)targetObject ? cycleTarget(enemy, (mPlayer.transform.position - targetObject.transform.position).sqrMagnitude + 0.01f) : null;
			targetObject = (bool)next ? next : enemy ? cycleTarget(true, 0f) : mPlayer;
		}
		PlayerCameraControl mCam = (PlayerCameraControl)GetComponent(typeof(PlayerCameraControl));
		if (!(bool)mCam)
		{
			return;
		}
		// A right drag turns the camera with the pointer; the keys and the pad's stick turn it, the keys only
		// from 5 s after a drag, ramping up over 10 s. The wheel zooms.
		if (Input.GetMouseButton(1))
		{
			mCam.rotation = Mathf.Clamp(0.5f * (float)PlayerPrefs.GetInt("camRot", 5) * Input.GetAxis("Mouse X"), -15f, 15f);
			camTurn = 0f;
			if (selectTime <= Time.time - 0.2f)
			{
				mouseDownTime = Time.time;
			}
		}
		else
		{
			float rate = 2f * Input.GetAxis("Analog X") + 1.2f * Mathf.Clamp(0.1f * Mathf.Floor(Time.time - mouseDownTime - 5f), 0f, 1f) * ((Input.GetButton("rotateCamRight") ? 1f : 0f) - (Input.GetButton("rotateCamLeft") ? 1f : 0f));
			camTurn = Mathf.Lerp(camTurn, Mathf.Clamp(rate, -96f * Time.deltaTime, 96f * Time.deltaTime), Time.deltaTime * 3f);
			mCam.rotation = camTurn;
		}
		mCam.zoom = Mathf.Clamp(Input.GetAxis("Mouse ScrollWheel"), -0.3f, 0.3f);
	}

	/// <summary>
	/// The nearest Player or Enemy on screen farther than minRange and within 36 units (squared distances
	/// from the player): an enemy (another layer, targetable, seen, alive) or an ally (the player's layer).
	/// </summary>
	public virtual GameObject cycleTarget(bool enemy, float minRange)
	{
		GameObject next = null;
		float maxRange = 1296f;
		foreach (GameObject go in (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), GameObject.FindGameObjectsWithTag("Player"), GameObject.FindGameObjectsWithTag("Enemy")))
		{
			CharacterControl c = (CharacterControl)go.GetComponent(typeof(CharacterControl));
			float range = (mPlayer.transform.position - go.transform.position).sqrMagnitude;
			if (go.layer > 2 && (go.layer != mPlayer.layer) == enemy && Math.isOnScreen(go) && range > minRange && range < maxRange
				&& (!enemy || (c.recieveTarget && c.getStatus("invisible") == null && c.getStatus("blend") == null && c.getStatus("hide") == null && c.hp > 0)))
			{
				maxRange = range;
				next = go;
			}
		}
		return next;
	}

	public virtual void OnGUI()
	{
		if (!active)
		{
			return;
		}
		mPlayer = Game.mPlayer;
		if ((bool)mPlayer)
		{
			mChar = (CharacterControl)mPlayer.GetComponent(typeof(CharacterControl));
		}
		characterDataClass_0 = CharacterData.current;
		if (showUp == 1 && showUpTime + 1f < Time.time)
		{
			showUp = 2;
		}
		if (showUp == 3 && showUpTime + 1f < Time.time)
		{
			enabled = false;
		}
		GUI.depth = 1;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3((float)Screen.height / 1024f, (float)Screen.height / 1024f, 1f));
		screenWidth = (float)(1024 * Screen.width / Screen.height);
		if (showUp == 1 || showUp == 2)
		{
			RenderCommandBar();
			RenderItemMenu();
			RenderCastBar();
			RenderSummonBar();
			RenderTeamBar();
		}
		RenderTreasure();
		RenderDeadMenu();
		RenderNoticeBar();
		RenderGameMessege();
	}

	/// <summary>
	/// Runs one command: -1 changes back, 20 to 49 use an inventory slot, 50 and up a skill.
	/// </summary>
	public virtual IEnumerator useCommand(int nCommand)
	{
		return new UseCommandGenerator(nCommand, this).GetEnumerator();
	}

	public virtual void ResetCommandBar()
	{
		CharacterDataClass cData = CharacterData.current;
		commandList = (cData != null && cData.command != null) ? (int[])cData.command.Clone() : new int[0];
	}

	public virtual void RenderCommandBar()
	{
		if (!(bool)mPlayer)
		{
			return;
		}
		for (int i = 0; i < commandList.Length && i < 10; i++)
		{
			if (GUI.Button(new Rect(0.5f * screenWidth - 330f + 60f * i, 960f, 56f, 56f), commandName(commandList[i])))
			{
				StartCoroutine(useCommand(commandList[i]));
			}
		}
		if (GUI.Button(new Rect(0.5f * screenWidth + 280f, 960f, 56f, 56f), "Items"))
		{
			itemMenu = !itemMenu;
		}
	}

	private string commandName(int nCommand)
	{
		if (nCommand >= 20 && nCommand < 50)
		{
			return CharacterData.current.inventory[nCommand - 20].name;
		}
		if (nCommand >= 50)
		{
			return SkillData.getSkillFromTree(CharacterData.current.Type, nCommand);
		}
		return string.Empty;
	}

	public virtual void ResetItemMenu()
	{
		itemMenu = false;
	}

	public virtual void RenderItemMenu()
	{
		if (!itemMenu)
		{
			return;
		}
		InventoryClass[] inventory = CharacterData.current.inventory;
		for (int i = 0; i < inventory.Length && i < 30; i++)
		{
			if (inventory[i].name == "none")
			{
				continue;
			}
			if (GUI.Button(new Rect(0.5f * screenWidth - 330f + 66f * (i % 10), 700f + 66f * (i / 10), 62f, 62f), inventory[i].name))
			{
				StartCoroutine(useCommand(20 + i));
			}
		}
	}

	public virtual void DisplayCastBar(float castTime)
	{
		castStart = Time.time;
		castEnd = Time.time + castTime;
	}

	public virtual void RenderCastBar()
	{
		if (castEnd > Time.time)
		{
			int percent = Mathf.RoundToInt(100f * (Time.time - castStart) / (castEnd - castStart));
			GUI.Label(new Rect(0.5f * screenWidth - 100f, 640f, 200f, 30f), "Casting " + percent + "%", noticeStyle);
		}
	}

	public virtual void SetSummonChar(CharacterControl nChar, Texture nIcon)
	{
		summonChar = nChar;
		summonIcon = nIcon;
	}

	public virtual void RenderSummonBar()
	{
		if (!(bool)summonChar)
		{
			return;
		}
		if ((bool)summonIcon)
		{
			GUI.DrawTexture(new Rect(20f, 160f, 64f, 64f), summonIcon);
		}
		GUI.Label(new Rect(90f, 170f, 200f, 40f), summonChar.Name + " " + summonChar.hp + "/" + summonChar.mhp);
	}

	/// <summary>
	/// Collects the other players of the local player's layer, the first five.
	/// </summary>
	public virtual void ResetTeamBar()
	{
		allyChar = new CharacterControl[0];
		if (!(bool)Game.mPlayer || Game.mGameType <= 4)
		{
			return;
		}
		System.Collections.Generic.List<CharacterControl> allies = new System.Collections.Generic.List<CharacterControl>();
		foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player"))
		{
			if (player == Game.mPlayer || player.layer != Game.mPlayer.layer || allies.Count >= 5)
			{
				continue;
			}
			CharacterControl ally = (CharacterControl)player.GetComponent(typeof(CharacterControl));
			if ((bool)ally)
			{
				allies.Add(ally);
			}
		}
		allyChar = allies.ToArray();
	}

	public virtual void RenderTeamBar()
	{
		for (int i = 0; i < allyChar.Length; i++)
		{
			if ((bool)allyChar[i])
			{
				GUI.Label(new Rect(20f, 240f + 40f * i, 260f, 36f), allyChar[i].Name + " " + allyChar[i].hp + "/" + allyChar[i].mhp);
			}
		}
	}

	public virtual void openDeadMenu()
	{
		deadMenu = true;
		itemMenu = false;
	}

	public virtual void closeDeadMenu()
	{
		deadMenu = false;
	}

	/// <summary>
	/// The dead player waits for a revive or releases the spirit; the level's script on this
	/// camera answers onPlayerRelease.
	/// </summary>
	public virtual void RenderDeadMenu()
	{
		if (!deadMenu)
		{
			return;
		}
		GUI.DrawTexture(new Rect(0.5f * screenWidth - 238f, 325f, 475f, 102f), noticeBar);
		GUI.Label(new Rect(0.5f * screenWidth - 200f, 340f, 400f, 40f), "You are knocked out", noticeStyle);
		if (GUI.Button(new Rect(0.5f * screenWidth - 60f, 385f, 120f, 36f), "Release"))
		{
			deadMenu = false;
			SendMessage("onPlayerRelease", mPlayer, SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void RenderGameMessege()
	{
		if (gameMessageTime + 2f > Time.time)
		{
			GUI.Label(new Rect(0.5f * (screenWidth - 500f), 260f, 500f, 40f), nGameMessage, nGameMessageStyle);
		}
	}

	private UnityScript.Lang.Array treasureList;
	private float treasureEndTime;

	/// <summary>Marks the treasure boxes a skill found (Cat.SkillRpcs) on screen for the given seconds.</summary>
	public virtual void displayTreasure(UnityScript.Lang.Array boxes, int seconds)
	{
		treasureList = boxes;
		treasureEndTime = Time.time + seconds;
	}

	public virtual void RenderTreasure()
	{
		if (treasureList == null || Time.time > treasureEndTime || !Camera.main)
		{
			return;
		}
		float scale = 1024f / Screen.height;
		foreach (object box in treasureList)
		{
			if (box is GameObject && (bool)(GameObject)box)
			{
				Vector3 p = Camera.main.WorldToScreenPoint(((GameObject)box).transform.position);
				GUI.Label(new Rect(p.x * scale - 20f, (Screen.height - p.y) * scale - 20f, 40f, 20f), "!");
			}
		}
	}

	/// <summary>The hits of the player's current combo (Panda.SkillDispatch scales a finisher by it).</summary>
	public virtual int getCurrentComboHit()
	{
		return (bool)mChar ? mChar.mComboCount : 0;
	}

	/// <summary>The message PhotonListener sends as newMessage (a ValueEvent's notice).</summary>
	public virtual void newMessage(string Message)
	{
		newGameMessage(Message);
	}

	public virtual void newGameMessage(string Message)
	{
		// With "show message" off, new messages are dropped.
		if (PlayerPrefs.GetInt("smessage", 1) != 0)
		{
			nGameMessage = Message;
			gameMessageTime = Time.time;
		}
	}

	public virtual void RenderNoticeBar()
	{
		if (noticeTime + 2f > Time.time)
		{
			GUI.DrawTexture(new Rect(0.5f * screenWidth - 220f, 540f, 475f, 102f), noticeBar);
			GUI.Label(new Rect(0.5f * screenWidth - 200f, 570f, 400f, 40f), noticeText, noticeStyle);
		}
	}

	public virtual void newNoticeBar(string Notice)
	{
		noticeText = Notice;
		noticeTime = Time.time;
	}

	internal sealed partial class UseCommandGenerator : GenericGenerator<object>
	{
		internal int amuf;

		internal GameGui amug;

		public UseCommandGenerator(int amuf, GameGui amug)
		{
			this.amuf = amuf;
			this.amug = amug;
		}

		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new UseCommandEnumerator(amuf, amug);
		}

		internal sealed partial class UseCommandEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int amsa;

			internal string amsb;

			internal string amsc;

			internal ItemClass amsd;

			internal string amse;

			internal CameraEffect amsg;

			internal string amtx;

			internal int amuf;

			internal GameGui amug;

			public UseCommandEnumerator(int amuf, GameGui amug)
			{
				this.amuf = amuf;
				this.amug = amug;
			}
		}
	}
}
