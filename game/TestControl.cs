/*
 * Editor-only test harness that lets a developer pick a character class, level and team in an
 * immediate-mode GUI and spawn that character locally with made-up character data. Init fills the
 * class and team name arrays that OnGUI, CreateNewChar and RPC_createPlayerChar index with
 * selectedType and selectedTeam. The GUI buttons and the legacy Unity networking callbacks all
 * lead to CreateNewChar, which calls RPC_createPlayerChar directly. That method writes fake data
 * through fakeNewCharacterData, instantiates the prefab, wires up the camera and GUI, and sets
 * gameInit so later OnGUI passes show only the respawn panel. Update keeps frame-rate counters and
 * pings serverIp every three seconds.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class TestControl : MonoBehaviour
{
	/// <summary>
	/// Host that Update pings; it can be edited in the Connect row of the pre-game panel.
	/// </summary>
	private string serverIp = "192.168.0.4";
	private int serverPort = 25000;
	private int port = 25000;
	private bool bServer;
	private GameObject playerObject;
	public int customLevel = 10;
	public int customDress = 10;
	public string customItem = "none";
	private string[] classes;
	private string[] teams;
	private int selectedType;
	private int selectedTeam;
	private int nextUID;
	/// <summary>
	/// fps counts frames in the current measuring window. fpsMin ends up holding the longest frame
	/// time of the window and fpsMax the shortest, and Update turns them into rates.
	/// </summary>
	private int fps;
	private int lastPings;
	private int fpsPeak;
	private float fpsMin;
	private float fpsMax = 1f;
	private float pingTime;
	private Ping gamePing;
	private float pingDelay;
	/// <summary>
	/// Stays false until RPC_createPlayerChar completes; it decides which OnGUI panel is drawn.
	/// </summary>
	private bool gameInit;
	private bool bGameCamera;
	private bool bSkyCamera;
	/// <summary>
	/// Counts OnPlayerConnected calls; nothing here ever decrements it.
	/// </summary>
	private int playerCount;
	
	public virtual void Init()
	{
		// The GUI grids return an index into this array, and RPC_createPlayerChar uses the name at
		// that index as the prefab name. Only the first twelve entries have matching cases there.
		classes = new string[] { "Wolf", "Bison", "Panda", "Whale", "Cat", "Chameleon", "Mole", "Rabbit", "Monkey", "Sheep", "Penguin", "Bat", "Carron", "Peppon", "Cacton", "Cactun", "Cocon", "Pumpkon", "Mellon", "Carron_p", "Pumpkin", "PumpkonKing", "Fungon", "Fungko", "Funga", "Mupo_g", "Mupo_r", "MupoCart_g", "MupoCart_r", "EnlagearCart", "SnowMupo", "MadCarron", "MadPeppon", "MadCocon", "Liger", "Liger_m", "Falcon", "Walrus", "Walrus_d", "Panther", "Panther_d", "Leopard", "RedPanda", "Bear", "Owl1", "Owl2", "Mouse", "Warthog", "Alpaca", "Crocodile", "Humpback", "Koala", "Reindeer", "Baboon", "Catfish", "Lemur", "Raccoon", "Skunk", "Duck", "GoatFarmer", "Kangaroo", "PilotMole", "MiniCat", "MiniSheep", "MiniMole1", "MiniMole2", "Turtle1", "Turtle2", "Lizard", "Jerboa", "Hornbill", "Hippo", "Ammonite", "CyborgMole", "BisonCult", "PandaCult", "RabbitCult", "SheepCult", "BatCult", "LadyNoir", "DarkFalcon", "FirstWhale", "SmashBall", "Anubi", "Deadbeagle", "Deadshund", "Deadbull", "Deadcamel", "PharaohCat", "IcePenguin1", "IcePenguin2", "IcePenguin3", "PirateFish", "PirateCrawfish", "ZombieFish", "ZombieCrawfish", "CaptainCrab", "StingBug_r", "StingBug_g", "StingBug2_y", "StingQueen", "StingNest", "StingDune", "NinjaBug_r", "NinjaBug_g", "NinjaBug_y", "NinjaBug_b", "NinjaBug_k", "SamuraiBug1", "SamuraiBug2", "SamuraiBug3", "ShogunBug", "BanditBug1", "BanditBug2", "BanditBug3", "RangerBug_red", "RangerBug_yellow", "RangerBug_pink", "RangerBug_blue", "RangerBug_black", "NeedleBug_r", "NeedleBug_g", "NeedleBug_b", "NeedleBug_o", "NeedleBug_p", "NeedleBug_k", "SilverBug", "SilverQueenBug", "RockBug", "MagmaBug", "LittleFatBug_g", "LittleFatBug_p", "LittleFatBug_y", "FatBug_g", "FatBug_p", "FatBug_y", "FudaBug_b", "FudaBug_r", "KingFudaBug", "RunAwayBug", "WormBug", "WormBug_p", "LeafBug_r", "LeafBug_b", "ForestBug", "FlowerBug1", "PineBug", "XmasBug", "LionBug_g", "LionBug_b", "LionBug_y", "LeoBug_g", "LeoBug_p", "SandBug_r", "SandBug_b", "SandBug_k", "GiantSandBug", "PaperBug1", "PaperBug2", "PaperBug3", "NeonBug", "WaterBug", "PandoraBug", "SkyBug", "SkyBug2", "CrystalBug_r", "CrystalBug_b", "CrystalBug_y", "CrystalBug_g", "CrystalBug2_r", "CrystalBug2_b", "CrystalBug2_y", "CrystalBug2_g", "AncientBug", "AncientBug2", "CoralBug", "CoralBug2", "ReefBug", "ReefBug2", "MokBug", "MokBug2", "GoldenKingBug", "GoldenKingBug2", "NemesisBug", "NemesisBug_a", "NemesisBug2", "NemesisBug2_a", "GenesisSeed", "AutoGyroGun1", "AutoGyroGun2", "AutoGyroGun3", "AutoGyroGun4", "AutoGallonGun", "BarrelBot1", "BarrelBot2", "BarrelBot3", "BarrelBot4", "GallonBot", "GiantGallonBot", "PrototypeKaiser", "KingKaiser", "DevilKaiser", "CamBot", "CutBot", "CarryBot", "FireBot", "SiegeBot", "MissileBot", "GravityBot", "CarrierBot", "RangerRobot", "LightPanther", "Phoenix1", "Phoenix2", "Phoenix3", "Phoenix4", "Gadina1", "Gadina2", "Gadina3", "Gadina4", "Vizie1", "Vizie2", "Vizie3", "Vizie4", "Ja1", "Ja2", "Ja3", "Ja14", "Ja5", "Ja6", "Lavu", "Gaos", "Shade1", "Shade2", "Shade3", "Shade4", "Shade5", "Zerbiras", "FoulElement", "IceDemon", "IceGuardian", "Ewiniar", "BoronKnight", "ChromeKnight", "Germanotta", "KingRodinia", "ClownDemion", "Mhaou", "Menalisa", "Matti", "XunWu", "Fay", "LightGod", "FireGod", "WaterGod", "WindGod", "EarthGod", "ShadowGod", "IceGod", "FakeShadowGod", "EarthAvatar", "FireGod_gm", "WindGod_gm", "MoleTank", "GigaCannon" };
		// CreateNewChar turns the selected index into layers 8 to 11.
		teams = new string[] { "Team1", "Team2", "Team3", "Team4" };
		Game.Init(400);
	}
	
	public virtual void Awake()
	{
		// Outside the editor, and whenever PhotonClient is already initialized, the component
		// disables itself so Update and OnGUI stop running. Init still runs in every case, so the
		// arrays are always filled.
		if (!Application.isEditor)
		{
			base.enabled = false;
		}
		if (PhotonClient.IsInitialized())
		{
			base.enabled = false;
		}
		this.Init();
	}
	
	public virtual void Update()
	{
		fps++;
		// Keeps the longest frame time of the window, in seconds, in fpsMin.
		if (!(Time.deltaTime <= fpsMin))
		{
			fpsMin = Time.deltaTime;
		}
		// Keeps the shortest frame time in fpsMax, which starts each window at 1 second so a
		// normal first frame replaces it.
		if (!(Time.deltaTime >= fpsMax))
		{
			fpsMax = Time.deltaTime;
		}
		// Every 101 frames the window closes. lastPings becomes the average rate: 101 frames over
		// 2 s gives ceil(50.5) = 51. nextUID becomes the slowest rate: a longest frame of 0.05 s
		// gives 20. fpsPeak becomes the fastest rate: a shortest frame of 0.01 s gives 100.
		if (fps > 100)
		{
			lastPings = Mathf.CeilToInt(fps / (Time.time - pingTime));
			fps = 0;
			nextUID = Mathf.CeilToInt(1f / fpsMin);
			fpsPeak = Mathf.CeilToInt(1f / fpsMax);
			fpsMin = 0f;
			fpsMax = 1f;
			// pingTime marks the start of the window; before the first window it is 0, so the
			// first average covers everything since startup.
			pingTime = Time.time;
		}
		// Starts a new Ping at most once every three seconds and replaces the previous gamePing
		// whether or not it has finished.
		if (!(Time.time <= pingDelay + 3f))
		{
			pingDelay = Time.time;
			gamePing = new Ping(serverIp);
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = 0;
		// Before a character exists, the panel offers hosting or connecting plus class, level and
		// team choices. Afterwards it appears only while the main camera's PlayerCameraControl has
		// no target.
		GUILayout.BeginHorizontal(new GUILayoutOption[] {  });
		GUILayout.Space(10f);
		if (!gameInit)
		{
			GUILayout.BeginVertical(new GUILayoutOption[] {  });
			GUILayout.Space(10f);
			// Both buttons spawn a character at once with the current selections, and the return
			// ends this GUI pass before the rest of the layout is drawn.
			if (GUILayout.Button("Start Server", new GUILayoutOption[] {  }))
			{
				this.CreateNewChar();
				return;
			}
			GUILayout.BeginHorizontal(new GUILayoutOption[] {  });
			if (GUILayout.Button("Connect", new GUILayoutOption[] {  }))
			{
				this.CreateNewChar();
				return;
			}
			serverIp = GUILayout.TextField(serverIp, new GUILayoutOption[] { GUILayout.MinWidth(100f) });
			// parseInt turns the edited text back into the port on every GUI pass.
			serverPort = UnityBuiltins.parseInt(GUILayout.TextField(serverPort.ToString(), new GUILayoutOption[] {  }));
			GUILayout.EndHorizontal();
			GUILayout.Space(10f);
			// Ten-column grid over every class name; the chosen cell is the index that
			// RPC_createPlayerChar uses.
			selectedType = GUILayout.SelectionGrid(selectedType, classes, 10, new GUILayoutOption[] {  });
			GUILayout.Space(10f);
			GUILayout.BeginHorizontal(new GUILayoutOption[] {  });
			// The slider value is floored to a whole level in the range 0 to 80, and 0 is labelled
			// as all skills.
			customLevel = ((int) Mathf.Floor(GUILayout.HorizontalSlider((float) customLevel, 0f, 80f, new GUILayoutOption[] { GUILayout.MinWidth(300f) })));
			if (customLevel == 0)
			{
				GUILayout.Label("   all skills", new GUILayoutOption[] { GUILayout.MinWidth(100f) });
			}
			else
			{
				GUILayout.Label(RuntimeServices.op_Addition("   Lv.", customLevel), new GUILayoutOption[] { GUILayout.MinWidth(100f) });
			}
			GUILayout.EndHorizontal();
			GUILayout.Space(10f);
			selectedTeam = GUILayout.SelectionGrid(selectedTeam, teams, 2, new GUILayoutOption[] {  });
			GUILayout.Space(10f);
		}
		else
		{
			// If the main camera has no PlayerCameraControl, main is null and the panel is
			// skipped.
			PlayerCameraControl main = (PlayerCameraControl) Camera.main.GetComponent(typeof(PlayerCameraControl));
			if (main && !main.target)
			{
				GUILayout.BeginVertical(new GUILayoutOption[] {  });
				GUILayout.Space(10f);
				if (GUILayout.Button("Create New Character", new GUILayoutOption[] {  }))
				{
					this.CreateNewChar();
					return;
				}
				selectedType = GUILayout.SelectionGrid(selectedType, classes, 4, new GUILayoutOption[] {  });
				GUILayout.Space(10f);
				GUILayout.BeginHorizontal(new GUILayoutOption[] {  });
				// In the respawn panel the slider runs from 1 to 50, narrower than the pre-game
				// range.
				customLevel = ((int) Mathf.Floor(GUILayout.HorizontalSlider((float) customLevel, 1f, 50f, new GUILayoutOption[] { GUILayout.MinWidth(300f) })));
				if (customLevel == 0)
				{
					GUILayout.Label("   all skills", new GUILayoutOption[] { GUILayout.MinWidth(100f) });
				}
				else
				{
					GUILayout.Label(RuntimeServices.op_Addition("   Lv.", customLevel), new GUILayoutOption[] { GUILayout.MinWidth(100f) });
				}
				GUILayout.EndHorizontal();
				GUILayout.Space(10f);
				selectedTeam = GUILayout.SelectionGrid(selectedTeam, teams, 2, new GUILayoutOption[] {  });
			}
		}
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
	}
	
	public virtual void OnServerInitialized()
	{
		// Legacy Unity networking callback for when this instance starts hosting; it logs the
		// local address and spawns the host's character.
		Debug.Log(RuntimeServices.op_Addition("Server initialized! @", Network.player.ipAddress));
		this.CreateNewChar();
	}
	
	/// <summary>
	/// Runs when a client finishes connecting and spawns its character the same way.
	/// </summary>
	public virtual void OnConnectedToServer()
	{
		print("Conected!");
		this.CreateNewChar();
	}
	
	public virtual void OnDisconnectedFromServer(NetworkDisconnection info)
	{
		// A host clears its own buffered RPCs and network objects and unregisters from the master
		// server. A client only logs whether the connection was lost or closed.
		if (Network.isServer)
		{
			Debug.Log("Local server connection disconnected");
			Network.RemoveRPCs(Network.player);
			Network.DestroyPlayerObjects(Network.player);
			MasterServer.UnregisterHost();
		}
		else if (info == NetworkDisconnection.LostConnection)
		{
			Debug.Log("Lost connection to the server");
		}
		else
		{
			Debug.Log("Successfully diconnected from the server");
		}
	}
	
	public virtual void OnPlayerConnected(NetworkPlayer player)
	{
		string prefix = "Player";
		int num;
		// Post-increment: num keeps the old count, so the first player is logged as Player0 and
		// playerCount becomes 1.
		playerCount = (num = playerCount) + 1;
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(prefix, num), " connected from "), player.ipAddress), ":"), player.port));
	}
	
	public virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		print(RuntimeServices.op_Addition(player, "Disconected!"));
		// Removes the leaving player's buffered RPCs and networked objects so they do not linger
		// for the other peers.
		Network.RemoveRPCs(player);
		Network.DestroyPlayerObjects(player);
	}
	
	public virtual void CreateNewChar()
	{
		// The spawn position comes from Math.getSpawnPos applied to this object's position.
		Vector3 position = Math.getSpawnPos(gameObject.transform.position);
		// The team index is offset by 8, so Team1 uses layer 8 and Team4 layer 11. The value
		// becomes the layer of both the character and the camera.
		int type = selectedTeam + 8;
		// Calls the RPC method as a plain local call with the local Network.player and view id 1,
		// so only this instance spawns the character.
		this.RPC_createPlayerChar(selectedType, position, type, Mathf.FloorToInt((float) customLevel), Mathf.FloorToInt((float) customDress), customItem, Network.player, 1);
	}
	
	[RPC]
	public virtual void RPC_createPlayerChar(int nChar, Vector3 nPosition, int nTeam, int nLevel, int nDress, string nItem, NetworkPlayer nNetworkPlayer, int nViewID)
	{
		// classes[nChar] throws for an index outside the array before any data is written.
		GameObject original = Game.getPrefab(classes[nChar]);
		// Indices 0 to 11 build data for their own class. Any other index builds Bat data at level
		// 1 with dress 1, while the prefab is still the chosen class.
		switch (nChar)
		{
			case 0:
				TestControl.fakeNewCharacterData("Wolf", nLevel, nDress, nItem);
				break;
			case 1:
				TestControl.fakeNewCharacterData("Bison", nLevel, nDress, nItem);
				break;
			case 2:
				TestControl.fakeNewCharacterData("Panda", nLevel, nDress, nItem);
				break;
			case 3:
				TestControl.fakeNewCharacterData("Whale", nLevel, nDress, nItem);
				break;
			case 4:
				TestControl.fakeNewCharacterData("Cat", nLevel, nDress, nItem);
				break;
			case 5:
				TestControl.fakeNewCharacterData("Chameleon", nLevel, nDress, nItem);
				break;
			case 6:
				TestControl.fakeNewCharacterData("Mole", nLevel, nDress, nItem);
				break;
			case 7:
				TestControl.fakeNewCharacterData("Rabbit", nLevel, nDress, nItem);
				break;
			case 8:
				TestControl.fakeNewCharacterData("Monkey", nLevel, nDress, nItem);
				break;
			case 9:
				TestControl.fakeNewCharacterData("Sheep", nLevel, nDress, nItem);
				break;
			case 10:
				TestControl.fakeNewCharacterData("Penguin", nLevel, nDress, nItem);
				break;
			case 11:
				TestControl.fakeNewCharacterData("Bat", nLevel, nDress, nItem);
				break;
			default:
				TestControl.fakeNewCharacterData("Bat", 1, 1, nItem);
				nLevel = 0;
				break;
		}
		// Fixed global player values are set, and slot 0 is selected; fakeNewCharacterData has
		// already filled slot 0 along with every other slot.
		Game.server = 5;
		PlayerData.SLv = 80;
		PlayerData.Rank = 100;
		CharacterData.useCharacter(0);
		GuildData.Init();
		// The prefab is instantiated at the spawn point with no rotation, and its layer carries
		// the team.
		GameObject ch = (GameObject) Instantiate(original, nPosition, Quaternion.identity);
		ch.layer = nTeam;
		ch.tag = "Player";
		// The character is marked as the local, controlled player owned by PlayerData.UID, and
		// vDirection starts at the spawn position. All of this is set before loadCharacterData is
		// called.
		CharacterControl charCtrl = (CharacterControl) ch.GetComponent(typeof(CharacterControl));
		charCtrl.controlledPlayer = nNetworkPlayer;
		charCtrl.isPlayer = true;
		charCtrl.isMine = true;
		charCtrl.ownerID = PlayerData.UID;
		charCtrl.isControlled = true;
		charCtrl.mOriginalLayer = nTeam;
		charCtrl.vDirection = nPosition;
		charCtrl.loadCharacterData();
		// DontRequireReceiver lets the message go out without an error when no script handles
		// EquipMChar.
		ch.SendMessage("EquipMChar", SendMessageOptions.DontRequireReceiver);
		PlayerCameraControl camera = (PlayerCameraControl) Camera.main.GetComponent(typeof(PlayerCameraControl));
		// Giving the camera a target hides the pre-spawn panel in OnGUI until the target is
		// cleared again.
		camera.target = ch;
		GameGui oCam = (GameGui) Camera.main.GetComponent(typeof(GameGui));
		oCam.enabled = true;
		Camera.main.gameObject.layer = nTeam;
		// The game state is set to Normal with game type 99, and the new object is recorded as
		// Game.mPlayer. gameInit then switches OnGUI to the respawn panel.
		Game.mGameState = eGameState.Normal;
		Game.mGameType = 99;
		Game.mPlayer = ch;
		gameInit = true;
	}
	
	/// <summary>
	/// Builds one CharacterDataClass from fixed values plus the requested level, dress number and
	/// optional item, and stores it in all four CharacterData slots.
	/// </summary>
	public static void fakeNewCharacterData(string mType, int nLevel, int nDress, string nItem)
	{
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Creating temporary lv.", nLevel), " "), mType), " Data"));
		CharacterDataClass nData = new CharacterDataClass();
		nData.Init(0);
		nData.fakeData();
		nData.Name = "MashMellow";
		nData.Type = mType;
		nData.Skin = 100;
		nData.Guild = "MojiClan";
		nData.lv = nLevel;
		// exp and nexp both take CharacterData.getNextExp(nLevel).
		nData.exp = CharacterData.getNextExp(nLevel);
		nData.nexp = nData.exp;
		nData.addInventory("f_BigBug", 3);
		nData.addInventory("o_bug1", 1);
		nData.addInventory("o_bug2", 1);
		// For the twelve named types, equipment slots 0, 1 and 3 get fixed names, and some types
		// also set slot 2. Four class-specific items are added whose names end in nDress: Wolf
		// with nDress 10 gives w_wlf10, a_wlf10, c_wlf10 and t_wlf10. Any other type gets no
		// class-specific gear.
		switch (mType)
		{
			case "Wolf":
			{
				nData.equipment[0].name = "w_wlf10";
				nData.equipment[1].name = "a_wlf10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_wlf", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_wlf", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_wlf", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_wlf", nDress), 1);
				break;
			}
			case "Bison":
			{
				nData.equipment[0].name = "w_bsn10";
				nData.equipment[1].name = "a_bsn10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_bsn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_bsn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_bsn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_bsn", nDress), 1);
				break;
			}
			case "Panda":
			{
				nData.equipment[0].name = "w_pnd10";
				nData.equipment[1].name = "a_pnd10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_pnd", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_pnd", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_pnd", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_pnd", nDress), 1);
				break;
			}
			case "Whale":
			{
				nData.equipment[0].name = "w_whl10";
				nData.equipment[1].name = "a_whl10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_whl", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_whl", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_whl", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_whl", nDress), 1);
				break;
			}
			case "Cat":
			{
				nData.equipment[0].name = "w_cat10";
				nData.equipment[1].name = "a_cat10";
				nData.equipment[2].name = "c_cat10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_cat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_cat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_cat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_cat", nDress), 1);
				break;
			}
			case "Chameleon":
			{
				nData.equipment[0].name = "w_chm10";
				nData.equipment[1].name = "a_chm10";
				nData.equipment[2].name = "c_chm10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_chm", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_chm", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_chm", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_chm", nDress), 1);
				break;
			}
			case "Rabbit":
			{
				nData.equipment[0].name = "w_rab10";
				nData.equipment[1].name = "a_rab10";
				nData.equipment[2].name = "c_rab10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_rab", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_rab", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_rab", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_rab", nDress), 1);
				break;
			}
			case "Mole":
			{
				nData.equipment[0].name = "w_mol10";
				nData.equipment[1].name = "a_mol10";
				nData.equipment[2].name = "c_mol10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_mol", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_mol", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_mol", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_mol", nDress), 1);
				break;
			}
			case "Monkey":
			{
				nData.equipment[0].name = "w_mnk10";
				nData.equipment[1].name = "a_mnk10";
				nData.equipment[2].name = "c_mnk10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_mnk", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_mnk", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_mnk", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_mnk", nDress), 1);
				break;
			}
			case "Sheep":
			{
				nData.equipment[0].name = "w_shp10";
				nData.equipment[1].name = "a_shp10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_shp", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_shp", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_shp", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_shp", nDress), 1);
				break;
			}
			case "Penguin":
			{
				nData.equipment[0].name = "w_pgn10";
				nData.equipment[1].name = "a_pgn10";
				nData.equipment[2].name = "c_pgn10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_pgn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_pgn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_pgn", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_pgn", nDress), 1);
				break;
			}
			case "Bat":
			{
				nData.equipment[0].name = "w_bat10";
				nData.equipment[1].name = "a_bat10";
				nData.equipment[3].name = "b_all10";
				nData.addInventory(RuntimeServices.op_Addition("w_bat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("a_bat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("c_bat", nDress), 1);
				nData.addInventory(RuntimeServices.op_Addition("t_bat", nDress), 1);
				break;
			}
		}
		// Twelve shared items from the all, mal and fem sets are added for every type, with the
		// same nDress suffix.
		nData.addInventory(RuntimeServices.op_Addition("w_all", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("a_all", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("c_all", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("t_all", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("w_mal", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("a_mal", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("c_mal", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("t_mal", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("w_fem", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("a_fem", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("c_fem", nDress), 1);
		nData.addInventory(RuntimeServices.op_Addition("t_fem", nDress), 1);
		// The extra item is skipped when it is empty or "none", which is the default value of
		// customItem.
		if (nItem != string.Empty && nItem != "none")
		{
			nData.addInventory(nItem, 1);
		}
		nData.weight = CharacterData.getTypeWeight(mType);
		// updateData runs once weight and inventory are in place and before the data is stored in
		// the slots.
		nData.updateData();
		// The same nData goes into every slot, so whichever slot is selected gives this data.
		CharacterData.cDat0 = nData;
		CharacterData.cDat1 = nData;
		CharacterData.cDat2 = nData;
		CharacterData.cDat3 = nData;
	}
	
	public virtual void Main()
	{
	}
}
