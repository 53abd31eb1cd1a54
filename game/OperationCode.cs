/// <summary>
/// Assigns a byte code to each operation kind, grouped mostly by tens. The groups are account and
/// character setup in the twenties, town in the forties, game session in the fifties and actors in
/// the sixties. Quests, missions, chat, then trade, guild, auction and service codes follow, up to
/// 253. The values are constants, so callers take a copy of each number when they are compiled, and
/// a changed number only reaches them once they are rebuilt. The closing aliases add no new codes;
/// they reuse existing values under other names.
/// </summary>
public class OperationCode
{
	/// <summary>
	/// The compiler does not reject two constants with the same value, so a code added to any range
	/// must be checked by hand against every value in this class.
	/// </summary>
	public const byte Login = 21;
	public const byte PlayerData = 22;
	public const byte NewPlayerData = 23;
	public const byte CharacterData = 24;
	public const byte NewChar = 25;
	public const byte DelChar = 26;
	public const byte LoadGuild = 27;
	public const byte JoinTown = 41;
	public const byte LoadTown = 42;
	public const byte LeaveTown = 43;
	public const byte JoinGame = 51;
	public const byte InitGame = 52;
	public const byte LoadGame = 53;
	public const byte LeaveGame = 54;
	public const byte GameReady = 55;
	public const byte CreatePlayer = 61;
	public const byte DestroyPlayer = 62;
	public const byte CreateActor = 63;
	public const byte DestroyActor = 64;
	public const byte ChangePlayer = 65;
	public const byte RaiseEvent = 92;
	public const byte Ping = 100;
	public const byte QuestAccept = 121;
	public const byte QuestUpdate = 122;
	public const byte QuestComplete = 123;
	public const byte QuestGetReward = 124;
	public const byte QuestCancel = 125;
	public const byte ListMission = 130;
	public const byte CreateMission = 131;
	public const byte JoinMission = 132;
	public const byte UpdateMission = 133;
	public const byte ReadyMission = 134;
	public const byte StartMission = 135;
	public const byte LeaveMission = 136;
	public const byte GameEvent = 141;
	public const byte GameReward = 144;
	public const byte AreaChat = 202;
	public const byte GuildChat = 203;
	public const byte PartyChat = 204;
	public const byte WhisperChat = 205;
	public const byte MissionChat = 206;
	public const byte WorldChat = 207;
	/// <summary>
	/// Only 254 and 255 remain above GMOperation before the byte limit of 255; values unused inside
	/// this range include 211 to 215, 218, 219, 230 and 250.
	/// </summary>
	public const byte TradeItem = 210;
	public const byte AddFriend = 216;
	public const byte RemoveFriend = 217;
	public const byte Transport = 220;
	public const byte BuyItem = 221;
	public const byte SellItem = 222;
	public const byte CompoundItem = 223;
	public const byte GetTrash = 224;
	public const byte GuildCreate = 225;
	public const byte GuildAdd = 226;
	public const byte GuildRemove = 227;
	public const byte GuildUpdate = 228;
	public const byte MessageBoardOperation = 229;
	public const byte AuctionUpdate = 231;
	public const byte AuctionUpdateBuy = 232;
	public const byte AuctionUpdateSell = 233;
	public const byte AuctionBid = 234;
	public const byte AuctionSell = 235;
	public const byte AuctionBuyOut = 236;
	public const byte AuctionRemoveBid = 237;
	public const byte AuctionEndBid = 238;
	public const byte AuctionCancel = 239;
	public const byte AuctionGetMoney = 240;
	public const byte AuctionGetItem = 241;
	public const byte AuctionRetrieve = 242;
	/// <summary>
	/// MallSellOperation 243 and MallBuyOperation 244 differ from EventCode's MallSellEvent 245 and
	/// MallBuyEvent 246, which in this class are BankOperation and CollectorOperation.
	/// </summary>
	public const byte MallSellOperation = 243;
	public const byte MallBuyOperation = 244;
	public const byte BankOperation = 245;
	public const byte CollectorOperation = 246;
	public const byte PetUpgradeOperation = 247;
	public const byte MailUpdateOperation = 248;
	public const byte MailDeleteOperation = 249;
	public const byte SpecialOperation = 251;
	public const byte AdminOperation = 252;
	public const byte GMOperation = 253;
	/// <summary>
	/// Other names callers use for the codes above: the setup and new-peer events carry the code of
	/// the request that raises them, and one mission reads its requests under these names.
	/// </summary>
	public const byte GameSetup = InitGame;
	public const byte CreatePeer = CreatePlayer;
	/// <summary>
	/// MissionJoin resolves to 42, the value of LoadTown, not JoinMission's 132, so these two
	/// similar names are not interchangeable.
	/// </summary>
	public const byte MissionJoin = LoadTown;
	/// <summary>
	/// MissionInit and GameSetup both equal InitGame's 52, so a switch can use only one of the
	/// three as a case label; the compiler rejects the others as duplicates.
	/// </summary>
	public const byte MissionInit = InitGame;
	/// <summary>
	/// MissionLeave is LeaveGame's 54, so leaving a mission and leaving a game cannot be told apart
	/// by value.
	/// </summary>
	public const byte MissionLeave = LeaveGame;
	/// <summary>
	/// ActorJoin, like CreatePeer, is CreatePlayer's 61, while ActorCreate is CreateActor's 63, so
	/// the player and actor codes stay distinct under the aliases.
	/// </summary>
	public const byte ActorJoin = CreatePlayer;
	public const byte ActorCreate = CreateActor;
	public const byte ActorChange = ChangePlayer;
}
