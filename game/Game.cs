/*
 * Static hub for one game session in a Unity client. It tracks the current, previous and next game
 * ids, codes and player lists, and loads the scene for the next game code. It spawns the local
 * hero, other players' heroes and other actors from network hashtables, and sends the local
 * character's state to the server through PhotonClient. Spawned objects are registered in
 * PhotonClient.ActorNrList by actor number; when mGameType is above 3 they also go into the slot
 * tables and under a TeamN parent whose N is the layer minus 7. getPrefab turns type strings into
 * prefabs and hands mount names to LoadMount. Init has to run before nextGame or the spawners,
 * because it creates the hashtables and coin list they use.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class Game : MonoBehaviour
{
	/// <summary>
	/// Client version: 400 from the static constructor until Init replaces it with the value passed
	/// in.
	/// </summary>
	public static int version;

	public static int server;

	public static int maxLevel;

	/// <summary>
	/// Sound volume, 7 by default; Init reloads it from the PlayerPrefs key volume with the same
	/// fallback.
	/// </summary>
	public static int volume;

	/// <summary>
	/// Music level, 5 by default; Init reloads it from the PlayerPrefs key music with the same
	/// fallback.
	/// </summary>
	public static int music;

	/// <summary>
	/// Current game id; nextGame moves it into mLastGameId and takes mNextGameId in its place.
	/// </summary>
	public static int mGameId;

	/// <summary>
	/// Current game code, rotated by nextGame in the same way as the id; codes from 101 to 939 are
	/// also kept in PlayerPrefs as lastMission.
	/// </summary>
	public static int mGameCode;

	public static int mGameStage;

	/// <summary>
	/// User ids of the players in the current game, in slot order: the id at index i owns slot i +
	/// 1, which is how getPlayerSlot counts.
	/// </summary>
	public static int[] mGamePlayer;

	/// <summary>
	/// Maps a slot number to that slot's GameObject. createPlayer and createPeer fill it when
	/// mGameType is above 3, and getPlayer and getPlayerBySlot read it.
	/// </summary>
	public static Hashtable mGamePlayerList;

	/// <summary>
	/// Maps a slot number to a character name and is filled together with mGamePlayerList;
	/// getPlayerName returns none when a slot has no entry.
	/// </summary>
	public static Hashtable mGamePlayerName;

	/// <summary>
	/// Keyed by object name, such as Player2, not by slot number; each value is the race or type
	/// string the object was spawned from.
	/// </summary>
	public static Hashtable mGamePlayerType;

	/// <summary>
	/// Previous game's id, copied from mGameId by nextGame.
	/// </summary>
	public static int mLastGameId;

	public static int mLastGameCode;

	/// <summary>
	/// Player list of the previous game; nextGame stores the same array reference that mGamePlayer
	/// held.
	/// </summary>
	public static int[] mLastGamePlayer;

	/// <summary>
	/// nextGame copies this into mGameId, so it has to hold the new id before that call.
	/// </summary>
	public static int mNextGameId;

	/// <summary>
	/// Code of the upcoming game: loadNextLevel picks the scene from it, and nextGame makes it the
	/// current code.
	/// </summary>
	public static int mNextGameCode;

	/// <summary>
	/// Player list for the next game; nextGame makes it the current mGamePlayer.
	/// </summary>
	public static int[] mNextGamePlayer;

	/// <summary>
	/// Mode number; values above 3 make createPlayer and createPeer register slots, names and types
	/// and parent the object under a TeamN object.
	/// </summary>
	public static int mGameType;

	/// <summary>
	/// setGameState and onGameComplete write this field directly; only writes made through
	/// MyGameState raise onGameSetup.
	/// </summary>
	public static eGameState mGameState;

	public static float mStateTime;

	/// <summary>
	/// The local hero, assigned by createPlayer; savePlayer and loadPlayer read and write its
	/// CharacterControl.
	/// </summary>
	public static GameObject mPlayer;

	/// <summary>
	/// Actor number of the local hero; createPlayer sets it to 1.
	/// </summary>
	public static int mPlayerActorNr;
	// The local player's actor number under the name damageDisplay reads.
	public static int localPlayerID { get { return mPlayerActorNr; } }

	public static int mPlayerSlot;

	/// <summary>
	/// Team of the local hero; createPlayer sets it to 1 whatever layer the hero ends up on.
	/// </summary>
	public static int mTeam;

	public static float mGameTime;

	public static int mGameScore;

	public static int mGameMana;

	public static bool canUseItem;

	public static bool canUseMount;

	public static bool canChangeChar;

	public static bool canRespawn;

	public static bool canUseCoin;

	public static bool useAdvanceMode;

	public static bool useRandomLoot;

	public static bool useCoin;

	/// <summary>
	/// Created by Init and emptied by nextGame, which also resets useCoin, so coin use never
	/// carries over from one game to the next.
	/// </summary>
	public static Array useCoinList;

	/// <summary>
	/// HP captured by savePlayer and written back by loadPlayer; the MP, SP and KO fields below
	/// travel the same way.
	/// </summary>
	public static int mLastGameHP;

	public static int mLastGameMP;

	public static int mLastGameSP;

	public static int mLastGameKO;

	/// <summary>
	/// Time-out entries copied by savePlayer; loadPlayer appends them to the hero's own list
	/// without clearing that list first.
	/// </summary>
	public static Array mLastGameTimeOutList;

	/// <summary>
	/// Bundle that LoadMount searches first, through TTOMountFallback, before it falls back to
	/// Resources.
	/// </summary>
	public static AssetBundle MountBundle;

	public static bool AllowDiscord;

	public static bool IsReturnToLobby;

	/// <summary>
	/// Chooses between plain and _n scenes for codes 30, 31 and 56 in loadNextLevel. 0 decides by
	/// the local hour, 2 always picks _n, and 1 or any other value picks the plain scene.
	/// </summary>
	public static int timetype;

	/// <summary>
	/// Loot collected in the current game, as comma-joined inventory entries. loadNextLevel empties
	/// it and getMissionItems merges each drop into it.
	/// </summary>
	public static string Zr_mGameLoot;

	public static string JsonStoreZrMLDData;

	public static float Zr_expMultiply;

	/// <summary>
	/// Time.time of the last __AutoSave check, used for its 0.1 second throttle.
	/// </summary>
	public static float __lastSaveT;

	/// <summary>
	/// Start of the snapshot of what __AutoSave last sent. The __last fields below hold the rest,
	/// and a save goes out only when a live value differs from its snapshot.
	/// </summary>
	public static int __lastGil;

	public static int __lastJil;

	public static string __lastInv;

	public static string __lastStg;

	public static int __lastLv;

	public static int __lastExp;

	public static string __lastStat;

	public static string __lastBSt;

	public static string __lastBonus;

	/// <summary>
	/// Signature of the skill array from __IntSig, so __AutoSave can compare skills without keeping
	/// a copy of the array.
	/// </summary>
	public static int __lastSkillSig;

	public static int __lastCmdSig;

	public static int __pvpReadyGid;

	// Rush points and the treasure drops of the team modes.
	public static int mRand;

	public static int mRand2;

	public static int mRand3;

	public static int mGameMode;

	public static int mTreasureCount;

	public static Transform mGameManager;

	public static GameObject mLctControl;

	/// <summary>
	/// Defaults that apply before Init runs. Init overwrites version and reads volume and music
	/// from PlayerPrefs with these same values as fallbacks.
	/// </summary>
	static Game()
	{
		version = 400;
		maxLevel = 95;
		volume = 7;
		music = 5;
	}

	/// <summary>
	/// Creates the shared tables and reads the audio settings. It has to run before nextGame, which
	/// clears useCoinList, and before the spawners register slots with mGameType above 3, since
	/// those index the tables directly.
	/// </summary>
	public static void Init(int nVersion)
	{
		version = nVersion;
		mGamePlayerList = new Hashtable();
		mGamePlayerName = new Hashtable();
		mGamePlayerType = new Hashtable();
		volume = PlayerPrefs.GetInt("volume", 7);
		music = PlayerPrefs.GetInt("music", 5);
		useCoinList = new Array();
	}

	/// <summary>
	/// Maps a user id to its slot and returns the object stored there. Returns null when the table
	/// is missing or the slot has no entry. Because getPlayerSlot answers 1 for an unknown id, such
	/// an id gets slot 1's object.
	/// </summary>
	public static object getPlayer(int UID)
	{
		if (mGamePlayerList == null)
		{
			return null;
		}
		int slot = getPlayerSlot(UID);
		return (slot > 0 && mGamePlayerList.Contains(slot)) ? mGamePlayerList[slot] : null;
	}

	public static object getPlayerBySlot(int nSlot)
	{
		if (mGamePlayerList == null)
		{
			return null;
		}
		return (nSlot > 0 && mGamePlayerList.Contains(nSlot)) ? mGamePlayerList[nSlot] : null;
	}

	/// <summary>
	/// Linear search of mGamePlayer in which the slot is the index plus one. With mGamePlayer =
	/// [501, 777], id 777 gives slot 2; an absent id or a null array gives 1, the same answer as
	/// the first player's id.
	/// </summary>
	public static int getPlayerSlot(int UID)
	{
		if (mGamePlayer != null)
		{
			for (int i = 0; i < mGamePlayer.Length; i++)
			{
				if (mGamePlayer[i] == UID)
				{
					return i + 1;
				}
			}
		}
		return 1;
	}

	/// <summary>
	/// Same slot lookup as getPlayer, done against the name table; returns the string none when the
	/// table is missing or has no entry for the slot.
	/// </summary>
	public static object getPlayerName(int UID)
	{
		if (mGamePlayerName == null)
		{
			return "none";
		}
		int slot = getPlayerSlot(UID);
		return (slot > 0 && mGamePlayerName.Contains(slot)) ? mGamePlayerName[slot] : "none";
	}

	/// <summary>
	/// Rotates the game identity: the current id, code and player list become the last ones, and
	/// the next ones become current. The next fields are not cleared, so a second call copies the
	/// same next values again.
	/// </summary>
	public static void nextGame()
	{
		mLastGameId = mGameId;
		mGameId = mNextGameId;
		mLastGameCode = mGameCode;
		mGameCode = mNextGameCode;
		mLastGamePlayer = mGamePlayer;
		mGamePlayer = mNextGamePlayer;
		// Coin use belongs to a single game, so the flag and list are reset here; useCoinList must
		// already exist from Init.
		useCoin = false;
		useCoinList.Clear();
		// Only codes 101 to 939 are remembered: 305 is stored, while 56 or 940 leaves the earlier
		// lastMission in place.
		if (mGameCode >= 101 && mGameCode < 940)
		{
			PlayerPrefs.SetInt("lastMission", mGameCode);
		}
	}

	/// <summary>
	/// Captures the local hero's HP, MP, SP, KO and time-out list so that loadPlayer can restore
	/// them later. When the hero is transformed, the values come from the CharacterControl on
	/// mTransformer instead.
	/// </summary>
	public static void savePlayer()
	{
		Debug.Log("savePlayer");
		if (mPlayer)
		{
			CharacterControl character = (CharacterControl)mPlayer.GetComponent(typeof(CharacterControl));
			if (character)
			{
				if (!character.isTransform)
				{
					mLastGameHP = character.hp;
					mLastGameMP = character.mp;
					mLastGameSP = character.sp;
					mLastGameKO = character.ko;
					// A new Array each time, so entries from an earlier capture are not mixed in.
					// Items that are not timeOutClass are first coerced through the Boo runtime.
					mLastGameTimeOutList = new Array();
					IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(character.mTimeOutList);
					while (enumerator.MoveNext())
					{
						object current = enumerator.Current;
						object obj = current;
						if (!(obj is timeOutClass))
						{
							obj = RuntimeServices.Coerce(obj, typeof(timeOutClass));
						}
						timeOutClass timeOut = (timeOutClass)obj;
						mLastGameTimeOutList.Add(timeOut);
						UnityRuntimeServices.Update(enumerator, timeOut);
					}
				}
				else if (character.mTransformer != null)
				{
					CharacterControl transformer = (CharacterControl)character.mTransformer.GetComponent(typeof(CharacterControl));
					if (transformer)
					{
						mLastGameHP = transformer.hp;
						mLastGameMP = transformer.mp;
						mLastGameSP = transformer.sp;
						mLastGameKO = transformer.ko;
						mLastGameTimeOutList = new Array();
						IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transformer.mTimeOutList);
						while (enumerator.MoveNext())
						{
							object current2 = enumerator.Current;
							object obj2 = current2;
							if (!(obj2 is timeOutClass))
							{
								obj2 = RuntimeServices.Coerce(obj2, typeof(timeOutClass));
							}
							timeOutClass timeOut = (timeOutClass)obj2;
							mLastGameTimeOutList.Add(timeOut);
							UnityRuntimeServices.Update(enumerator, timeOut);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes the values savePlayer kept back onto the local hero, but only when its
	/// CharacterControl is marked isMine. savePlayer has to have run first, because
	/// mLastGameTimeOutList is not created anywhere else here. HPMPSPKOEvent is called once all
	/// four values and the list are in place.
	/// </summary>
	public static void loadPlayer()
	{
		if (mPlayer)
		{
			CharacterControl character = (CharacterControl)mPlayer.GetComponent(typeof(CharacterControl));
			if (character.isMine)
			{
				character.hp = mLastGameHP;
				character.mp = mLastGameMP;
				character.sp = mLastGameSP;
				character.ko = mLastGameKO;
				IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mLastGameTimeOutList);
				while (enumerator.MoveNext())
				{
					object current = enumerator.Current;
					object obj = current;
					if (!(obj is timeOutClass))
					{
						obj = RuntimeServices.Coerce(obj, typeof(timeOutClass));
					}
					timeOutClass time = (timeOutClass)obj;
					character.mTimeOutList.Add(time);
					UnityRuntimeServices.Update(enumerator, time);
				}
				character.HPMPSPKOEvent();
			}
		}
	}

	/// <summary>
	/// Loads the scene for mNextGameCode, not mGameCode, after clearing the loot string. Codes 30,
	/// 31 and 56 have two scenes each and choose between them by flag. Any code missing from the
	/// switch loads M101_CarronHarvest.
	/// </summary>
	public static void loadNextLevel()
	{
		Zr_mGameLoot = string.Empty;
		Debug.Log("onLoadNextLevel Clear Looted!");
		// flag true selects the plain scene and false the _n scene. With timetype 0 the hour
		// decides: hour 14 gives 14 % 6 = 2, below 3, so _n; hour 16 gives 4, so plain. Hours 0-2,
		// 6-8, 12-14 and 18-20 use _n.
		bool flag = true;
		if (DateTime.Now.Hour % 6 < 3 && timetype == 0)
		{
			flag = false;
		}
		else if (timetype == 1)
		{
			flag = true;
		}
		else if (timetype == 2)
		{
			flag = false;
		}
		// Codes come in groups: 10 and 11 load L scenes, 30 to 36 load G scenes, 51 to 57 load T
		// scenes, and 100 and above load M scenes.
		int code = mNextGameCode;
		switch (code)
		{
		case 10:
			Application.LoadLevel("L10_LobbyNoGuild");
			break;
		case 11:
			Application.LoadLevel("L11_LobbyPlain");
			break;
		case 30:
			if (flag)
			{
				Application.LoadLevel("G30_NoGuild");
			}
			else
			{
				Application.LoadLevel("G30_NoGuild_n");
			}
			break;
		case 31:
			if (flag)
			{
				Application.LoadLevel("G31_GuildPlain");
			}
			else
			{
				Application.LoadLevel("G31_GuildPlain_n");
			}
			break;
		case 32:
			Application.LoadLevel("G32_SnowCamp");
			break;
		case 33:
			Application.LoadLevel("G33_CrystalBeach");
			break;
		case 34:
			Application.LoadLevel("G34_ExcavationCamp");
			break;
		case 35:
			Application.LoadLevel("G35_UndergroundCamp");
			break;
		case 36:
			Application.LoadLevel("G36_ForestCamp");
			break;
		case 51:
			Application.LoadLevel("T51_MainStreet");
			break;
		case 52:
			Application.LoadLevel("T52_CentralSquare");
			break;
		case 53:
			Application.LoadLevel("T53_CityLibrary");
			break;
		case 54:
			Application.LoadLevel("T54_LightPark");
			break;
		case 55:
			Application.LoadLevel("T55_LightPalace");
			break;
		case 56:
			if (flag)
			{
				Application.LoadLevel("T56_PlainColosseum");
			}
			else
			{
				Application.LoadLevel("T56_PlainColosseum_n");
			}
			break;
		case 57:
			Application.LoadLevel("T57_LightTheater");
			break;
		// Code 100 has its own scene but is below the 101 that nextGame needs before it stores a
		// code as lastMission.
		case 100:
			Application.LoadLevel("M100_GameTutorial1");
			break;
		case 101:
			Application.LoadLevel("M101_CarronHarvest");
			break;
		case 102:
			Application.LoadLevel("M102_MupoRoundUp");
			break;
		case 103:
			Application.LoadLevel("M103_BugTrouble");
			break;
		case 104:
			Application.LoadLevel("M104_StingbugNest");
			break;
		case 105:
			Application.LoadLevel("M105_NeedleCave");
			break;
		case 106:
			Application.LoadLevel("M106_BoldasRecruitment");
			break;
		case 107:
			Application.LoadLevel("M107_RequestFromAlcacia");
			break;
		case 108:
			Application.LoadLevel("M108_OneOnOneBout");
			break;
		case 201:
			Application.LoadLevel("M201_MupoFarmWatch");
			break;
		case 202:
			Application.LoadLevel("M202_RunMupoRun");
			break;
		case 203:
			Application.LoadLevel("M203_StartofALongJourney");
			break;
		case 204:
			Application.LoadLevel("M204_HighWayRobbery");
			break;
		case 205:
			Application.LoadLevel("M205_CrossingPlainLagoon1");
			break;
		case 206:
			Application.LoadLevel("M206_GrandTheftMupo1");
			break;
		case 207:
			Application.LoadLevel("M207_TroublingGiant");
			break;
		case 208:
			Application.LoadLevel("M208_DoubleDuel");
			break;
		case 301:
			Application.LoadLevel("M301_FrozenPeppon");
			break;
		case 302:
			Application.LoadLevel("M302_SnowPineForest");
			break;
		case 303:
			Application.LoadLevel("M303_SnowPass");
			break;
		case 304:
			Application.LoadLevel("M304_SamuraiFort");
			break;
		case 305:
			Application.LoadLevel("M305_ItalusAcceptance1");
			break;
		case 306:
			Application.LoadLevel("M306_FireCaveEntrance1");
			break;
		case 307:
			Application.LoadLevel("M307_FireThrone");
			break;
		case 308:
			Application.LoadLevel("M308_TripleTrouble");
			break;
		case 401:
			Application.LoadLevel("M401_DownFromVolcano1");
			break;
		case 402:
			Application.LoadLevel("M402_DesertPath1");
			break;
		case 403:
			Application.LoadLevel("M403_CactonGarden");
			break;
		case 404:
			Application.LoadLevel("M404_SandOasis");
			break;
		case 405:
			Application.LoadLevel("M405_WindValleyEntrance1");
			break;
		case 406:
			Application.LoadLevel("M406_WindValley");
			break;
		case 407:
			Application.LoadLevel("M407_CatchTheWind");
			break;
		case 408:
			Application.LoadLevel("M408_DesertSurvival");
			break;
		case 501:
			Application.LoadLevel("M501_ThroughTheSwamp1");
			break;
		case 502:
			Application.LoadLevel("M502_ToTheBeach");
			break;
		case 503:
			Application.LoadLevel("M503_TwoTurtleSages");
			break;
		case 504:
			Application.LoadLevel("M504_WaterTemple");
			break;
		case 505:
			Application.LoadLevel("M505_SunkenCity1");
			break;
		case 506:
			Application.LoadLevel("M506_PearlPalace");
			break;
		case 507:
			Application.LoadLevel("M507_AnemoneDecision");
			break;
		case 508:
			Application.LoadLevel("M508_SmashBall");
			break;
		case 601:
			Application.LoadLevel("M601_FlightBackToTheCity");
			break;
		case 602:
			Application.LoadLevel("M602_HighWayBlockade");
			break;
		case 603:
			Application.LoadLevel("M603_ShadeInTheCity1");
			break;
		case 604:
			Application.LoadLevel("M604_SmashingPumpkon");
			break;
		case 605:
			Application.LoadLevel("M605_LightGardenDefense");
			break;
		case 606:
			Application.LoadLevel("M606_WalrusGoneMad");
			break;
		case 607:
			Application.LoadLevel("M607_MessageFromShadow");
			break;
		case 608:
			Application.LoadLevel("M608_FiveOnFiveChallenge");
			break;
		case 701:
			Application.LoadLevel("M701_StrangeNewFoe");
			break;
		case 702:
			Application.LoadLevel("M702_EasternWorldDivide1");
			break;
		case 703:
			Application.LoadLevel("M703_SandDuneTerror");
			break;
		case 704:
			Application.LoadLevel("M704_ZappaBaseEntrance");
			break;
		case 705:
			Application.LoadLevel("M705_InsideZappaBase");
			break;
		case 706:
			Application.LoadLevel("M706_MeetDrZappa");
			break;
		case 707:
			Application.LoadLevel("M707_MachineFromThePast");
			break;
		case 708:
			Application.LoadLevel("M708_SmackRun");
			break;
		case 801:
			Application.LoadLevel("M801_LifeAsAGallonBot");
			break;
		case 802:
			Application.LoadLevel("M802_BoldasFinalTest");
			break;
		case 803:
			Application.LoadLevel("M803_SteelInvader");
			break;
		case 804:
			Application.LoadLevel("M804_LibraryElevator");
			break;
		case 805:
			Application.LoadLevel("M805_LightVaultCleaning");
			break;
		case 806:
			Application.LoadLevel("M806_EnlagearsFlagment");
			break;
		case 807:
			Application.LoadLevel("M807_RemnantOfTime");
			break;
		case 808:
			Application.LoadLevel("M808_MonsterArena");
			break;
		case 901:
			Application.LoadLevel("M901_BurningSnowForest");
			break;
		case 902:
			Application.LoadLevel("M902_MadVegetables");
			break;
		case 903:
			Application.LoadLevel("M903_ShadowPalace1");
			break;
		case 904:
			Application.LoadLevel("M904_BattleWithZerbiras");
			break;
		case 905:
			Application.LoadLevel("M905_DarknessWithIn");
			break;
		case 906:
			Application.LoadLevel("M906_ShadowGodZera1");
			break;
		case 907:
			Application.LoadLevel("M907_ZerasHiddenPlan");
			break;
		case 908:
			Application.LoadLevel("M908_SurprisedAssault");
			break;
		case 911:
			Application.LoadLevel("M911_LavuAttack1");
			break;
		case 912:
			Application.LoadLevel("M912_ArmyTraining");
			break;
		case 913:
			Application.LoadLevel("M913_CarrierSite1");
			break;
		case 914:
			Application.LoadLevel("M914_GuildUnderAttack");
			break;
		case 915:
			Application.LoadLevel("M915_BattleAtGreatPlain");
			break;
		case 916:
			Application.LoadLevel("M916_CityUnderSiege");
			break;
		case 917:
			Application.LoadLevel("M917_WarRepose1");
			break;
		case 918:
			Application.LoadLevel("M918_Decathlon");
			break;
		case 921:
			Application.LoadLevel("M921_AncientForest1");
			break;
		case 922:
			Application.LoadLevel("M922_DancingHippos");
			break;
		case 923:
			Application.LoadLevel("M923_WarInTheForest");
			break;
		case 924:
			Application.LoadLevel("M924_LostWoods1");
			break;
		case 925:
			Application.LoadLevel("M925_WrathOfTitan1");
			break;
		case 926:
			Application.LoadLevel("M926_WhenWindStops");
			break;
		case 927:
			Application.LoadLevel("M927_SilentEarth");
			break;
		case 928:
			Application.LoadLevel("M928_JungleHunt");
			break;
		case 931:
			Application.LoadLevel("M931_IAmNoKnight");
			break;
		case 932:
			Application.LoadLevel("M932_WindHollow1");
			break;
		case 933:
			Application.LoadLevel("M933_MagmaPit1");
			break;
		case 934:
			Application.LoadLevel("M934_LadyNoirDarkRitual1");
			break;
		case 935:
			Application.LoadLevel("M935_TormentWoods1");
			break;
		case 936:
			Application.LoadLevel("M936_CrossingDestiny1");
			break;
		case 937:
			Application.LoadLevel("M937_BattleForTomorrow");
			break;
		case 938:
			Application.LoadLevel("M938_TimesMemories");
			break;
		// Codes from 941 upward have scenes here but lie outside the 101 to 939 range that
		// nextGame stores as lastMission.
		case 941:
			Application.LoadLevel("M941_SkyBug");
			break;
		case 942:
			Application.LoadLevel("M942_CrystalBug");
			break;
		case 943:
			Application.LoadLevel("M943_AncientBug");
			break;
		case 944:
			Application.LoadLevel("M944_CoralBug");
			break;
		case 945:
			Application.LoadLevel("M945_MokBug");
			break;
		case 946:
			Application.LoadLevel("M946_GoldenKingBug");
			break;
		case 947:
			Application.LoadLevel("M947_NemesisBug");
			break;
		case 961:
			Application.LoadLevel("M961_DanceAudition");
			break;
		case 965:
			Application.LoadLevel("M965_UltimateQuiz");
			break;
		case 966:
			Application.LoadLevel("M966_XmasSpecial");
			break;
		case 967:
			Application.LoadLevel("M967_SplashWar");
			break;
		case 968:
			Application.LoadLevel("M968_RoadToWorldCup");
			break;
		case 971:
			Application.LoadLevel("M971_MaohsTomb1");
			break;
		case 972:
			Application.LoadLevel("M972_IceTower1");
			break;
		case 973:
			Application.LoadLevel("M973_PirateCave1");
			break;
		case 981:
			Application.LoadLevel("M981_FireArena");
			break;
		case 982:
			Application.LoadLevel("M982_BattleColosseum");
			break;
		case 983:
			Application.LoadLevel("M983_CrystalDefense");
			break;
		case 984:
			Application.LoadLevel("M984_SteelChaos");
			break;
		case 985:
			Application.LoadLevel("M985_DesolateWar");
			break;
		case 986:
			Application.LoadLevel("M986_FallenShadow");
			break;
		case 987:
			Application.LoadLevel("M987_VictoryBridge");
			break;
		case 988:
			Application.LoadLevel("M988_GuildWar");
			break;
		case 991:
			Application.LoadLevel("M991_ChampionshipArena");
			break;
		case 992:
			Application.LoadLevel("M992_FireLordsOrdeal");
			break;
		case 993:
			Application.LoadLevel("M993_WindsAmusement");
			break;
		// Any unlisted code, including 0 when no next code was set, falls back to the first
		// mission scene.
		default:
			Application.LoadLevel("M101_CarronHarvest");
			break;
		}
	}

	/// <summary>
	/// Builds the local hero from CharacterData.current; data supplies only the spawn pose and
	/// team. It instantiates the race prefab, fills CharacterControl with stats and equipment,
	/// registers the object under actor number 1 and announces it to the server with operation 61.
	/// Returns null for an unknown race or for a prefab without CharacterControl.
	/// </summary>
	public static GameObject createPlayer(Hashtable data)
	{
		Talnerex.__spear931 = false;
		// updateData runs before anything is read from CharacterData.current, so the name, type,
		// stats and equipment below come from the refreshed data.
		CharacterData.current.updateData();
		PlayerData.User = CharacterData.current.Name;
		string type = CharacterData.current.Type;
		string text = type;
		GameObject classbase;
		// Twelve hero races have prefabs, and each path repeats the race name as both folder and
		// asset. Any other type logs an error and returns before anything is spawned.
		if (text == "Wolf")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Wolf", typeof(GameObject));
		}
		else if (text == "Bison")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Bison", typeof(GameObject));
		}
		else if (text == "Panda")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Panda", typeof(GameObject));
		}
		else if (text == "Whale")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Whale", typeof(GameObject));
		}
		else if (text == "Cat")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Cat", typeof(GameObject));
			Debug.Log("Resources Load : Cat");
		}
		else if (text == "Chameleon")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Chameleon", typeof(GameObject));
		}
		else if (text == "Mole")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Mole", typeof(GameObject));
		}
		else if (text == "Rabbit")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Rabbit", typeof(GameObject));
		}
		else if (text == "Monkey")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Monkey", typeof(GameObject));
		}
		else if (text == "Sheep")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sheep", typeof(GameObject));
		}
		else if (text == "Penguin")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Penguin", typeof(GameObject));
		}
		else if (text == "Bat")
		{
			classbase = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Bat", typeof(GameObject));
		}
		else
		{
			Debug.Log("OnCreateChar Error:" + CharacterData.current.Type);
			return null;
		}
		// Default pose is zero position and zero facing, replaced by the position and facing of a
		// StartPoint1 object when the scene has one.
		Vector3 vector = Vector3.zero;
		Vector3 forward = Vector3.zero;
		GameObject startPoint = GameObject.Find("StartPoint1");
		if (startPoint)
		{
			vector = startPoint.transform.position;
			forward = startPoint.transform.forward;
		}
		// Int keys 122 to 124 carry position times 50, so 250 becomes 5.0 units; keys 126 to 128
		// carry facing times 200, so 200 becomes 1.0. __GetI returns int.MinValue for a missing
		// key, and facing is read only when a position was sent.
		int posX = __GetI(data, 122);
		if (posX != int.MinValue)
		{
			vector = new Vector3((float)posX / 50f, (float)__GetI(data, 123) / 50f, (float)__GetI(data, 124) / 50f);
			int dirX = __GetI(data, 126);
			if (dirX != int.MinValue)
			{
				forward = new Vector3((float)dirX / 200f, (float)__GetI(data, 127) / 200f, (float)__GetI(data, 128) / 200f);
			}
		}
		Debug.Log("vector :" + vector);
		Debug.Log("forward :" + forward);
		// When the byte key 75 is present, the byte-keyed copies of the same six values replace
		// the result above. Multiplying by 0.02 and 0.005 equals dividing by 50 and 200. A boxed
		// byte key and a boxed int key are different Hashtable keys, so these are separate entries
		// from those __GetI reads.
		if (data[(byte)75] != null)
		{
			vector = 0.02f * new Vector3(RuntimeServices.UnboxSingle(data[(byte)122]), RuntimeServices.UnboxSingle(data[(byte)123]), RuntimeServices.UnboxSingle(data[(byte)124]));
			forward = 0.005f * new Vector3(RuntimeServices.UnboxSingle(data[(byte)126]), RuntimeServices.UnboxSingle(data[(byte)127]), RuntimeServices.UnboxSingle(data[(byte)128]));
		}
		// Without a StartPoint1 object and without a sent pose, forward is the zero vector, and
		// Quaternion.LookRotation then gives the identity rotation.
		GameObject gameObject2 = (GameObject)Instantiate(classbase, vector, Quaternion.LookRotation(forward));
		Debug.Log("Create :" + gameObject2.name);
		// Layer 1 + 7 = 8 unless byte key 75 names a team, in which case the layer is that value
		// plus 7, so team 2 lands on 9. getEnemyLayer and the TeamN parent name both depend on
		// this offset of 7.
		gameObject2.layer = 1;
		gameObject2.layer += 7;
		if (data[(byte)75] != null)
		{
			gameObject2.layer = RuntimeServices.UnboxInt32(data[(byte)75]) + 7;
		}
		gameObject2.tag = "Player";
		CharacterControl characterControl = (CharacterControl)gameObject2.GetComponent(typeof(CharacterControl));
		if (!(characterControl == null))
		{
			// The local hero always takes actor number 1; any object already registered under 1 is
			// taken out of ActorNrList below before this one goes in.
			characterControl.ActorNr = 1;
			characterControl.Name = CharacterData.current.Name;
			characterControl.Lv = CharacterData.current.lv;
			characterControl.Skin = CharacterData.current.Skin;
			characterControl.ownerID = PlayerData.UID;
			characterControl.ownerName = PlayerData.User;
			characterControl.fName = PlayerData.FamilyName;
			// The guild is passed as name, icon and rank joined with %, the same string form that
			// createPeer passes to readGuildData from key 83.
			if (PlayerData.GID > 0)
			{
				characterControl.readGuildData(GuildData.Name + "%" + GuildData.Icon + "%" + GuildData.Rank);
			}
			characterControl.isPlayer = true;
			characterControl.isControlled = true;
			characterControl.isMine = true;
			characterControl.mOriginalLayer = gameObject2.layer;
			characterControl.vDirection = gameObject2.transform.forward;
			characterControl.hp = CharacterData.current.hp;
			characterControl.mp = CharacterData.current.mp;
			characterControl.sp = CharacterData.current.sp;
			characterControl.ko = CharacterData.current.ko;
			// Current values double as the maxima, so the hero starts with full HP, MP, SP and KO.
			characterControl.mhp = characterControl.hp;
			characterControl.mmp = characterControl.mp;
			characterControl.msp = characterControl.sp;
			characterControl.mko = characterControl.ko;
			characterControl.atk = CharacterData.current.getStat(0);
			characterControl.def = CharacterData.current.getStat(1);
			characterControl.agi = CharacterData.current.getStat(2);
			characterControl.vit = CharacterData.current.getStat(3);
			characterControl.mag = CharacterData.current.getStat(4);
			characterControl.cha = CharacterData.current.getStat(5);
			characterControl.tal = CharacterData.current.getStat(6);
			characterControl.lck = CharacterData.current.getStat(7);
			characterControl.weight = Mathf.FloorToInt(CharacterData.current.weight);
			// Keeps two decimals by truncating: a runspeed of 1.237 gives 123 and then 1.23.
			int num3 = Mathf.FloorToInt(CharacterData.current.runspeed * 100f);
			characterControl.runSpeed = 0.01f * (float)num3;
			characterControl.nPosition = vector;
			characterControl.nSpeed = 0f;
			// resetEquipment runs first. The six slot names are then stored, and each is passed to
			// setEquipment in the order weapon, armor, accessory, boot, trinket, pet.
			characterControl.resetEquipment();
			characterControl.weapon = CharacterData.current.equipment[0].name;
			characterControl.armor = CharacterData.current.equipment[1].name;
			characterControl.accessory = CharacterData.current.equipment[2].name;
			characterControl.boot = CharacterData.current.equipment[3].name;
			characterControl.trinket = CharacterData.current.equipment[4].name;
			characterControl.pet = CharacterData.current.equipment[5].name;
			characterControl.setEquipment(CharacterData.current.equipment[0].name);
			characterControl.setEquipment(CharacterData.current.equipment[1].name);
			characterControl.setEquipment(CharacterData.current.equipment[2].name);
			characterControl.setEquipment(CharacterData.current.equipment[3].name);
			characterControl.setEquipment(CharacterData.current.equipment[4].name);
			characterControl.setEquipment(CharacterData.current.equipment[5].name);
			// Hashtable.Add throws on a key that already exists, so an old entry under actor 1 is
			// removed first. Reading null from the indexer covers both a missing key and a stored
			// null.
			if (PhotonClient.ActorNrList[characterControl.ActorNr] != null)
			{
				PhotonClient.ActorNrList.Remove(characterControl.ActorNr);
			}
			PhotonClient.ActorNrList.Add(characterControl.ActorNr, gameObject2);
			// From here on mPlayer refers to the new hero, which savePlayer and loadPlayer depend
			// on.
			mPlayer = gameObject2;
			mPlayerActorNr = characterControl.ActorNr;
			mTeam = 1;
			characterControl.loadCharacterData();
			Debug.Log("CCT Added");
			// The spawn message re-encodes the actual transform with the scales that createPeer
			// decodes: position times 50 and facing times 200, rounded and passed through
			// PhotonClient.cInt16. A hero at x = 3.14 is sent as 157.
			Vector3 position = mPlayer.transform.position;
			Hashtable hashtable = new Hashtable();
			hashtable.Add((byte)71, CharacterData.current.CID);
			hashtable.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(position.x * 50f)));
			hashtable.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(position.y * 50f)));
			hashtable.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(position.z * 50f)));
			Vector3 forward2 = mPlayer.transform.forward;
			hashtable.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(forward2.x * 200f)));
			hashtable.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(forward2.y * 200f)));
			hashtable.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(forward2.z * 200f)));
			// After the pose come the scene name, the six equipment names, both currencies, both
			// inventories from __SerInv, level, experience, the four pools, eight stats, skill and
			// command arrays, bStat with % replaced by commas, and bonus. Most of the same fields
			// are sent again by __AutoSave.
			hashtable.Add((byte)146, Application.loadedLevelName);
			hashtable.Add((byte)140, CharacterData.current.equipment[0].name);
			hashtable.Add((byte)141, CharacterData.current.equipment[1].name);
			hashtable.Add((byte)142, CharacterData.current.equipment[2].name);
			hashtable.Add((byte)143, CharacterData.current.equipment[3].name);
			hashtable.Add((byte)144, CharacterData.current.equipment[4].name);
			hashtable.Add((byte)145, CharacterData.current.equipment[5].name);
			hashtable.Add((byte)48, PlayerData.Gil);
			hashtable.Add((byte)49, PlayerData.Jil);
			hashtable.Add((byte)117, __SerInv(CharacterData.current.inventory));
			hashtable.Add((byte)55, __SerInv(PlayerData.ItemList));
			hashtable.Add((byte)76, CharacterData.current.lv);
			hashtable.Add((byte)77, CharacterData.current.exp);
			hashtable.Add((byte)101, CharacterData.current.hp);
			hashtable.Add((byte)102, CharacterData.current.mp);
			hashtable.Add((byte)103, CharacterData.current.sp);
			hashtable.Add((byte)104, CharacterData.current.ko);
			hashtable.Add((byte)105, CharacterData.current.getStat(0));
			hashtable.Add((byte)106, CharacterData.current.getStat(1));
			hashtable.Add((byte)107, CharacterData.current.getStat(2));
			hashtable.Add((byte)108, CharacterData.current.getStat(3));
			hashtable.Add((byte)109, CharacterData.current.getStat(4));
			hashtable.Add((byte)110, CharacterData.current.getStat(5));
			hashtable.Add((byte)111, CharacterData.current.getStat(6));
			hashtable.Add((byte)112, CharacterData.current.getStat(7));
			hashtable.Add((byte)118, CharacterData.current.skill);
			hashtable.Add((byte)115, CharacterData.current.bStat.Replace("%", ","));
			hashtable.Add((byte)120, CharacterData.current.bonus);
			hashtable.Add((byte)119, CharacterData.current.command);
			// The final true asks Photon for reliable delivery of operation 61.
			PhotonClient.Connection.OpCustom(61, hashtable, true);
			// Whales grow with five skills, 131 to 134 and 431. Owning n of them gives a mesh
			// scale of 0.8 + 0.05n, capsule height 2 + 0.1n, radius 0.6 + 0.05n and centre height
			// 1.1 + 0.05n. With all five the values are 1.05, 2.5, 0.85 and 1.35.
			if (text == "Whale")
			{
				int num4 = 0;
				if (characterControl.hasSkill(131))
				{
					num4++;
				}
				if (characterControl.hasSkill(132))
				{
					num4++;
				}
				if (characterControl.hasSkill(133))
				{
					num4++;
				}
				if (characterControl.hasSkill(134))
				{
					num4++;
				}
				if (characterControl.hasSkill(431))
				{
					num4++;
				}
				CharacterController characterController = (CharacterController)gameObject2.GetComponent(typeof(CharacterController));
				if ((bool)characterController)
				{
					// The Whale_tri mesh child and the CharacterController capsule are both sized
					// from the same skill count.
					gameObject2.transform.Find("Whale_tri").transform.localScale = Vector3.one * (0.8f + 0.05f * (float)num4);
					characterController.height = 2f + 0.1f * (float)num4;
					characterController.radius = 0.6f + 0.05f * (float)num4;
					float y = 1.1f + 0.05f * (float)num4;
					Vector3 center = characterController.center;
					// center is a struct returned by a property, so it is edited as a copy and
					// assigned back; writing characterController.center.y directly would not
					// compile.
					center.y = y;
					characterController.center = center;
				}
			}
			// Only in modes above 3 is the hero registered by slot. The slot comes from the owner
			// id, the object is renamed Player<slot>, and each table entry is overwritten or
			// added, so a respawn replaces the earlier entry.
			if (mGameType > 3)
			{
				int playerSlot = getPlayerSlot(characterControl.ownerID);
				gameObject2.name = "Player" + playerSlot;
				if (mGamePlayerList.Contains(playerSlot))
				{
					mGamePlayerList[playerSlot] = gameObject2;
				}
				else
				{
					mGamePlayerList.Add(playerSlot, gameObject2);
				}
				if (mGamePlayerName.Contains(playerSlot))
				{
					mGamePlayerName[playerSlot] = characterControl.Name;
				}
				else
				{
					mGamePlayerName.Add(playerSlot, characterControl.Name);
				}
				if (mGamePlayerType.Contains(gameObject2.name))
				{
					mGamePlayerType[gameObject2.name] = type;
				}
				else
				{
					mGamePlayerType.Add(gameObject2.name, type);
				}
				// The team parent is TeamN with N = layer - 7, so layer 8 joins Team1; the parent
				// object is created when it does not exist yet.
				string name = "Team" + (gameObject2.layer - 7);
				GameObject gameObject3 = GameObject.Find(name);
				if (!gameObject3)
				{
					gameObject3 = new GameObject(name);
				}
				gameObject2.transform.parent = gameObject3.transform;
				Debug.Log(gameObject2.name + " created : ID=" + characterControl.ownerID + "With ActorNr: " + characterControl.ActorNr + "@" + vector + " Team : " + gameObject2.layer + "STAT : " + CharacterData.current.stat + "bStat : " + CharacterData.current.bStat + "bonus : " + CharacterData.current.bonus);
			}
			return gameObject2;
		}
		return null;
	}

	/// <summary>
	/// Spawns another player's character from a network hashtable read with int keys. Hero races
	/// take stats, equipment and skills from data. Any other type string goes to getPrefab and is
	/// marked by flag. The method then applies a mount or emote state from key 120, replaces any
	/// object already registered under the same actor number, and registers slot and team as
	/// createPlayer does.
	/// </summary>
	public static GameObject createPeer(Hashtable data)
	{
		object obj = data[73];
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		// Key 73 is decoded with NetworkUtility.DecodeRace for the race check; if no hero race
		// matches, the undecoded string is what gets passed to getPrefab.
		string text = NetworkUtility.DecodeRace((string)obj);
		bool flag = false;
		string text2 = text;
		GameObject original;
		if (text2 == "Wolf")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Wolf", typeof(GameObject));
		}
		else if (text2 == "Bison")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Bison", typeof(GameObject));
		}
		else if (text2 == "Panda")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Panda", typeof(GameObject));
		}
		else if (text2 == "Whale")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Whale", typeof(GameObject));
		}
		else if (text2 == "Cat")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Cat", typeof(GameObject));
		}
		else if (text2 == "Chameleon")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Chameleon", typeof(GameObject));
		}
		else if (text2 == "Mole")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Mole", typeof(GameObject));
		}
		else if (text2 == "Rabbit")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Rabbit", typeof(GameObject));
		}
		else if (text2 == "Monkey")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Monkey", typeof(GameObject));
		}
		else if (text2 == "Sheep")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sheep", typeof(GameObject));
		}
		else if (text2 == "Penguin")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Penguin", typeof(GameObject));
		}
		else if (text2 == "Bat")
		{
			original = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Bat", typeof(GameObject));
		}
		else
		{
			object obj2 = data[73];
			if (!(obj2 is string))
			{
				obj2 = RuntimeServices.Coerce(obj2, typeof(string));
			}
			text = (string)obj2;
			original = getPrefab(text);
			if (!original)
			{
				Debug.Log("OnCreatePeer Error:" + text);
				return null;
			}
			// flag marks a non-hero prefab. Such peers skip keys 113 and 114 and keep whatever
			// nPosition and nSpeed the prefab has.
			flag = true;
		}
		// Same scaling as the byte-key path in createPlayer: 0.02 per unit of position and 0.005
		// per unit of facing.
		Vector3 position = 0.02f * new Vector3(RuntimeServices.UnboxSingle(data[122]), RuntimeServices.UnboxSingle(data[123]), RuntimeServices.UnboxSingle(data[124]));
		Vector3 forward = 0.005f * new Vector3(RuntimeServices.UnboxSingle(data[126]), RuntimeServices.UnboxSingle(data[127]), RuntimeServices.UnboxSingle(data[128]));
		GameObject gameObject = (GameObject)Instantiate(original, position, Quaternion.LookRotation(forward));
		// Layer is the team value from key 75 plus 7, so team 1 is on layer 8 and team 2 on layer
		// 9.
		gameObject.layer = RuntimeServices.UnboxInt32(data[75]);
		gameObject.layer += 7;
		gameObject.tag = "Player";
		CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
		if (!(characterControl == null))
		{
			// The actor number from key 9 is the one under which the object is registered in
			// ActorNrList further down.
			characterControl.ActorNr = RuntimeServices.UnboxInt32(data[9]);
			object obj3 = data[72];
			if (!(obj3 is string))
			{
				obj3 = RuntimeServices.Coerce(obj3, typeof(string));
			}
			characterControl.Name = (string)obj3;
			characterControl.Lv = RuntimeServices.UnboxInt32(data[76]);
			characterControl.Skin = RuntimeServices.UnboxInt32(data[74]);
			characterControl.ownerID = RuntimeServices.UnboxInt32(data[81]);
			object obj4 = data[82];
			if (!(obj4 is string))
			{
				obj4 = RuntimeServices.Coerce(obj4, typeof(string));
			}
			characterControl.ownerName = (string)obj4;
			object obj5 = data[83];
			if (!(obj5 is string))
			{
				obj5 = RuntimeServices.Coerce(obj5, typeof(string));
			}
			// Key 83 carries the guild in the same %-joined form that createPlayer builds for the
			// local hero.
			characterControl.readGuildData((string)obj5);
			characterControl.isPlayer = true;
			characterControl.isControlled = true;
			characterControl.isMine = false;
			characterControl.mOriginalLayer = gameObject.layer;
			characterControl.vDirection = gameObject.transform.forward;
			characterControl.hp = RuntimeServices.UnboxInt32(data[101]);
			characterControl.mp = RuntimeServices.UnboxInt32(data[102]);
			characterControl.sp = RuntimeServices.UnboxInt32(data[103]);
			characterControl.ko = RuntimeServices.UnboxInt32(data[104]);
			// As for the local hero, the starting values double as the maxima.
			characterControl.mhp = characterControl.hp;
			characterControl.mmp = characterControl.mp;
			characterControl.msp = characterControl.sp;
			characterControl.mko = characterControl.ko;
			characterControl.atk = RuntimeServices.UnboxInt32(data[105]);
			characterControl.def = RuntimeServices.UnboxInt32(data[106]);
			characterControl.agi = RuntimeServices.UnboxInt32(data[107]);
			characterControl.vit = RuntimeServices.UnboxInt32(data[108]);
			characterControl.mag = RuntimeServices.UnboxInt32(data[109]);
			characterControl.cha = RuntimeServices.UnboxInt32(data[110]);
			characterControl.tal = RuntimeServices.UnboxInt32(data[111]);
			characterControl.lck = RuntimeServices.UnboxInt32(data[112]);
			if (!flag)
			{
				characterControl.weight = RuntimeServices.UnboxInt32(data[113]);
				int num = RuntimeServices.UnboxInt32(data[114]);
				// Key 114 gives speed in hundredths: 123 becomes 1.23, matching the truncated form
				// createPlayer produces.
				characterControl.runSpeed = 0.01f * (float)num;
				characterControl.nPosition = position;
				characterControl.nSpeed = 0f;
			}
			characterControl.resetEquipment();
			object obj6 = data[116];
			if (!(obj6 is string))
			{
				obj6 = RuntimeServices.Coerce(obj6, typeof(string));
			}
			// A peer's equipment arrives as one string under key 116 and is passed to setEquipment
			// in a single call, instead of the six calls made for the local hero.
			characterControl.setEquipment((string)obj6);
			object obj7 = data[118];
			if (!(obj7 is int[]))
			{
				obj7 = RuntimeServices.Coerce(obj7, typeof(int[]));
			}
			// Skills arrive as an int array. readSkill runs before the Whale sizing below, which
			// reads them back through hasSkill.
			characterControl.readSkill((int[])obj7);
		}
		// Same five-skill Whale sizing as in createPlayer, with the same numbers.
		if (text == "Whale")
		{
			int num2 = 0;
			if (characterControl.hasSkill(131))
			{
				num2++;
			}
			if (characterControl.hasSkill(132))
			{
				num2++;
			}
			if (characterControl.hasSkill(133))
			{
				num2++;
			}
			if (characterControl.hasSkill(134))
			{
				num2++;
			}
			if (characterControl.hasSkill(431))
			{
				num2++;
			}
			CharacterController characterController = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
			if ((bool)characterController)
			{
				gameObject.transform.Find("Whale_tri").transform.localScale = Vector3.one * (0.8f + 0.05f * (float)num2);
				characterController.height = 2f + 0.1f * (float)num2;
				characterController.radius = 0.6f + 0.05f * (float)num2;
				float y = 1.1f + 0.05f * (float)num2;
				Vector3 center = characterController.center;
				center.y = y;
				characterController.center = center;
			}
		}
		// Key 120 selects a standing state. 91 sets actionState to mount and starts the addStatus
		// coroutine with hide. 92 leaves the peer as spawned. Other values go through the switch,
		// where most codes name a looping emote and unknown codes name none.
		int num3 = RuntimeServices.UnboxInt32(data[120]);
		string text3 = "none";
		if (num3 == 91)
		{
			characterControl.actionState = "mount";
			characterControl.StartCoroutine_Auto(characterControl.addStatus("hide", 1, 9999, 0, characterControl.ActorNr));
		}
		else if (num3 != 92)
		{
			switch (num3)
			{
			// Codes 341, 342, 345 and 346 matter only for Rabbits: 346 plays sit with myCommand
			// mallOpen, and the others play mall1 with mallSetup. The effect prefab's path ends
			// with a value derived from Skin through Math.div. Its Rabbit_mall script receives the
			// owner object, actor number and owner id.
			case 341:
			case 342:
			case 345:
			case 346:
				if (text == "Rabbit")
				{
					if (num3 == 346)
					{
						characterControl.actionState = "attack";
						characterControl.myCommand = "mallOpen";
						if (!gameObject.animation[text3])
						{
							gameObject.SendMessage("AddAnimation", "sit");
						}
						gameObject.animation.CrossFade("sit", 0.2f);
						gameObject.animation.wrapMode = WrapMode.Loop;
					}
					else
					{
						characterControl.actionState = "attack";
						characterControl.myCommand = "mallSetup";
						if (!gameObject.animation[text3])
						{
							gameObject.SendMessage("AddAnimation", "mall1");
						}
						gameObject.animation.CrossFade("mall1", 0.2f);
						gameObject.animation.wrapMode = WrapMode.Loop;
					}
					GameObject gameObject2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/mall" + Math.div(characterControl.Skin, 100f));
					if ((bool)gameObject2)
					{
						GameObject gameObject3 = (GameObject)Instantiate(gameObject2, gameObject.transform.position, gameObject.transform.rotation);
						if ((bool)gameObject3)
						{
							Rabbit_mall rabbit_mall = (Rabbit_mall)gameObject3.GetComponent(typeof(Rabbit_mall));
							if ((bool)rabbit_mall)
							{
								rabbit_mall.Init(gameObject, characterControl.ActorNr, characterControl.ownerID);
							}
							else
							{
								Debug.LogError("Cannot find mall script");
							}
						}
					}
					else
					{
						Debug.LogError("Cannot find mall Effect");
					}
				}
				break;
			case 503:
				text3 = "sit";
				break;
			case 504:
				text3 = "sleep";
				break;
			case 512:
				text3 = "cry";
				break;
			case 513:
				text3 = "cheer";
				break;
			case 514:
				text3 = "beg";
				break;
			case 521:
				text3 = "talk";
				break;
			case 522:
				// The plain pose becomes pose5, pose25 or pose45 only when armor and accessory
				// both parse to that same number; armor 25 with accessory 5 keeps pose.
				text3 = "pose";
				switch (Stringf.getInteger(characterControl.armor))
				{
				case 5:
					if (Stringf.getInteger(characterControl.armor) == 5 && Stringf.getInteger(characterControl.accessory) == 5)
					{
						text3 = "pose5";
					}
					break;
				case 25:
					if (Stringf.getInteger(characterControl.armor) == 25 && Stringf.getInteger(characterControl.accessory) == 25)
					{
						text3 = "pose25";
					}
					break;
				case 45:
					if (Stringf.getInteger(characterControl.armor) == 45 && Stringf.getInteger(characterControl.accessory) == 45)
					{
						text3 = "pose45";
					}
					break;
				}
				break;
			case 523:
				text3 = "battle";
				break;
			case 524:
				text3 = "dance";
				break;
			default:
				text3 = "none";
				break;
			}
		}
		// A named emote is first added through the AddAnimation message when the animation has no
		// clip by that name. It is then cross-faded over 0.2 seconds and looped, and actionState
		// becomes emotion.
		if (text3 != "none")
		{
			if (!gameObject.animation[text3])
			{
				gameObject.SendMessage("AddAnimation", text3);
			}
			gameObject.animation.CrossFade(text3, 0.2f);
			gameObject.animation.wrapMode = WrapMode.Loop;
			characterControl.actionState = "emotion";
		}
		// An existing entry under the same actor number is destroyed and overwritten, so
		// ActorNrList always keeps the newest spawn for that number.
		if (PhotonClient.ActorNrList[characterControl.ActorNr] != null)
		{
			Debug.Log("ActorNr: " + characterControl.ActorNr + " already existed");
			object obj8 = PhotonClient.ActorNrList[characterControl.ActorNr];
			if (!(obj8 is GameObject))
			{
				obj8 = RuntimeServices.Coerce(obj8, typeof(GameObject));
			}
			UnityEngine.Object.Destroy((GameObject)obj8);
			PhotonClient.ActorNrList[characterControl.ActorNr] = gameObject;
		}
		else
		{
			PhotonClient.ActorNrList.Add(characterControl.ActorNr, gameObject);
		}
		// Slot, name, type and team registration as in createPlayer, keyed by the peer's owner id
		// from key 81.
		if (mGameType > 3)
		{
			int playerSlot = getPlayerSlot(characterControl.ownerID);
			gameObject.name = "Player" + playerSlot;
			if (mGamePlayerList.Contains(playerSlot))
			{
				mGamePlayerList[playerSlot] = gameObject;
			}
			else
			{
				mGamePlayerList.Add(playerSlot, gameObject);
			}
			if (mGamePlayerName.Contains(playerSlot))
			{
				mGamePlayerName[playerSlot] = characterControl.Name;
			}
			else
			{
				mGamePlayerName.Add(playerSlot, characterControl.Name);
			}
			if (mGamePlayerType.Contains(gameObject.name))
			{
				mGamePlayerType[gameObject.name] = text;
			}
			else
			{
				mGamePlayerType.Add(gameObject.name, text);
			}
			string name = "Team" + (gameObject.layer - 7);
			GameObject gameObject4 = GameObject.Find(name);
			if (!gameObject4)
			{
				gameObject4 = new GameObject(name);
			}
			gameObject.transform.parent = gameObject4.transform;
			Debug.Log(gameObject.name + " created : ID=" + characterControl.ActorNr + "@" + position + " Team : " + gameObject.layer);
		}
		return gameObject;
	}

	/// <summary>
	/// Spawns a non-hero actor, or a copy of a player when extra keys are present, from a hashtable
	/// that may use byte keys. The actor gets the first free actor number from 2 upward unless byte
	/// key 71 sets one. Ownership comes from keys 43, 79 and 81.
	/// </summary>
	public static GameObject createActor(Hashtable data)
	{
		// A boxed byte 73 and a boxed int 73 are different Hashtable keys, so each byte-keyed
		// value is copied under the int key that the code below reads. Int keys already present
		// are left alone when the byte key is absent.
		object value = data[(byte)73];
		if (value != null)
		{
			data[73] = value;
		}
		value = data[(byte)75];
		if (value != null)
		{
			data[75] = value;
		}
		value = data[(byte)122];
		if (value != null)
		{
			data[122] = value;
		}
		value = data[(byte)123];
		if (value != null)
		{
			data[123] = value;
		}
		value = data[(byte)124];
		if (value != null)
		{
			data[124] = value;
		}
		value = data[(byte)126];
		if (value != null)
		{
			data[126] = value;
		}
		value = data[(byte)127];
		if (value != null)
		{
			data[127] = value;
		}
		value = data[(byte)128];
		if (value != null)
		{
			data[128] = value;
		}
		value = data[(byte)72];
		if (value != null)
		{
			data[72] = value;
		}
		value = data[(byte)79];
		if (value != null)
		{
			data[79] = value;
		}
		value = data[(byte)81];
		if (value != null)
		{
			data[81] = value;
		}
		value = data[(byte)83];
		if (value != null)
		{
			data[83] = value;
		}
		value = data[(byte)101];
		if (value != null)
		{
			data[101] = value;
		}
		value = data[(byte)116];
		if (value != null)
		{
			data[116] = value;
		}
		value = data[(byte)105];
		if (value != null)
		{
			data[105] = value;
		}
		value = data[(byte)106];
		if (value != null)
		{
			data[106] = value;
		}
		value = data[(byte)107];
		if (value != null)
		{
			data[107] = value;
		}
		value = data[(byte)108];
		if (value != null)
		{
			data[108] = value;
		}
		value = data[(byte)109];
		if (value != null)
		{
			data[109] = value;
		}
		value = data[(byte)110];
		if (value != null)
		{
			data[110] = value;
		}
		value = data[(byte)111];
		if (value != null)
		{
			data[111] = value;
		}
		value = data[(byte)112];
		if (value != null)
		{
			data[112] = value;
		}
		Debug.Log("UnboxString : " + data[73]);
		// UnboxString turns a missing key into an empty string. getPrefab does not match that, so
		// the method ends in the error branch at the bottom.
		string text = UnboxString(data[73]);
		GameObject prefab = getPrefab(text);
		if ((bool)prefab)
		{
			Vector3 position = 0.02f * new Vector3(RuntimeServices.UnboxSingle(data[122]), RuntimeServices.UnboxSingle(data[123]), RuntimeServices.UnboxSingle(data[124]));
			Vector3 forward = 0.005f * new Vector3(RuntimeServices.UnboxSingle(data[126]), RuntimeServices.UnboxSingle(data[127]), RuntimeServices.UnboxSingle(data[128]));
			// A zero facing, as when keys 126 to 128 are all 0, is replaced by world forward so
			// that LookRotation gets a usable direction.
			if (forward == Vector3.zero)
			{
				forward = Vector3.forward;
			}
			GameObject gameObject = (GameObject)Instantiate(prefab, position, Quaternion.LookRotation(forward));
			int num = RuntimeServices.UnboxInt32(data[75]);
			num += 7;
			// The object keeps its type string as its name, for example StingBug_r.
			gameObject.name = text;
			gameObject.layer = num;
			CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if (characterControl != null)
			{
				// The actor starts as number 2 and owned by the local user, so isMine is true at
				// first; the owner checks further down may change that.
				characterControl.ActorNr = 2;
				characterControl.ownerID = PlayerData.UID;
				characterControl.zCounted = false;
				characterControl.isPlayer = false;
				characterControl.isControlled = false;
				if (characterControl.ownerID == PlayerData.UID)
				{
					characterControl.isMine = true;
				}
				else
				{
					characterControl.isMine = false;
				}
				characterControl.mOriginalLayer = num;
				characterControl.nPosition = position;
				characterControl.nSpeed = 0f;
			}
			// Whale sizing here counts only skills 131 to 134, so the largest scale it reaches is
			// 0.8 + 0.05 × 4 = 1.0.
			if (text == "Whale")
			{
				int num2 = 0;
				if (characterControl.hasSkill(131))
				{
					num2++;
				}
				if (characterControl.hasSkill(132))
				{
					num2++;
				}
				if (characterControl.hasSkill(133))
				{
					num2++;
				}
				if (characterControl.hasSkill(134))
				{
					num2++;
				}
				CharacterController characterController = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
				if ((bool)characterController)
				{
					gameObject.transform.Find("Whale_tri").transform.localScale = Vector3.one * (0.8f + 0.05f * (float)num2);
					characterController.height = 2f + 0.1f * (float)num2;
					characterController.radius = 0.6f + 0.05f * (float)num2;
					float y = 1.1f + 0.05f * (float)num2;
					Vector3 center = characterController.center;
					center.y = y;
					characterController.center = center;
				}
			}
			// The actor is parented under a TeamN object only if one already exists; this method
			// does not create one.
			GameObject gameObject2 = GameObject.Find("Team" + (gameObject.layer - 7));
			if ((bool)gameObject2)
			{
				gameObject.transform.parent = gameObject2.transform;
			}
			// Finds the first free number from 2 upward. If 2 is taken, the i = 2 pass sets
			// ActorNr to 2 again and the i = 3 pass moves it to 3; if 3 is free, the i = 4 pass
			// registers it there. When every number up to 9998 is taken, the loop ends without
			// registering the actor.
			for (int i = 2; i < 9999; i++)
			{
				// The indexer reads null both for a missing key and for a stored null, so Remove
				// clears any such entry before Add, which would throw on an existing key.
				if (PhotonClient.ActorNrList[characterControl.ActorNr] == null)
				{
					PhotonClient.ActorNrList.Remove(characterControl.ActorNr);
					PhotonClient.ActorNrList.Add(characterControl.ActorNr, gameObject);
					break;
				}
				Debug.Log("ActorNr: " + characterControl.ActorNr + " already existed");
				characterControl.ActorNr = i;
			}
			// Byte key 76 marks a copy of a player: a controlled player that is not owned locally,
			// with skin, six equipment names, name, HP, level from key 116 and any stats present.
			// These are direct casts, so each value must be boxed as exactly int or string; a
			// boxed short would throw InvalidCastException.
			if (data[(byte)76] != null)
			{
				characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				if (characterControl != null)
				{
					characterControl.isMine = false;
					characterControl.isControlled = true;
					characterControl.isPlayer = true;
					characterControl.Skin = (int)data[(byte)76];
					characterControl.weapon = (string)data[(byte)140];
					characterControl.armor = (string)data[(byte)141];
					characterControl.accessory = (string)data[(byte)142];
					characterControl.boot = (string)data[(byte)143];
					characterControl.trinket = (string)data[(byte)144];
					characterControl.pet = (string)data[(byte)145];
					characterControl.ownerName = (string)data[(byte)72];
					characterControl.Name = (string)data[(byte)72];
					characterControl.mhp = (int)data[(byte)101];
					characterControl.hp = (int)data[(byte)101];
					characterControl.Lv = (int)data[(byte)116];
					if (data[(byte)105] != null)
					{
						characterControl.atk = (int)data[(byte)105];
					}
					if (data[(byte)106] != null)
					{
						characterControl.def = (int)data[(byte)106];
					}
					if (data[(byte)107] != null)
					{
						characterControl.agi = (int)data[(byte)107];
					}
					if (data[(byte)108] != null)
					{
						characterControl.vit = (int)data[(byte)108];
					}
					if (data[(byte)109] != null)
					{
						characterControl.mag = (int)data[(byte)109];
					}
					if (data[(byte)110] != null)
					{
						characterControl.cha = (int)data[(byte)110];
					}
					if (data[(byte)111] != null)
					{
						characterControl.tal = (int)data[(byte)111];
					}
					if (data[(byte)112] != null)
					{
						characterControl.lck = (int)data[(byte)112];
					}
					gameObject.tag = "Player";
					gameObject.SendMessage("EquipMChar");
				}
			}
			// Byte key 71 forces the actor number. The entry under the number found above is
			// removed, any entry under the new number is removed, and the object is added there.
			// An object previously registered under that number leaves the table without being
			// destroyed.
			if (data[(byte)71] != null)
			{
				characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
				if (characterControl != null)
				{
					PhotonClient.ActorNrList.Remove(characterControl.ActorNr);
					characterControl.ActorNr = (int)data[(byte)71];
					PhotonClient.ActorNrList.Remove(characterControl.ActorNr);
					PhotonClient.ActorNrList.Add(characterControl.ActorNr, gameObject);
				}
			}
			GameObject result = gameObject;
			// Byte key 43 sets the owner only when key 79 does not hold a string; the block below
			// handles that case instead.
			if (data[(byte)43] != null && !(data[79] is string))
			{
				characterControl.ownerID = RuntimeServices.UnboxInt32(data[(byte)43]);
				characterControl.isMine = characterControl.ownerID == PlayerData.UID;
			}
			// A string under int key 79 marks a full player record: owner from 81, name from 72,
			// family name from 79, level from 116, HP and stats as ints, and guild from 83. isMine
			// is true only when key 81 equals the local UID.
			if (data[79] is string)
			{
				characterControl.isPlayer = true;
				characterControl.isControlled = true;
				characterControl.ownerID = RuntimeServices.UnboxInt32(data[81]);
				characterControl.isMine = characterControl.ownerID == PlayerData.UID;
				characterControl.Name = UnboxString(data[72]);
				characterControl.fName = UnboxString(data[79]);
				characterControl.Lv = RuntimeServices.UnboxInt32(data[116]);
				characterControl.mhp = RuntimeServices.UnboxInt32(data[101]);
				characterControl.hp = characterControl.mhp;
				characterControl.atk = RuntimeServices.UnboxInt32(data[105]);
				characterControl.def = RuntimeServices.UnboxInt32(data[106]);
				characterControl.agi = RuntimeServices.UnboxInt32(data[107]);
				characterControl.vit = RuntimeServices.UnboxInt32(data[108]);
				characterControl.mag = RuntimeServices.UnboxInt32(data[109]);
				characterControl.cha = RuntimeServices.UnboxInt32(data[110]);
				characterControl.tal = RuntimeServices.UnboxInt32(data[111]);
				characterControl.lck = RuntimeServices.UnboxInt32(data[112]);
				characterControl.readGuildData(UnboxString(data[83]));
			}
			return result;
		}
		Debug.LogError("OnCreateChar Error:" + data[73]);
		return null;
	}

	/// <summary>
	/// Maps a type string to a prefab under GameAssets/Characters, spread over Heroes, Plants,
	/// Tails, Bugs, Elementals, Robots, Gods and Structures folders. Mount names are recognised by
	/// prefix and handed to LoadMount. A name matched nowhere in the chain logs GetPrefab Error and
	/// returns null.
	/// </summary>
	public static GameObject getPrefab(string nType)
	{
		GameObject result = null;
		if (nType == "Wolf")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Wolf", typeof(GameObject));
		}
		else if (nType == "Bison")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bison/Bison", typeof(GameObject));
		}
		else if (nType == "Panda")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Panda", typeof(GameObject));
		}
		else if (nType == "Whale")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Whale/Whale", typeof(GameObject));
		}
		else if (nType == "Cat")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Cat", typeof(GameObject));
		}
		else if (nType == "Chameleon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Chameleon/Chameleon", typeof(GameObject));
		}
		else if (nType == "Mole")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Mole", typeof(GameObject));
		}
		else if (nType == "Rabbit")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Rabbit/Rabbit", typeof(GameObject));
		}
		else if (nType == "Monkey")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Monkey/Monkey", typeof(GameObject));
		}
		else if (nType == "Sheep")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Sheep/Sheep", typeof(GameObject));
		}
		else if (nType == "Penguin")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Penguin/Penguin", typeof(GameObject));
		}
		else if (nType == "Bat")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Bat/Bat", typeof(GameObject));
		}
		else if (nType == "Carron")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Carron/Carron", typeof(GameObject));
		}
		else if (nType == "Peppon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Peppon/Peppon", typeof(GameObject));
		}
		else if (nType == "Cacton")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Cacton/Cacton", typeof(GameObject));
		}
		else if (nType == "Cactun")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Cactun/Cactun", typeof(GameObject));
		}
		else if (nType == "Cocon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Cocon/Cocon", typeof(GameObject));
		}
		else if (nType == "Pumpkon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Pumpkon/Pumpkon", typeof(GameObject));
		}
		else if (nType == "Mellon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Mellon/Mellon", typeof(GameObject));
		}
		else if (nType == "Carron_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Carron/Carron_p", typeof(GameObject));
		}
		else if (nType == "Pumpkin")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Pumpkin/Pumpkin", typeof(GameObject));
		}
		else if (nType == "PumpkonKing")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/PumpkonKing/PumpkonKing", typeof(GameObject));
		}
		else if (nType == "Fungon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Fungon/Fungon", typeof(GameObject));
		}
		else if (nType == "Fungko")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Fungko/Fungko", typeof(GameObject));
		}
		else if (nType == "Funga")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Funga/Funga", typeof(GameObject));
		}
		else if (nType == "Mupo")
		{
			// Random.Range(0, 2) on ints returns 0 or 1, so a plain Mupo is red on 0 and green on
			// 1, each with roughly even odds.
			result = ((UnityEngine.Random.Range(0, 2) != 0) ? ((GameObject)Resources.Load("GameAssets/Characters/Plants/Mupo/Mupo_g", typeof(GameObject))) : ((GameObject)Resources.Load("GameAssets/Characters/Plants/Mupo/Mupo_r", typeof(GameObject))));
		}
		else if (nType == "Mupo_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Mupo/Mupo_g", typeof(GameObject));
		}
		else if (nType == "Mupo_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/Mupo/Mupo_r", typeof(GameObject));
		}
		else if (nType == "MupoCart_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/MupoCart/MupoCart_g", typeof(GameObject));
		}
		else if (nType == "MupoCart_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/MupoCart/MupoCart_r", typeof(GameObject));
		}
		else if (nType == "EnlagearCart")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/EnlagearCart/EnlagearCart", typeof(GameObject));
		}
		else if (nType == "SnowMupo")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/SnowMupo/SnowMupo", typeof(GameObject));
		}
		else if (nType == "MadCarron")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/MadCarron/MadCarron", typeof(GameObject));
		}
		else if (nType == "MadPeppon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/MadPeppon/MadPeppon", typeof(GameObject));
		}
		else if (nType == "MadCocon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Plants/MadCocon/MadCocon", typeof(GameObject));
		}
		else if (nType == "Liger")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Liger/Liger", typeof(GameObject));
		}
		else if (nType == "Liger_m")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Liger/Liger_mallet", typeof(GameObject));
		}
		else if (nType == "Falcon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Falcon/Falcon", typeof(GameObject));
		}
		else if (nType == "Walrus")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Walrus/Walrus", typeof(GameObject));
		}
		else if (nType == "Walrus_d")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Walrus/Walrus_d", typeof(GameObject));
		}
		else if (nType == "Panther")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Panther/Panther", typeof(GameObject));
		}
		else if (nType == "Panther_d")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Panther/Panther_d", typeof(GameObject));
		}
		else if (nType == "Leopard")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Leopard/Leopard", typeof(GameObject));
		}
		else if (nType == "RedPanda")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/RedPanda/RedPanda", typeof(GameObject));
		}
		else if (nType == "GoatFarmer")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/GoatFarmer/GoatFarmer", typeof(GameObject));
		}
		else if (nType == "Owl1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Owl1/Owl1", typeof(GameObject));
		}
		else if (nType == "Owl2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Owl2/Owl2", typeof(GameObject));
		}
		else if (nType == "Mouse")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Mouse/Mouse", typeof(GameObject));
		}
		else if (nType == "Warthog")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Warthog/Warthog", typeof(GameObject));
		}
		else if (nType == "Alpaca")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Alpaca/Alpaca", typeof(GameObject));
		}
		else if (nType == "Crocodile")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Crocodile/Crocodile", typeof(GameObject));
		}
		else if (nType == "Humpback")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Humpback/Humpback", typeof(GameObject));
		}
		else if (nType == "Koala")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Koala/Koala", typeof(GameObject));
		}
		else if (nType == "Kangaroo")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Kangaroo/Kangaroo", typeof(GameObject));
		}
		else if (nType == "Bear")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Bear/Bear", typeof(GameObject));
		}
		else if (nType == "Reindeer")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Reindeer/Reindeer", typeof(GameObject));
		}
		else if (nType == "Baboon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Baboon/Baboon", typeof(GameObject));
		}
		else if (nType == "Catfish")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Catfish/Catfish", typeof(GameObject));
		}
		else if (nType == "Lemur")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Lemur/Lemur", typeof(GameObject));
		}
		else if (nType == "Duck")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Duck/Duck", typeof(GameObject));
		}
		else if (nType == "PilotMole")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/PilotMole/PilotMole", typeof(GameObject));
		}
		else if (nType == "Raccoon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Raccoon/Raccoon", typeof(GameObject));
		}
		else if (nType == "Skunk")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Skunk/Skunk", typeof(GameObject));
		}
		else if (nType == "MiniCat")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/MiniCat/MiniCat", typeof(GameObject));
		}
		else if (nType == "MiniSheep")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/MiniSheep/MiniSheep", typeof(GameObject));
		}
		else if (nType == "MiniMole1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/MiniMole/MiniMole1", typeof(GameObject));
		}
		else if (nType == "MiniMole2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/MiniMole/MiniMole2", typeof(GameObject));
		}
		else if (nType == "Turtle1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Turtle1/Turtle1", typeof(GameObject));
		}
		else if (nType == "Turtle2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Turtle2/Turtle2", typeof(GameObject));
		}
		else if (nType == "Lizard")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Lizard/Lizard", typeof(GameObject));
		}
		else if (nType == "Jerboa")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Jerboa/Jerboa", typeof(GameObject));
		}
		else if (nType == "Hornbill")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Hornbill/Hornbill", typeof(GameObject));
		}
		else if (nType == "Hippo")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Hippo/Hippo", typeof(GameObject));
		}
		else if (nType == "CyborgMole")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/CyborgMole/CyborgMole", typeof(GameObject));
		}
		else if (nType == "Ammonite")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Ammonite/Ammonite", typeof(GameObject));
		}
		else if (nType == "Talnerex")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Talnerex/Talnerex", typeof(GameObject));
		}
		else if (nType == "BisonCult")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/BisonCult/BisonCult", typeof(GameObject));
		}
		else if (nType == "PandaCult")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/PandaCult/PandaCult", typeof(GameObject));
		}
		else if (nType == "RabbitCult")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/RabbitCult/RabbitCult", typeof(GameObject));
		}
		else if (nType == "SheepCult")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/SheepCult/SheepCult", typeof(GameObject));
		}
		else if (nType == "BatCult")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/BatCult/BatCult", typeof(GameObject));
		}
		else if (nType == "LadyNoir")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/LadyNoir/LadyNoir", typeof(GameObject));
		}
		else if (nType == "DarkFalcon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/DarkFalcon/DarkFalcon", typeof(GameObject));
		}
		else if (nType == "FirstWhale")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/FirstWhale/FirstWhale", typeof(GameObject));
		}
		else if (nType == "Anubi")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Anubi/Anubi", typeof(GameObject));
		}
		else if (nType == "Deadbeagle")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadbeagle/Deadbeagle", typeof(GameObject));
		}
		else if (nType == "Deadshund")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadshund/Deadshund", typeof(GameObject));
		}
		else if (nType == "Deadbull")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadbull/Deadbull", typeof(GameObject));
		}
		else if (nType == "Deadcamel")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/Deadcamel/Deadcamel", typeof(GameObject));
		}
		else if (nType == "PharaohCat")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/PharaohCat/PharaohCat", typeof(GameObject));
		}
		else if (nType == "IcePenguin1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/IcePenguin1/IcePenguin1", typeof(GameObject));
		}
		else if (nType == "IcePenguin2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/IcePenguin2/IcePenguin2", typeof(GameObject));
		}
		else if (nType == "IcePenguin3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/IcePenguin3/IcePenguin3", typeof(GameObject));
		}
		else if (nType == "PirateFish")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/PirateFish/PirateFish", typeof(GameObject));
		}
		else if (nType == "ZombieFish")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/ZombieFish/ZombieFish", typeof(GameObject));
		}
		else if (nType == "PirateCrawfish")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/PirateCrawfish/PirateCrawfish", typeof(GameObject));
		}
		else if (nType == "ZombieCrawfish")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/ZombieCrawfish/ZombieCrawfish", typeof(GameObject));
		}
		else if (nType == "CaptainCrab")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Tails/CaptainCrab/CaptainCrab", typeof(GameObject));
		}
		else if (nType == "StingBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingBug/StingBug_red", typeof(GameObject));
		}
		else if (nType == "StingBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingBug/StingBug_green", typeof(GameObject));
		}
		else if (nType == "StingNest")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingNest/StingNest", typeof(GameObject));
		}
		else if (nType == "NinjaBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NinjaBug/NinjaBug_red", typeof(GameObject));
		}
		else if (nType == "NinjaBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NinjaBug/NinjaBug_green", typeof(GameObject));
		}
		else if (nType == "NinjaBug_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NinjaBug/NinjaBug_yellow", typeof(GameObject));
		}
		else if (nType == "NinjaBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NinjaBug/NinjaBug_blue", typeof(GameObject));
		}
		else if (nType == "NinjaBug_k")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NinjaBug/NinjaBug_black", typeof(GameObject));
		}
		else if (nType == "SamuraiBug1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SamuraiBug/SamuraiBug1", typeof(GameObject));
		}
		else if (nType == "SamuraiBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SamuraiBug/SamuraiBug2", typeof(GameObject));
		}
		else if (nType == "SamuraiBug3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SamuraiBug/SamuraiBug3", typeof(GameObject));
		}
		else if (nType == "ShogunBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/ShogunBug/ShogunBug", typeof(GameObject));
		}
		else if (nType == "RangerBug_red")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RangerBug/RangerBug_red", typeof(GameObject));
		}
		else if (nType == "RangerBug_yellow")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RangerBug/RangerBug_yellow", typeof(GameObject));
		}
		else if (nType == "RangerBug_pink")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RangerBug/RangerBug_pink", typeof(GameObject));
		}
		else if (nType == "RangerBug_blue")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RangerBug/RangerBug_blue", typeof(GameObject));
		}
		else if (nType == "RangerBug_black")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RangerBug/RangerBug_black", typeof(GameObject));
		}
		else if (nType == "NeedleBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_r", typeof(GameObject));
		}
		else if (nType == "NeedleBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_g", typeof(GameObject));
		}
		else if (nType == "NeedleBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_b", typeof(GameObject));
		}
		else if (nType == "NeedleBug_o")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_o", typeof(GameObject));
		}
		else if (nType == "NeedleBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_p", typeof(GameObject));
		}
		else if (nType == "NeedleBug_k")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_k", typeof(GameObject));
		}
		else if (nType == "NeedleBug_w")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeedleBug/NeedleBug_w", typeof(GameObject));
		}
		else if (nType == "FlowerBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FlowerBug/FlowerBug_p", typeof(GameObject));
		}
		else if (nType == "FlowerBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FlowerBug/FlowerBug_b", typeof(GameObject));
		}
		else if (nType == "FlowerBug_f")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FlowerBug/FlowerBug_f", typeof(GameObject));
		}
		else if (nType == "PineBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/PineBug/PineBug", typeof(GameObject));
		}
		else if (nType == "FudaBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FudaBug/FudaBug_b", typeof(GameObject));
		}
		else if (nType == "FudaBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FudaBug/FudaBug_r", typeof(GameObject));
		}
		else if (nType == "KingFudaBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/KingFudaBug/KingFudaBug", typeof(GameObject));
		}
		else if (nType == "SandBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SandBug/SandBug_r", typeof(GameObject));
		}
		else if (nType == "SandBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SandBug/SandBug_b", typeof(GameObject));
		}
		else if (nType == "SandBug_k")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SandBug/SandBug_k", typeof(GameObject));
		}
		else if (nType == "GiantSandBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/GiantSandBug/GiantSandBug", typeof(GameObject));
		}
		else if (nType == "BanditBug1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/BanditBug/BanditBug1", typeof(GameObject));
		}
		else if (nType == "BanditBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/BanditBug/BanditBug2", typeof(GameObject));
		}
		else if (nType == "BanditBug3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/BanditBug/BanditBug3", typeof(GameObject));
		}
		else if (nType == "LeafBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LeafBug/LeafBug_r", typeof(GameObject));
		}
		else if (nType == "LeafBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LeafBug/LeafBug_b", typeof(GameObject));
		}
		else if (nType == "ForestBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/ForestBug/ForestBug", typeof(GameObject));
		}
		else if (nType == "LionBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LionBug/LionBug_g", typeof(GameObject));
		}
		else if (nType == "LionBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LionBug/LionBug_b", typeof(GameObject));
		}
		else if (nType == "LionBug_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LionBug/LionBug_y", typeof(GameObject));
		}
		else if (nType == "LeoBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LeoBug/LeoBug_g", typeof(GameObject));
		}
		else if (nType == "LeoBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LeoBug/LeoBug_p", typeof(GameObject));
		}
		else if (nType == "LeoBug_f")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LeoBug/LeoBug_f", typeof(GameObject));
		}
		else if (nType == "LittleFatBug_w")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LittleFatBug/LittleFatBug_w", typeof(GameObject));
		}
		else if (nType == "LittleFatBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LittleFatBug/LittleFatBug_g", typeof(GameObject));
		}
		else if (nType == "LittleFatBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LittleFatBug/LittleFatBug_p", typeof(GameObject));
		}
		else if (nType == "LittleFatBug_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/LittleFatBug/LittleFatBug_y", typeof(GameObject));
		}
		else if (nType == "FatBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FatBug/FatBug_g", typeof(GameObject));
		}
		else if (nType == "FatBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FatBug/FatBug_p", typeof(GameObject));
		}
		else if (nType == "FatBug_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/FatBug/FatBug_y", typeof(GameObject));
		}
		else if (nType == "RunAwayBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RunAwayBug/RunAwayBug", typeof(GameObject));
		}
		else if (nType == "WormBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/WormBug/WormBug", typeof(GameObject));
		}
		else if (nType == "WormBug_p")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/WormBug/WormBug_p", typeof(GameObject));
		}
		else if (nType == "NeonBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NeonBug/NeonBug", typeof(GameObject));
		}
		else if (nType == "WaterBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/WaterBug/WaterBug", typeof(GameObject));
		}
		else if (nType == "RockBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/RockBug/RockBug", typeof(GameObject));
		}
		else if (nType == "StingBug2_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingBug2/StingBug2_y", typeof(GameObject));
		}
		else if (nType == "StingQueen")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingQueen/StingQueen", typeof(GameObject));
		}
		else if (nType == "StingDune")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/StingDune/StingDune", typeof(GameObject));
		}
		else if (nType == "PaperBug1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/PaperBug/PaperBug1", typeof(GameObject));
		}
		else if (nType == "PaperBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/PaperBug/PaperBug2", typeof(GameObject));
		}
		else if (nType == "PaperBug3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/PaperBug/PaperBug3", typeof(GameObject));
		}
		else if (nType == "SilverBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SilverBug/SilverBug", typeof(GameObject));
		}
		else if (nType == "SilverQueenBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SilverQueenBug/SilverQueenBug", typeof(GameObject));
		}
		else if (nType == "MagmaBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/MagmaBug/MagmaBug", typeof(GameObject));
		}
		else if (nType == "PandoraBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/PandoraBug/PandoraBug", typeof(GameObject));
		}
		else if (nType == "XmasBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/XmasBug/XmasBug", typeof(GameObject));
		}
		else if (nType == "SkyBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SkyBug/SkyBug", typeof(GameObject));
		}
		else if (nType == "SkyBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SkyBug/SkyBug2", typeof(GameObject));
		}
		else if (nType == "CrystalBug_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug_r", typeof(GameObject));
		}
		else if (nType == "CrystalBug_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug_b", typeof(GameObject));
		}
		else if (nType == "CrystalBug_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug_y", typeof(GameObject));
		}
		else if (nType == "CrystalBug_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug_g", typeof(GameObject));
		}
		else if (nType == "CrystalBug2_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug2_r", typeof(GameObject));
		}
		else if (nType == "CrystalBug2_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug2_b", typeof(GameObject));
		}
		else if (nType == "CrystalBug2_y")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug2_y", typeof(GameObject));
		}
		else if (nType == "CrystalBug2_g")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CrystalBug/CrystalBug2_g", typeof(GameObject));
		}
		else if (nType == "AncientBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/AncientBug/AncientBug", typeof(GameObject));
		}
		else if (nType == "AncientBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/AncientBug/AncientBug2", typeof(GameObject));
		}
		else if (nType == "CoralBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CoralBug/CoralBug", typeof(GameObject));
		}
		else if (nType == "CoralBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/CoralBug/CoralBug2", typeof(GameObject));
		}
		else if (nType == "ReefBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/ReefBug/ReefBug", typeof(GameObject));
		}
		else if (nType == "ReefBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/ReefBug/ReefBug2", typeof(GameObject));
		}
		else if (nType == "MokBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/MokBug/MokBug", typeof(GameObject));
		}
		else if (nType == "MokBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/MokBug/MokBug2", typeof(GameObject));
		}
		else if (nType == "GoldenKingBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/GoldenKingBug/GoldenKingBug", typeof(GameObject));
		}
		else if (nType == "GoldenKingBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/GoldenKingBug/GoldenKingBug2", typeof(GameObject));
		}
		else if (nType == "NemesisBug")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug/NemesisBug", typeof(GameObject));
		}
		else if (nType == "NemesisBug_a")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug/NemesisBug_a", typeof(GameObject));
		}
		else if (nType == "NemesisBug2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug2/NemesisBug2", typeof(GameObject));
		}
		else if (nType == "NemesisBug2_a")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug2/NemesisBug2_a", typeof(GameObject));
		}
		else if (nType == "GenesisSeed")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/NemesisBug/GenesisSeed", typeof(GameObject));
		}
		else if (nType == "Phoenix1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix1", typeof(GameObject));
		}
		else if (nType == "Phoenix2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix2", typeof(GameObject));
		}
		else if (nType == "Phoenix3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix3", typeof(GameObject));
		}
		else if (nType == "Phoenix4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix4", typeof(GameObject));
		}
		else if (nType == "Phoenix5")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix5", typeof(GameObject));
		}
		else if (nType == "Phoenix6")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Phoenix/Phoenix6", typeof(GameObject));
		}
		else if (nType == "Gadina1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina1", typeof(GameObject));
		}
		else if (nType == "Gadina2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina2", typeof(GameObject));
		}
		else if (nType == "Gadina3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina3", typeof(GameObject));
		}
		else if (nType == "Gadina4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina4", typeof(GameObject));
		}
		else if (nType == "Gadina5")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina5", typeof(GameObject));
		}
		else if (nType == "Gadina6")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gadina/Gadina6", typeof(GameObject));
		}
		else if (nType == "Ja1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja1", typeof(GameObject));
		}
		else if (nType == "Ja2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja2", typeof(GameObject));
		}
		else if (nType == "Ja3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja3", typeof(GameObject));
		}
		else if (nType == "Ja4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja4", typeof(GameObject));
		}
		else if (nType == "Ja5")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja5", typeof(GameObject));
		}
		else if (nType == "Ja6")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ja/Ja6", typeof(GameObject));
		}
		else if (nType == "Lavu")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Lavu/Lavu", typeof(GameObject));
		}
		else if (nType == "Gaos")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Gaos/Gaos", typeof(GameObject));
		}
		else if (nType == "HammerStone")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/HammerStone/HammerStone", typeof(GameObject));
		}
		else if (nType == "Snowman")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Snowman/Snowman", typeof(GameObject));
		}
		else if (nType == "Vizie1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Vizie1/Vizie1", typeof(GameObject));
		}
		else if (nType == "Vizie2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Vizie2/Vizie2", typeof(GameObject));
		}
		else if (nType == "Vizie3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Vizie3/Vizie3", typeof(GameObject));
		}
		else if (nType == "Vizie4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Vizie4/Vizie4", typeof(GameObject));
		}
		else if (nType == "Shade1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Shade1/Shade1", typeof(GameObject));
		}
		else if (nType == "Shade2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Shade2/Shade2", typeof(GameObject));
		}
		else if (nType == "Shade3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Shade3/Shade3", typeof(GameObject));
		}
		else if (nType == "Shade4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Shade4/Shade4", typeof(GameObject));
		}
		else if (nType == "Shade5")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Shade5/Shade5", typeof(GameObject));
		}
		else if (nType == "Zerbiras")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Zerbiras/Zerbiras", typeof(GameObject));
		}
		else if (nType == "FoulElement")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/FoulElement/FoulElement", typeof(GameObject));
		}
		else if (nType == "IceDemon")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/IceDemon/IceDemon", typeof(GameObject));
		}
		else if (nType == "IceGuardian")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/IceGuardian/IceGuardian", typeof(GameObject));
		}
		else if (nType == "Ewiniar")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Ewiniar/Ewiniar", typeof(GameObject));
		}
		else if (nType == "LightPanther")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/LightPanther/LightPanther", typeof(GameObject));
		}
		else if (nType == "LightLeopard")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/LightLeopard/LightLeopard", typeof(GameObject));
		}
		else if (nType == "LightGolem")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/LightGolem/LightGolem", typeof(GameObject));
		}
		else if (nType == "BoronKnight")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/BoronKnight/BoronKnight", typeof(GameObject));
		}
		else if (nType == "ChromeKnight")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/ChromeKnight/ChromeKnight", typeof(GameObject));
		}
		else if (nType == "Germanotta")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/Germanotta/Germanotta", typeof(GameObject));
		}
		else if (nType == "KingRodinia")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/KingRodinia/KingRodinia", typeof(GameObject));
		}
		else if (nType == "KingColumn")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/KingRodinia/KingColumn", typeof(GameObject));
		}
		else if (nType == "Matti" || nType == "Doov")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Elementals/" + nType + "/" + nType, typeof(GameObject));
		}
		else if (nType == "AutoGyroGun1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun1", typeof(GameObject));
		}
		else if (nType == "AutoGyroGun2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun2", typeof(GameObject));
		}
		else if (nType == "AutoGyroGun3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun3", typeof(GameObject));
		}
		else if (nType == "AutoGyroGun4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGyroGun/AutoGyroGun4", typeof(GameObject));
		}
		else if (nType == "AutoGallonGun")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/AutoGallonGun/AutoGallonGun", typeof(GameObject));
		}
		else if (nType == "BarrelBot1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot1", typeof(GameObject));
		}
		else if (nType == "BarrelBot2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot2", typeof(GameObject));
		}
		else if (nType == "BarrelBot3")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot3", typeof(GameObject));
		}
		else if (nType == "BarrelBot4")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/BarrelBot/BarrelBot4", typeof(GameObject));
		}
		else if (nType == "GallonBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/GallonBot/GallonBot", typeof(GameObject));
		}
		else if (nType == "GiantGallonBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/GiantGallonBot/GiantGallonBot", typeof(GameObject));
		}
		else if (nType == "PrototypeKaiser")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/PrototypeKaiser/PrototypeKaiser", typeof(GameObject));
		}
		else if (nType == "KingKaiser")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_k", typeof(GameObject));
		}
		else if (nType == "DevilKaiser")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/DevilKaiser/DevilKaiser", typeof(GameObject));
		}
		else if (nType == "CamBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/CamBot/CamBot", typeof(GameObject));
		}
		else if (nType == "CutBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/CutBot/CutBot", typeof(GameObject));
		}
		else if (nType == "CarryBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/CarryBot/CarryBot", typeof(GameObject));
		}
		else if (nType == "FireBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/FireBot/FireBot", typeof(GameObject));
		}
		else if (nType == "SiegeBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/SiegeBot/SiegeBot", typeof(GameObject));
		}
		else if (nType == "CarrierBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/CarrierBot/CarrierBot", typeof(GameObject));
		}
		else if (nType == "MissileBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/MissileBot/MissileBot", typeof(GameObject));
		}
		else if (nType == "GravityBot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/GravityBot/GravityBot", typeof(GameObject));
		}
		else if (nType == "RangerRobot")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Robots/RangerRobot/RangerRobot", typeof(GameObject));
		}
		else if (nType == "LightGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/LightGod/LightGod", typeof(GameObject));
		}
		else if (nType == "FireGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/FireGod/FireGod", typeof(GameObject));
		}
		else if (nType == "FireGod_gm")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/FireGod/FireGod_gm", typeof(GameObject));
		}
		else if (nType == "WaterGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/WaterGod/WaterGod", typeof(GameObject));
		}
		else if (nType == "WindGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/WindGod/WindGod", typeof(GameObject));
		}
		else if (nType == "WindGod_gm")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/WindGod/WindGod_gm", typeof(GameObject));
		}
		else if (nType == "WindGod_faint")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/WindGod/WindGod_faint", typeof(GameObject));
		}
		else if (nType == "EarthGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/EarthGod/EarthGod", typeof(GameObject));
		}
		else if (nType == "ShadowGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/ShadowGod/ShadowGod", typeof(GameObject));
		}
		else if (nType == "IceGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/IceGod/IceGod", typeof(GameObject));
		}
		else if (nType == "FakeShadowGod")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/FakeShadowGod/FakeShadowGod", typeof(GameObject));
		}
		else if (nType == "EarthAvatar")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Gods/EarthAvatar/EarthAvatar", typeof(GameObject));
		}
		else if (nType == "SnowFortGate")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Bugs/SnowFortGate/SnowFortGate", typeof(GameObject));
		}
		else if (nType == "TargetPractice")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/TargetPractice/TargetPractice", typeof(GameObject));
		}
		else if (nType == "TargetPractice_q")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/TargetPractice/TargetPractice_q", typeof(GameObject));
		}
		else if (nType == "TargetPractice_m")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/TargetPractice/TargetPractice_m", typeof(GameObject));
		}
		else if (nType == "TargetPractice_l")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/TargetPractice/TargetPractice_l", typeof(GameObject));
		}
		else if (nType == "GuardTower")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/GuardTower/GuardTower", typeof(GameObject));
		}
		else if (nType == "GuardTower_i")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/GuardTower/GuardTower_i", typeof(GameObject));
		}
		else if (nType == "LifeTower")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/LifeTower/LifeTower", typeof(GameObject));
		}
		else if (nType == "LifeTower_i")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/LifeTower/LifeTower_i", typeof(GameObject));
		}
		else if (nType == "ManaCore1")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/ManaCore/ManaCore1", typeof(GameObject));
		}
		else if (nType == "ManaCore2")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/ManaCore/ManaCore2", typeof(GameObject));
		}
		else if (nType == "ZappaPipe")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/ZappaPipe/ZappaPipe", typeof(GameObject));
		}
		else if (nType == "ShadowCrystal")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/ShadowCrystal/ShadowCrystal", typeof(GameObject));
		}
		else if (nType == "LightGate")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/LightGate/LightGate", typeof(GameObject));
		}
		else if (nType == "FrostTower")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/FrostTower/FrostTower", typeof(GameObject));
		}
		else if (nType == "FrostCrystal")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/FrostCrystal/FrostCrystal", typeof(GameObject));
		}
		else if (nType == "SmashBall")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/SmashBall/SmashBall", typeof(GameObject));
		}
		else if (nType == "IronBall")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/IronBall/IronBall", typeof(GameObject));
		}
		else if (nType == "SoccerBall")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/SoccerBall/SoccerBall", typeof(GameObject));
		}
		else if (nType == "VictoryTower_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/VictoryTower/VictoryTower_b", typeof(GameObject));
		}
		else if (nType == "VictoryTower_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/VictoryTower/VictoryTower_r", typeof(GameObject));
		}
		else if (nType == "VictoryCore_b")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/VictoryCore/VictoryCore_b", typeof(GameObject));
		}
		else if (nType == "VictoryCore_r")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/VictoryCore/VictoryCore_r", typeof(GameObject));
		}
		else if (nType == "WarGate")
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Structures/WarGate/WarGate", typeof(GameObject));
		}
		else if (!(nType == "MupoMount1_wlf") && !(nType == "MupoMount1_bsn") && !(nType == "MupoMount1_pnd") && !(nType == "MupoMount1_whl") && !(nType == "MupoMount1_cat") && !(nType == "MupoMount1_chm") && !(nType == "MupoMount1_mol") && !(nType == "MupoMount1_rab") && !(nType == "MupoMount1_mnk") && !(nType == "MupoMount1_pgn") && !(nType == "MupoMount1_shp") && !(nType == "MupoMount1_bat"))
		{
			if (!(nType == "MupoMount2_wlf") && !(nType == "MupoMount2_bsn") && !(nType == "MupoMount2_pnd") && !(nType == "MupoMount2_whl") && !(nType == "MupoMount2_cat") && !(nType == "MupoMount2_chm") && !(nType == "MupoMount2_mol") && !(nType == "MupoMount2_rab") && !(nType == "MupoMount2_mnk") && !(nType == "MupoMount2_pgn") && !(nType == "MupoMount2_shp") && !(nType == "MupoMount2_bat"))
			{
				if (!(nType == "PvpMount1_wlf") && !(nType == "PvpMount1_bsn") && !(nType == "PvpMount1_pnd") && !(nType == "PvpMount1_whl") && !(nType == "PvpMount1_cat") && !(nType == "PvpMount1_chm") && !(nType == "PvpMount1_mol") && !(nType == "PvpMount1_rab") && !(nType == "PvpMount1_mnk") && !(nType == "PvpMount1_pgn") && !(nType == "PvpMount1_shp") && !(nType == "PvpMount1_bat"))
				{
					if (!(nType == "PvpMount2_wlf") && !(nType == "PvpMount2_bsn") && !(nType == "PvpMount2_pnd") && !(nType == "PvpMount2_whl") && !(nType == "PvpMount2_cat") && !(nType == "PvpMount2_chm") && !(nType == "PvpMount2_mol") && !(nType == "PvpMount2_rab") && !(nType == "PvpMount2_mnk") && !(nType == "PvpMount2_pgn") && !(nType == "PvpMount2_shp") && !(nType == "PvpMount2_bat"))
					{
						if (!(nType == "ChampionMount_wlf") && !(nType == "ChampionMount_bsn") && !(nType == "ChampionMount_pnd") && !(nType == "ChampionMount_whl") && !(nType == "ChampionMount_cat") && !(nType == "ChampionMount_chm") && !(nType == "ChampionMount_mol") && !(nType == "ChampionMount_rab") && !(nType == "ChampionMount_mnk") && !(nType == "ChampionMount_pgn") && !(nType == "ChampionMount_shp") && !(nType == "ChampionMount_bat"))
						{
							if (!(nType == "CaravanMount_wlf") && !(nType == "CaravanMount_bsn") && !(nType == "CaravanMount_pnd") && !(nType == "CaravanMount_whl") && !(nType == "CaravanMount_cat") && !(nType == "CaravanMount_chm") && !(nType == "CaravanMount_mol") && !(nType == "CaravanMount_rab") && !(nType == "CaravanMount_mnk") && !(nType == "CaravanMount_pgn") && !(nType == "CaravanMount_shp") && !(nType == "CaravanMount_bat"))
							{
								if (!(nType == "DeathMount_wlf") && !(nType == "DeathMount_bsn") && !(nType == "DeathMount_pnd") && !(nType == "DeathMount_whl") && !(nType == "DeathMount_cat") && !(nType == "DeathMount_chm") && !(nType == "DeathMount_mol") && !(nType == "DeathMount_rab") && !(nType == "DeathMount_mnk") && !(nType == "DeathMount_pgn") && !(nType == "DeathMount_shp") && !(nType == "DeathMount_bat"))
								{
									if (!(nType == "LionBugMount_wlf") && !(nType == "LionBugMount_bsn") && !(nType == "LionBugMount_pnd") && !(nType == "LionBugMount_whl") && !(nType == "LionBugMount_cat") && !(nType == "LionBugMount_chm") && !(nType == "LionBugMount_mol") && !(nType == "LionBugMount_rab") && !(nType == "LionBugMount_mnk") && !(nType == "LionBugMount_pgn") && !(nType == "LionBugMount_shp") && !(nType == "LionBugMount_bat"))
									{
										if (!(nType == "WormBugMount_wlf") && !(nType == "WormBugMount_bsn") && !(nType == "WormBugMount_pnd") && !(nType == "WormBugMount_whl") && !(nType == "WormBugMount_cat") && !(nType == "WormBugMount_chm") && !(nType == "WormBugMount_mol") && !(nType == "WormBugMount_rab") && !(nType == "WormBugMount_mnk") && !(nType == "WormBugMount_pgn") && !(nType == "WormBugMount_shp") && !(nType == "WormBugMount_bat"))
										{
											// CrabBugMount takes only wlf, bsn, pnd and whl, while
											// DeadBullMount and IcePenguinMount take only mnk,
											// pgn, shp and bat; any other pairing reaches the
											// error branch.
											if (!(nType == "CrabBugMount_wlf") && !(nType == "CrabBugMount_bsn") && !(nType == "CrabBugMount_pnd") && !(nType == "CrabBugMount_whl"))
											{
												if (!(nType == "DeadBullMount_mnk") && !(nType == "DeadBullMount_pgn") && !(nType == "DeadBullMount_shp") && !(nType == "DeadBullMount_bat"))
												{
													if (!(nType == "IcePenguinMount_mnk") && !(nType == "IcePenguinMount_pgn") && !(nType == "IcePenguinMount_shp") && !(nType == "IcePenguinMount_bat"))
													{
														if (!(nType == "KrathongMount_wlf") && !(nType == "KrathongMount_bsn") && !(nType == "KrathongMount_pnd") && !(nType == "KrathongMount_whl") && !(nType == "KrathongMount_cat") && !(nType == "KrathongMount_chm") && !(nType == "KrathongMount_mol") && !(nType == "KrathongMount_rab") && !(nType == "KrathongMount_mnk") && !(nType == "KrathongMount_pgn") && !(nType == "KrathongMount_shp") && !(nType == "KrathongMount_bat"))
														{
															// These three mounts have no race suffix and go to
															// LoadMount under their own names.
															if (nType == "MoleTank")
															{
																result = LoadMount("MoleTank");
															}
															else if (nType == "GigaCannon")
															{
																result = LoadMount("GigaCannon");
															}
															else if (nType == "RangerRobotMount")
															{
																result = LoadMount("RangerRobotMount");
															}
															else
															{
																Debug.LogError("GetPrefab Error:" + nType);
															}
														}
														else
														{
															// KrathongMount_ is 14 characters long, so the race
															// code starts at index 14.
															result = LoadMount("KrathongMount_" + NetworkUtility.DecodeRace(nType.Substring(14, 3)));
														}
													}
													else
													{
														result = LoadMount("IcePenguinMount_" + NetworkUtility.DecodeRace(nType.Substring(16, 3)));
													}
												}
												else
												{
													result = LoadMount("DeadBullMount_" + NetworkUtility.DecodeRace(nType.Substring(14, 3)));
												}
											}
											else
											{
												result = LoadMount("CrabBugMount_" + NetworkUtility.DecodeRace(nType.Substring(13, 3)));
											}
										}
										else
										{
											result = LoadMount("WormBugMount_" + NetworkUtility.DecodeRace(nType.Substring(13, 3)));
										}
									}
									else
									{
										result = LoadMount("LionBugMount_" + NetworkUtility.DecodeRace(nType.Substring(13, 3)));
									}
								}
								else
								{
									result = LoadMount("DeathMount_" + NetworkUtility.DecodeRace(nType.Substring(11, 3)));
								}
							}
							else
							{
								result = LoadMount("CaravanMount_" + NetworkUtility.DecodeRace(nType.Substring(13, 3)));
							}
						}
						else
						{
							result = LoadMount("ChampionMount_" + NetworkUtility.DecodeRace(nType.Substring(14, 3)));
						}
					}
					else
					{
						// PvpMount2_ is 10 characters long, so the race code starts at index 10,
						// as for PvpMount1_ below.
						result = LoadMount("PvpMount2_" + NetworkUtility.DecodeRace(nType.Substring(10, 3)));
					}
				}
				else
				{
					result = LoadMount("PvpMount1_" + NetworkUtility.DecodeRace(nType.Substring(10, 3)));
				}
			}
			else
			{
				result = LoadMount("MupoMount2_" + NetworkUtility.DecodeRace(nType.Substring(11, 3)));
			}
		}
		else
		{
			result = LoadMount("MupoMount1_" + NetworkUtility.DecodeRace(nType.Substring(11, 3)));
		}
		return result;
	}

	// A mount prefab by name, such as MupoMount1_Wolf: from MountBundle, another race's variant
	// when that one is missing, else from the mounts' Resources folder.
	public static GameObject LoadMount(string nName)
	{
		GameObject result = TTOMountFallback.Resolve(MountBundle, nName);
		// Resources is searched only when Resolve gives nothing, at GameAssets/Characters/Mounts/
		// followed by the full mount name.
		if (!result)
		{
			result = (GameObject)Resources.Load("GameAssets/Characters/Mounts/" + nName, typeof(GameObject));
		}
		return result;
	}

	// Name of the opposing team's layer: the two teams play on layers 8 and 9.
	public static string getEnemyLayer(int nLayer)
	{
		// Any layer other than 8, including 9 or 0, yields layer 8's name.
		return LayerMask.LayerToName((nLayer == 8) ? 9 : 8);
	}

	/// <summary>
	/// Changes the state only while PhotonClient reports itself initialized; otherwise the call
	/// does nothing. Entering Ready sends onGameReadyEvent to the main camera with int key 7 set to
	/// cInt16(2). mGameState is assigned directly, so this path never raises the onGameSetup that
	/// MyGameState's setter sends.
	/// </summary>
	public static void setGameState(eGameState nState)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add(7, PhotonClient.cInt16(2));
		if (PhotonClient.IsInitialized())
		{
			mGameState = nState;
			if (mGameState == eGameState.Ready)
			{
				Camera.main.SendMessage("onGameReadyEvent", hashtable);
			}
		}
	}

	/// <summary>
	/// Reports a mission event to local listeners and to the server. Unless the code is 7025, the
	/// main camera receives onGameEvent twice: first with the negated code, then with the code as
	/// given, and each table carries its values under both int and byte keys. Operation 141 always
	/// goes to the server.
	/// </summary>
	public static void sendMissionEvent(int nCode, int nValue)
	{
		Hashtable hashtable = new Hashtable();
		// This table also feeds the log line below, which reads its int keys; for code 7025 it is
		// only logged and never sent.
		hashtable.Add(141, nCode * -1);
		hashtable.Add(145, nValue);
		hashtable.Add(43, PlayerData.UID);
		if (nCode != 7025)
		{
			Camera main = Camera.main;
			hashtable.Add((byte)141, -nCode);
			hashtable.Add((byte)145, nValue);
			hashtable.Add((byte)43, PlayerData.UID);
			main.SendMessage("onGameEvent", hashtable);
			Hashtable hashtable2 = new Hashtable();
			hashtable2.Add(141, nCode);
			hashtable2.Add(145, nValue);
			hashtable2.Add(43, PlayerData.UID);
			hashtable2.Add((byte)141, nCode);
			hashtable2.Add((byte)145, nValue);
			hashtable2.Add((byte)43, PlayerData.UID);
			Camera.main.SendMessage("onGameEvent", hashtable2);
		}
		// The log shows the negated code from the first table, so code 12 is logged as -12.
		Debug.Log("send Mission Event: " + hashtable[141] + " with value : " + hashtable[145] + " by player : " + hashtable[43]);
		Hashtable hashtable3 = new Hashtable();
		hashtable3.Add((byte)141, nCode);
		hashtable3.Add((byte)145, nValue);
		hashtable3.Add((byte)43, PlayerData.UID);
		// The server message uses byte keys only and carries the code as given, without negation.
		PhotonClient.Connection.OpCustom(141, hashtable3, true);
	}

	/// <summary>
	/// Sends operation 122 with the local UID, the current PlayerData.QuestID and the new state,
	/// both passed through cInt16. Nothing is sent while PhotonClient is not initialized.
	/// </summary>
	public static void sendQuestUpdate(int nState)
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add(43, PlayerData.UID);
		hashtable.Add(50, PhotonClient.cInt16((int)PlayerData.QuestID));
		hashtable.Add(51, PhotonClient.cInt16(nState));
		if (PhotonClient.IsInitialized())
		{
			PhotonClient.Connection.OpCustom(122, hashtable, true);
		}
	}

	public static bool SaveData() { return true; }

	/// <summary>
	/// Reads SaveGame/CharacterData&lt;slot&gt;.zrData under Application.dataPath with
	/// BinaryFormatter, so slot 2 reads CharacterData2.zrData. A missing file logs an error and
	/// returns null; a file holding another type also gives null because of the as cast.
	/// </summary>
	public static CharacterDataClass LoadData(int slot)
	{
		string path = Application.dataPath + "/SaveGame/CharacterData" + slot + ".zrData";
		if (File.Exists(path))
		{
			BinaryFormatter formatter = new BinaryFormatter();
			FileStream stream = new FileStream(path, FileMode.Open);
			CharacterDataClass dataClass = formatter.Deserialize(stream) as CharacterDataClass;
			stream.Close();
			return dataClass;
		}
		Debug.LogError("Error: zrData file not found in " + path);
		return null;
	}

	/// <summary>
	/// Returns the stored guild table when its file exists. Otherwise it writes a new file from
	/// PlayerData.GID and the GuildData fields, logging any write error. It still returns a default
	/// table for this call: 47 → 0, 31 → none, 32 → 0, 34 → 0. Only a later call reads the values
	/// just written.
	/// </summary>
	public static Hashtable LoadGuildData()
	{
		string path = Application.dataPath + "/SaveGame/GuildData" + ".zrData";
		if (File.Exists(path))
		{
			BinaryFormatter formatter = new BinaryFormatter();
			FileStream stream = new FileStream(path, FileMode.Open);
			Hashtable result = formatter.Deserialize(stream) as Hashtable;
			stream.Close();
			return result;
		}
		Debug.LogError("Error: zrData file not found in " + path);
		Debug.Log("Create new zrData file");
		try
		{
			BinaryFormatter formatter2 = new BinaryFormatter();
			FileStream stream2 = new FileStream(Application.dataPath + "/SaveGame/GuildData" + ".zrData", FileMode.Create);
			BinaryFormatter formatter3 = formatter2;
			FileStream serializationStream = stream2;
			Hashtable hashtable = new Hashtable();
			hashtable.Add(47, PlayerData.GID);
			hashtable.Add(31, GuildData.Name);
			hashtable.Add(32, GuildData.Lv);
			hashtable.Add(34, GuildData.Icon);
			formatter3.Serialize(serializationStream, hashtable);
			stream2.Close();
		}
		catch (Exception ex)
		{
			Debug.Log(ex);
		}
		Hashtable hashtable2 = new Hashtable();
		hashtable2.Add(47, 0);
		hashtable2.Add(31, "none");
		hashtable2.Add(32, 0);
		hashtable2.Add(34, 0);
		return hashtable2;
	}

	/// <summary>
	/// The setter acts only on an actual change; moving into Setup sends onGameSetup with the local
	/// UID under key 43 to the main camera. Reading has no side effects.
	/// </summary>
	public static eGameState MyGameState
	{
		get
		{
			return mGameState;
		}
		set
		{
			if (mGameState != value)
			{
				Debug.Log("Before mGameState change value.");
				mGameState = value;
				if (mGameState == eGameState.Setup)
				{
					Debug.Log("mGameState == eGameState.Setup");
					Hashtable hashtable = new Hashtable();
					hashtable.Add(43, PlayerData.UID);
					Camera.main.SendMessage("onGameSetup", hashtable);
				}
			}
		}
	}

	/// <summary>
	/// InternetGetConnectedState from the Windows wininet.dll; calling it throws
	/// DllNotFoundException where that library does not exist.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("wininet.dll")]
	private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

	/// <summary>
	/// Returns the API's answer and discards the connection flags it writes into description.
	/// </summary>
	public static bool CheckNet()
	{
		int description;
		return InternetGetConnectedState(out description, 0);
	}

	/// <summary>
	/// Loads the shared item list and the inventory key from two separate files. Each file is read
	/// only if present, so a missing file leaves the current PlayerData value as it was. The key
	/// file must hold a boxed int, as the direct cast requires.
	/// </summary>
	public static void LoadInventoryData()
	{
		string path = Application.dataPath + "/SaveGame/InventoryList.zrData";
		if (File.Exists(path))
		{
			BinaryFormatter formatter = new BinaryFormatter();
			FileStream stream = new FileStream(path, FileMode.Open);
			PlayerData.ItemList = formatter.Deserialize(stream) as InventoryClass[];
			stream.Close();
		}
		string path2 = Application.dataPath + "/SaveGame/InventoryKey.zrData";
		if (File.Exists(path2))
		{
			BinaryFormatter formatter2 = new BinaryFormatter();
			FileStream stream2 = new FileStream(path2, FileMode.Open);
			PlayerData.InventoryKey = (int)formatter2.Deserialize(stream2);
			stream2.Close();
		}
	}

	/// <summary>
	/// Convert.ToString returns an empty string for null and the usual text form for numbers, so
	/// string and int values from network tables read the same way.
	/// </summary>
	public static string UnboxString(object value)
	{
		return Convert.ToString(value);
	}

	/// <summary>
	/// Coroutine that ends a game once. States after Battle in eGameState's order count as already
	/// ended, and the call exits. Otherwise the state becomes Complete before the one-second wait,
	/// so a second call during the wait exits at once.
	/// </summary>
	public static IEnumerator onGameComplete(Hashtable data)
	{
		Debug.Log("On Mission Complete:" + data[31]);
		if (mGameState > eGameState.Battle)
		{
			yield break;
		}
		mGameState = eGameState.Complete;
		// Key 31 holds the outcome: 1 shows success, and any other number shows failure.
		int result = Convert.ToInt32(data[31]);
		yield return new WaitForSeconds(1f);
		// CompleteGui is used without a null check, whereas the game, story and change GUIs are
		// each closed only when the main camera has them.
		CompleteGui completeGui = (CompleteGui)Camera.main.GetComponent(typeof(CompleteGui));
		completeGui.Init();
		completeGui.readData(data);
		if (result == 1)
		{
			completeGui.displayResult(eCompleteType.Success);
		}
		else
		{
			completeGui.displayResult(eCompleteType.Failed);
		}
		GameGui gameGui = (GameGui)Camera.main.GetComponent(typeof(GameGui));
		StoryGui storyGui = (StoryGui)Camera.main.GetComponent(typeof(StoryGui));
		ChangeGui changeGui = (ChangeGui)Camera.main.GetComponent(typeof(ChangeGui));
		if ((bool)gameGui)
		{
			gameGui.close();
		}
		if ((bool)storyGui)
		{
			storyGui.close();
		}
		if ((bool)changeGui)
		{
			changeGui.disable();
		}
		yield return false;
	}

	/// <summary>
	/// Reads SaveGame/RecipeList.zrData as a UnityScript Array; a missing file logs an error and
	/// returns null.
	/// </summary>
	public static Array LoadRecipeList()
	{
		string path = Application.dataPath + "/SaveGame/RecipeList.zrData";
		if (File.Exists(path))
		{
			BinaryFormatter formatter = new BinaryFormatter();
			FileStream stream = new FileStream(path, FileMode.Open);
			Array result = formatter.Deserialize(stream) as Array;
			stream.Close();
			return result;
		}
		Debug.LogError("Error: zrData file not found in " + path);
		return null;
	}

	/// <summary>
	/// Experience for a type is whatever Stringf.getInteger makes of the first line of its drop
	/// file; any exception is logged and gives 0.
	/// </summary>
	public static int getExpDrop(string ntype)
	{
		int num = 0;
		Array entityData = getEntityData(ntype);
		try
		{
			num = Stringf.getInteger(entityData[0].ToString());
			return num;
		}
		catch (Exception ex)
		{
			num = 0;
			Debug.Log(ex);
			return num;
		}
	}

	/// <summary>
	/// Returns the first two lines of ZLootData/EntityDrop/&lt;type&gt;.ttoDrop, creating the file
	/// with an exp line and one item line when it does not exist. The folder has to exist already,
	/// since FileMode.Create does not create directories. A file with fewer than two lines gives
	/// null entries, because ReadLine returns null at the end.
	/// </summary>
	public static Array getEntityData(string nType)
	{
		string text = Application.dataPath + "/ZLootData/EntityDrop/" + nType + ".ttoDrop";
		if (!File.Exists(text))
		{
			FileStream fileStream = new FileStream(text, FileMode.Create);
			StreamWriter streamWriter = new StreamWriter(fileStream);
			streamWriter.BaseStream.Seek(0L, SeekOrigin.Begin);
			streamWriter.WriteLine("exp,0");
			streamWriter.WriteLine("items,d_veg2%n1%100");
			streamWriter.Flush();
			streamWriter.Close();
			fileStream.Close();
		}
		Array array = new Array();
		StreamReader streamReader = new StreamReader(text);
		for (int i = 0; i < 2; i++)
		{
			string text2 = streamReader.ReadLine();
			Debug.Log("getEntityData ReadLine : " + text2);
			array.Add(text2);
		}
		streamReader.Close();
		return array;
	}

	/// <summary>
	/// Picks one item from the second line using a roll from 0 to 99. Element 0 is skipped. Among
	/// the rest, the entry whose numeric second field is closest to the roll wins, and ties go to
	/// the earlier entry. With a roll of 40 and entries valued 100 and 30, the distances are 60 and
	/// 10, so the 30 entry wins. A winner named none, or a parse failure, gives an empty string.
	/// </summary>
	public static string getItemsDrop(string ntype)
	{
		string text = "";
		Array entityData = getEntityData(ntype);
		try
		{
			Array array = Stringf.getArray(entityData[1].ToString());
			int num = UnityEngine.Random.Range(0, 100);
			int num2 = int.MaxValue;
			for (int i = 0; i < array.length; i++)
			{
				if (i != 0)
				{
					float num3 = Mathf.Abs((float)((long)Stringf.getInteger(Stringf.splitData(array[i].ToString())[1].ToString()) - (long)num));
					if (num2 > num3)
					{
						num2 = (int)num3;
						text = Stringf.splitData(array[i].ToString())[0].ToString();
					}
				}
			}
		}
		catch (Exception ex)
		{
			text = "";
			Debug.Log(ex);
		}
		if (text == "none")
		{
			return string.Empty;
		}
		return text;
	}

	/// <summary>
	/// Every code gets the same five lines, with zero amounts and empty item lists.
	/// </summary>
	public static string[] getMissionData(int nCode)
	{
		return new string[]
		{
			"exp: 0",
			"money: 0",
			"rp: 0",
			"Gitems: ",
			"Ritems: "
		};
	}

	/// <summary>
	/// Rolls each comma-separated drop entry and merges the result into Zr_mGameLoot.
	/// Stringf.splitData splits an entry into name, maximum count and chance percent. With Random
	/// set, an entry drops only if a roll passes its chance, and its count may be 0. Without Random
	/// every entry drops with at least 1. Empty and none entries are skipped.
	/// </summary>
	public static void getMissionItems(string text, bool Random)
	{
		string[] array = (string[])Stringf.splitToArray(text, ",").ToBuiltin(typeof(string));
		string[] array2 = array;
		foreach (string text2 in array2)
		{
			if (!(text2 == string.Empty) && !(text2 == "none"))
			{
				string[] array3 = (string[])Stringf.splitData(text2).ToBuiltin(typeof(string));
				int num = 1;
				if (Random)
				{
					num = 0;
					// Chance 100 always passes because the roll tops out at 99; chance 30 passes
					// on rolls 0 to 30, which is 31 of 100.
					if (UnityEngine.Random.Range(0, 100) > Stringf.getInteger(array3[2]))
					{
						continue;
					}
				}
				// Random.Range on ints excludes its upper bound, hence the + 1: a maximum of 3
				// gives 1 to 3, or 0 to 3 in random mode.
				int num2 = UnityEngine.Random.Range(num, Stringf.getInteger(array3[1]) + 1);
				// The loot string is rebuilt entry by entry. A stack with the same name takes the
				// new amount when the total stays at most 12: 10 + 2 fits, while 11 + 2 leaves
				// that stack as it is.
				if (Zr_mGameLoot != string.Empty)
				{
					string[] array4 = (string[])Stringf.splitToArray(Zr_mGameLoot, ",").ToBuiltin(typeof(string));
					string text3 = string.Empty;
					bool flag = false;
					for (int j = 0; j < array4.Length; j++)
					{
						InventoryClass inventoryClass = new InventoryClass();
						inventoryClass.readData(array4[j]);
						if (inventoryClass.name == array3[0] && inventoryClass.num + num2 <= 12)
						{
							inventoryClass.num += num2;
							flag = true;
						}
						if (text3 == string.Empty)
						{
							text3 = inventoryClass.writeData();
						}
						else
						{
							text3 = text3 + "," + inventoryClass.writeData();
						}
						Debug.Log("getMissionItems loop : " + text3);
					}
					if (flag)
					{
						Zr_mGameLoot = text3;
						text3 = string.Empty;
						Debug.Log("getMissionItems : " + Zr_mGameLoot);
					}
					else
					{
						Zr_mGameLoot = text3 + "," + array3[0] + "%n" + num2 + "%s-1";
						text3 = string.Empty;
						Debug.Log("getMissionItems : " + Zr_mGameLoot);
					}
				}
				else
				{
					// The first drop of a game starts the string with that single entry.
					Zr_mGameLoot = array3[0] + "%n" + num2 + "%s-1";
					Debug.Log("getMissionItems : " + Zr_mGameLoot);
				}
			}
		}
	}

	/// <summary>
	/// Reads an int key and unboxes it; int.MinValue marks a missing key, which createPlayer tests
	/// before it uses a sent pose.
	/// </summary>
	public static int __GetI(Hashtable ht, int key)
	{
		object value = ht[key];
		if (value == null) return int.MinValue;
		return RuntimeServices.UnboxInt32(value);
	}

	/// <summary>
	/// Resolves a model through launcher_Data/ModelMap/&lt;code&gt;.txt, whose trimmed text names
	/// an asset. If models/&lt;name&gt;.obj exists, TTOModelLoader loads it together with the png
	/// of the same name; otherwise Resources is searched at prefix + name. A missing map file gives
	/// null. The paths are relative, so they resolve against the process's working directory.
	/// </summary>
	public static GameObject __MapModel(string code, string prefix)
	{
		string assetPath = "launcher_Data/ModelMap/" + code + ".txt";
		if (File.Exists(assetPath))
		{
			assetPath = File.ReadAllText(assetPath).Trim();
			string objPath = "launcher_Data/ModelMap/models/" + assetPath + ".obj";
			if (File.Exists(objPath))
				return TTOModelLoader.Load(objPath, "launcher_Data/ModelMap/models/" + assetPath + ".png");
			return Resources.Load(prefix + assetPath, typeof(GameObject)) as GameObject;
		}
		return null;
	}

	/// <summary>
	/// Joins each entry's writeData with commas and leaves out entries that write none, so entries
	/// writing a, none and b give a,b. An empty array, or one of nothing but none entries, gives 0
	/// rather than an empty string.
	/// </summary>
	public static string __SerInv(InventoryClass[] arr)
	{
		string result = "";
		for (int i = 0; i < arr.Length; i++)
		{
			string entry = arr[i].writeData();
			if (entry == "none") continue;
			if (result == "") result = entry;
			else result = result + "," + entry;
		}
		if (result == "") result = "0";
		return result;
	}

	/// <summary>
	/// Position-weighted sum used as a cheap change signature: [3, 5] gives 1·3 + 2·5 = 13, and
	/// null gives 0. Unlike a plain sum, swapping two different values changes the result. The
	/// arithmetic is unchecked, so large totals wrap around.
	/// </summary>
	public static int __IntSig(int[] a)
	{
		int s = 0;
		if (a != null) for (int i = 0; i < a.Length; i++) s += (i + 1) * a[i];
		return s;
	}

	/// <summary>
	/// Sends the current character's progress as operation 11 whenever it differs from the last
	/// values sent. At most one check runs per 0.1 seconds of Time.time, and the timestamp advances
	/// even when nothing changed. HP, MP, SP, KO, skin, equipment and InventoryKey go out in the
	/// message but are not compared, so a change to only those sends nothing.
	/// </summary>
	public static void __AutoSave()
	{
		if (Time.time > __lastSaveT + 0.1f)
		{
			__lastSaveT = Time.time;
			// With no current character there is no save, and the snapshot stays as it was.
			if (CharacterData.current != null)
			{
				string inv = __SerInv(CharacterData.current.inventory);
				string stg = __SerInv(PlayerData.ItemList);
				// Both inventories are serialised once and reused for the comparison and the
				// message; skills and commands are compared through __IntSig rather than element
				// by element.
				if (PlayerData.Gil == __lastGil && PlayerData.Jil == __lastJil && inv == __lastInv && stg == __lastStg && CharacterData.current.lv == __lastLv && CharacterData.current.exp == __lastExp && CharacterData.current.stat == __lastStat && CharacterData.current.bStat == __lastBSt && CharacterData.current.bonus == __lastBonus && __IntSig(CharacterData.current.skill) == __lastSkillSig && __IntSig(CharacterData.current.command) == __lastCmdSig) return;
				// The snapshot is taken before the send, so the next check compares against these
				// values.
				__lastGil = PlayerData.Gil;
				__lastJil = PlayerData.Jil;
				__lastInv = inv;
				__lastStg = stg;
				__lastLv = CharacterData.current.lv;
				__lastExp = CharacterData.current.exp;
				__lastStat = CharacterData.current.stat;
				__lastBSt = CharacterData.current.bStat;
				__lastBonus = CharacterData.current.bonus;
				__lastSkillSig = __IntSig(CharacterData.current.skill);
				__lastCmdSig = __IntSig(CharacterData.current.command);
				Hashtable htSE = new Hashtable();
				htSE.Add((byte)71, CharacterData.current.CID);
				htSE.Add((byte)48, PlayerData.Gil);
				htSE.Add((byte)49, PlayerData.Jil);
				htSE.Add((byte)67, PlayerData.InventoryKey);
				htSE.Add((byte)117, inv);
				htSE.Add((byte)55, stg);
				htSE.Add((byte)76, CharacterData.current.lv);
				htSE.Add((byte)74, CharacterData.current.Skin);
				htSE.Add((byte)77, CharacterData.current.exp);
				htSE.Add((byte)101, CharacterData.current.hp);
				htSE.Add((byte)102, CharacterData.current.mp);
				htSE.Add((byte)103, CharacterData.current.sp);
				htSE.Add((byte)104, CharacterData.current.ko);
				htSE.Add((byte)105, CharacterData.current.getStat(0));
				htSE.Add((byte)106, CharacterData.current.getStat(1));
				htSE.Add((byte)107, CharacterData.current.getStat(2));
				htSE.Add((byte)108, CharacterData.current.getStat(3));
				htSE.Add((byte)109, CharacterData.current.getStat(4));
				htSE.Add((byte)110, CharacterData.current.getStat(5));
				htSE.Add((byte)111, CharacterData.current.getStat(6));
				htSE.Add((byte)112, CharacterData.current.getStat(7));
				htSE.Add((byte)118, CharacterData.current.skill);
				htSE.Add((byte)115, CharacterData.current.bStat.Replace("%", ","));
				htSE.Add((byte)120, CharacterData.current.bonus);
				htSE.Add((byte)119, CharacterData.current.command);
				htSE.Add((byte)140, CharacterData.current.equipment[0].name);
				htSE.Add((byte)141, CharacterData.current.equipment[1].name);
				htSE.Add((byte)142, CharacterData.current.equipment[2].name);
				htSE.Add((byte)143, CharacterData.current.equipment[3].name);
				htSE.Add((byte)144, CharacterData.current.equipment[4].name);
				htSE.Add((byte)145, CharacterData.current.equipment[5].name);
				// Uses the same byte keys as createPlayer's spawn message, plus 67 for the
				// inventory key and 74 for the skin, and asks for reliable delivery.
				PhotonClient.Connection.OpCustom(11, htSE, true);
			}
		}
	}
}
