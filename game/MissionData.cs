using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The missions (game codes 100 and up, with the scene each one loads, as Game.loadNextLevel lists
/// them). getMissionNumber numbers them 1 upward in code order, the index of a mission in the
/// player's record arrays (PlayerData.MissionList, MissionWin, MissionLose, MissionWithdraw).
/// getData fills the description and objective from MissionData_eng, the only mission text table.
/// </summary>
[Serializable]
public class MissionData : MonoBehaviour
{
	private static readonly SortedList<int, string> missions = new SortedList<int, string>
	{
		{ 100, "M100_GameTutorial1" },
		{ 101, "M101_CarronHarvest" },
		{ 102, "M102_MupoRoundUp" },
		{ 103, "M103_BugTrouble" },
		{ 104, "M104_StingbugNest" },
		{ 105, "M105_NeedleCave" },
		{ 106, "M106_BoldasRecruitment" },
		{ 107, "M107_RequestFromAlcacia" },
		{ 108, "M108_OneOnOneBout" },
		{ 201, "M201_MupoFarmWatch" },
		{ 202, "M202_RunMupoRun" },
		{ 203, "M203_StartofALongJourney" },
		{ 204, "M204_HighWayRobbery" },
		{ 205, "M205_CrossingPlainLagoon1" },
		{ 206, "M206_GrandTheftMupo1" },
		{ 207, "M207_TroublingGiant" },
		{ 208, "M208_DoubleDuel" },
		{ 301, "M301_FrozenPeppon" },
		{ 302, "M302_SnowPineForest" },
		{ 303, "M303_SnowPass" },
		{ 304, "M304_SamuraiFort" },
		{ 305, "M305_ItalusAcceptance1" },
		{ 306, "M306_FireCaveEntrance1" },
		{ 307, "M307_FireThrone" },
		{ 308, "M308_TripleTrouble" },
		{ 401, "M401_DownFromVolcano1" },
		{ 402, "M402_DesertPath1" },
		{ 403, "M403_CactonGarden" },
		{ 404, "M404_SandOasis" },
		{ 405, "M405_WindValleyEntrance1" },
		{ 406, "M406_WindValley" },
		{ 407, "M407_CatchTheWind" },
		{ 408, "M408_DesertSurvival" },
		{ 501, "M501_ThroughTheSwamp1" },
		{ 502, "M502_ToTheBeach" },
		{ 503, "M503_TwoTurtleSages" },
		{ 504, "M504_WaterTemple" },
		{ 505, "M505_SunkenCity1" },
		{ 506, "M506_PearlPalace" },
		{ 507, "M507_AnemoneDecision" },
		{ 508, "M508_SmashBall" },
		{ 601, "M601_FlightBackToTheCity" },
		{ 602, "M602_HighWayBlockade" },
		{ 603, "M603_ShadeInTheCity1" },
		{ 604, "M604_SmashingPumpkon" },
		{ 605, "M605_LightGardenDefense" },
		{ 606, "M606_WalrusGoneMad" },
		{ 607, "M607_MessageFromShadow" },
		{ 608, "M608_FiveOnFiveChallenge" },
		{ 701, "M701_StrangeNewFoe" },
		{ 702, "M702_EasternWorldDivide1" },
		{ 703, "M703_SandDuneTerror" },
		{ 704, "M704_ZappaBaseEntrance" },
		{ 705, "M705_InsideZappaBase" },
		{ 706, "M706_MeetDrZappa" },
		{ 707, "M707_MachineFromThePast" },
		{ 708, "M708_SmackRun" },
		{ 801, "M801_LifeAsAGallonBot" },
		{ 802, "M802_BoldasFinalTest" },
		{ 803, "M803_SteelInvader" },
		{ 804, "M804_LibraryElevator" },
		{ 805, "M805_LightVaultCleaning" },
		{ 806, "M806_EnlagearsFlagment" },
		{ 807, "M807_RemnantOfTime" },
		{ 808, "M808_MonsterArena" },
		{ 901, "M901_BurningSnowForest" },
		{ 902, "M902_MadVegetables" },
		{ 903, "M903_ShadowPalace1" },
		{ 904, "M904_BattleWithZerbiras" },
		{ 905, "M905_DarknessWithIn" },
		{ 906, "M906_ShadowGodZera1" },
		{ 907, "M907_ZerasHiddenPlan" },
		{ 908, "M908_SurprisedAssault" },
		{ 911, "M911_LavuAttack1" },
		{ 912, "M912_ArmyTraining" },
		{ 913, "M913_CarrierSite1" },
		{ 914, "M914_GuildUnderAttack" },
		{ 915, "M915_BattleAtGreatPlain" },
		{ 916, "M916_CityUnderSiege" },
		{ 917, "M917_WarRepose1" },
		{ 918, "M918_Decathlon" },
		{ 921, "M921_AncientForest1" },
		{ 922, "M922_DancingHippos" },
		{ 923, "M923_WarInTheForest" },
		{ 924, "M924_LostWoods1" },
		{ 925, "M925_WrathOfTitan1" },
		{ 926, "M926_WhenWindStops" },
		{ 927, "M927_SilentEarth" },
		{ 928, "M928_JungleHunt" },
		{ 931, "M931_IAmNoKnight" },
		{ 932, "M932_WindHollow1" },
		{ 933, "M933_MagmaPit1" },
		{ 934, "M934_LadyNoirDarkRitual1" },
		{ 935, "M935_TormentWoods1" },
		{ 936, "M936_CrossingDestiny1" },
		{ 937, "M937_BattleForTomorrow" },
		{ 938, "M938_TimesMemories" },
		{ 941, "M941_SkyBug" },
		{ 942, "M942_CrystalBug" },
		{ 943, "M943_AncientBug" },
		{ 944, "M944_CoralBug" },
		{ 945, "M945_MokBug" },
		{ 946, "M946_GoldenKingBug" },
		{ 947, "M947_NemesisBug" },
		{ 961, "M961_DanceAudition" },
		{ 965, "M965_UltimateQuiz" },
		{ 966, "M966_XmasSpecial" },
		{ 967, "M967_SplashWar" },
		{ 968, "M968_RoadToWorldCup" },
		{ 971, "M971_MaohsTomb1" },
		{ 972, "M972_IceTower1" },
		{ 973, "M973_PirateCave1" },
		{ 981, "M981_FireArena" },
		{ 982, "M982_BattleColosseum" },
		{ 983, "M983_CrystalDefense" },
		{ 984, "M984_SteelChaos" },
		{ 985, "M985_DesolateWar" },
		{ 986, "M986_FallenShadow" },
		{ 987, "M987_VictoryBridge" },
		{ 988, "M988_GuildWar" },
		{ 991, "M991_ChampionshipArena" },
		{ 992, "M992_FireLordsOrdeal" },
		{ 993, "M993_WindsAmusement" },
	};

	public static int getMissionCount()
	{
		return missions.Count;
	}

	/// <summary>1 upward for a mission code, 0 for a code that is no mission.</summary>
	public static int getMissionNumber(int nCode)
	{
		return missions.IndexOfKey(nCode) + 1;
	}

	public static MissionClass getData(int nCode)
	{
		MissionClass m = new MissionClass();
		m.code = nCode;
		string scene;
		if (missions.TryGetValue(nCode, out scene))
		{
			m.mapName = scene;
			m.name = sceneTitle(scene);
			m.type = getType(nCode);
		}
		// No file gives a mission's room size, team size, level or what it allows (MissionData_eng
		// holds only texts): the sizes stay 0 and every flag allows.
		m.allowItem = true;
		m.allowMount = true;
		m.allowChange = true;
		m.allowRespawn = true;
		m.allowCoin = true;
		return MissionData_eng.getEnglishData(m);
	}

	/// <summary>
	/// Kind of a mission by its code: the x08 codes and 981-988 are player fights, 991 the arena,
	/// 941-947 the bug hunts, 961-968 the events; the rest are story missions.
	/// </summary>
	private static eMissionType getType(int nCode)
	{
		if (nCode == 991)
		{
			return eMissionType.arena;
		}
		if (nCode % 100 == 8 || (nCode >= 981 && nCode <= 988))
		{
			return eMissionType.pvp;
		}
		if (nCode >= 941 && nCode <= 947)
		{
			return eMissionType.special;
		}
		if (nCode >= 961 && nCode <= 968)
		{
			return eMissionType.@event;
		}
		return eMissionType.story;
	}

	// "M101_CarronHarvest" -> "Carron Harvest"; a part number at the end is dropped.
	private static string sceneTitle(string nScene)
	{
		string title = nScene.Substring(nScene.IndexOf('_') + 1);
		title = Stringf.removeLastDigit(title);
		string result = string.Empty;
		for (int i = 0; i < title.Length; i++)
		{
			if (i > 0 && char.IsUpper(title[i]) && !char.IsUpper(title[i - 1]))
			{
				result += " ";
			}
			result += title[i];
		}
		return result;
	}

	/// <summary>The mission's picture for the mission window.</summary>
	public static Texture getImg(int nCode)
	{
		string scene;
		if (!missions.TryGetValue(nCode, out scene))
		{
			return null;
		}
		return (Texture)Resources.Load("GameGui/MissionWindow/Missions/" + Stringf.removeLastDigit(scene), typeof(Texture));
	}

	public static bool getAllowItem(int nCode)
	{
		return getData(nCode).allowItem;
	}

	public static bool getAllowMount(int nCode)
	{
		return getData(nCode).allowMount;
	}

	public static bool getAllowChange(int nCode)
	{
		return getData(nCode).allowChange;
	}

	public static bool getAllowRespawn(int nCode)
	{
		return getData(nCode).allowRespawn;
	}

	public static bool getAllowCoin(int nCode)
	{
		return getData(nCode).allowCoin;
	}
}
