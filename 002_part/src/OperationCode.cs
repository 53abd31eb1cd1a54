/// <summary>
/// Request codes the client sends. Each value must be unique in this class and equal the server's
/// value, since a request is identified by this byte alone. Being const, values are copied into
/// calling code at compile time, so changing one means rebuilding every caller.
/// </summary>
public class OperationCode
{
	/// <summary>
	/// Areas are grouped by decade: login and data 21 to 27, town 41 to 43, game 51 to 55, player
	/// and actor 61 to 65.
	/// </summary>
	public const byte bLogIn = 21;
	public const byte bReqPDat = 22;
	public const byte bNewPDat = 23;
	public const byte bReqCDat = 24;
	public const byte bNewCDat = 25;
	public const byte bDelCDat = 26;
	public const byte bLoadGuildData = 27;
	public const byte bJoinTown = 41;
	public const byte bLoadTown = 42;
	public const byte bLeaveTown = 43;
	public const byte bJoinGame = 51;
	public const byte bInitGame = 52;
	public const byte bLoadGame = 53;
	public const byte bLeaveGame = 54;
	public const byte bSetGameState = 55;
	public const byte bCreatePlayer = 61;
	public const byte bDestroyPlayer = 62;
	public const byte bCreateActor = 63;
	public const byte bDestroyActor = 64;
	public const byte bChangePlayer = 65;
	public const byte bRaiseEvent = 92;
	public const byte bPing = 100;
	public const byte bQuestAccept = 121;
	public const byte bQuestUpdate = 122;
	public const byte bQuestComplete = 123;
	public const byte bQuestGetReward = 124;
	public const byte bQuestCancel = 125;
	/// <summary>
	/// Mission requests fill 130 to 136 in lifecycle order, from list through start to leave.
	/// </summary>
	public const byte bListMission = 130;
	public const byte bCreateMission = 131;
	public const byte bJoinMission = 132;
	public const byte bUpdateMission = 133;
	public const byte bReadyMission = 134;
	public const byte bStartMission = 135;
	public const byte bLeaveMission = 136;
	public const byte bGameEvent = 141;
	public const byte bGameRewardEvent = 144;
	public const byte bAreaChat = 202;
	public const byte bGuildChat = 203;
	public const byte bPartyChat = 204;
	public const byte bWhisperChat = 205;
	public const byte bMissionChat = 206;
	public const byte bWorldChat = 207;
	public const byte bTradeItem = 210;
	public const byte bAddFriend = 216;
	public const byte bRemoveFriend = 217;
	public const byte bTransport = 220;
	public const byte bBuyItem = 221;
	public const byte bSellItem = 222;
	public const byte bCompound = 223;
	public const byte bGetTrash = 224;
	public const byte bGuildCreate = 225;
	public const byte bGuildAdd = 226;
	public const byte bGuildRemove = 227;
	public const byte bGuildUpdate = 228;
	public const byte bMessageBoardOperation = 229;
	/// <summary>
	/// Auction requests run unbroken from 231 to 242, so a new code placed inside that span would
	/// clash.
	/// </summary>
	public const byte bAuctionUpdate = 231;
	public const byte bAuctionUpdateBuy = 232;
	public const byte bAuctionUpdateSell = 233;
	public const byte bAuctionBid = 234;
	public const byte bAuctionSell = 235;
	public const byte bAuctionBuyOut = 236;
	public const byte bAuctionRemoveBid = 237;
	public const byte bAuctionEndBid = 238;
	public const byte bAuctionCancel = 239;
	public const byte bAuctionGetMoney = 240;
	public const byte bAuctionGetItem = 241;
	public const byte bAuctionRetrieve = 242;
	public const byte bMallSellOperation = 243;
	public const byte bMallBuyOperation = 244;
	public const byte bBankOperation = 245;
	public const byte bCollectorOperation = 246;
	public const byte bPetUpgradeOperation = 247;
	public const byte bMailUpdateOperation = 248;
	public const byte bMailDeleteOperation = 249;
	public const byte bSpecialOperation = 251;
	public const byte bAdminOperation = 252;
	public const byte bGmOperation = 253;
}
