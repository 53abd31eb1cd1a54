/// <summary>
/// Names the byte keys of parameter values in loose blocks. Game identity takes 4 to 11, then come
/// generic request and return slots from 21 to 39 and account and list data from 41 to 67.
/// Character identity and status follow from 71 to 89, stats from 101 to 115, gear, actions,
/// movement and rooms from 116 to 135, and combat values from 145 to 159. Several names share one
/// number, some through the closing aliases and some directly, so a key can carry more than one
/// meaning and cannot be told apart by value alone.
/// </summary>
public class ParameterCode
{
	public const byte bGameId = 4;
	public const byte bGameCode = 5;
	public const byte bGameType = 6;
	public const byte bGameState = 7;
	public const byte bGamePlayer = 8;
	public const byte ActorNr = 9;
	public const byte Actor = 11;
	/// <summary>
	/// Data is 42, the same key as bLogPwd further down, so both names reach one slot.
	/// </summary>
	public const byte Data = 42;
	/// <summary>
	/// bCode and bFlush take 60 and 61, the two values absent from the list keys between bMailList
	/// 59 and bAuctionList 62.
	/// </summary>
	public const byte bCode = 60;
	public const byte bFlush = 61;
	/// <summary>
	/// Request slot n is 20 plus n, so bReqVar4 is 24; the nine slots end at 29, just below the
	/// first return slot.
	/// </summary>
	public const byte bReqVar1 = 21;
	public const byte bReqVar2 = 22;
	public const byte bReqVar3 = 23;
	public const byte bReqVar4 = 24;
	public const byte bReqVar5 = 25;
	public const byte bReqVar6 = 26;
	public const byte bReqVar7 = 27;
	public const byte bReqVar8 = 28;
	public const byte bReqVar9 = 29;
	/// <summary>
	/// Return slot n is 30 plus n, so bReturnVar9 is 39, just below bLogName at 41.
	/// </summary>
	public const byte bReturnVar1 = 31;
	public const byte bReturnVar2 = 32;
	public const byte bReturnVar3 = 33;
	public const byte bReturnVar4 = 34;
	public const byte bReturnVar5 = 35;
	public const byte bReturnVar6 = 36;
	public const byte bReturnVar7 = 37;
	public const byte bReturnVar8 = 38;
	public const byte bReturnVar9 = 39;
	public const byte bLogName = 41;
	public const byte bLogPwd = 42;
	public const byte UID = 43;
	public const byte bPID = 44;
	public const byte bUser = 45;
	public const byte bSLv = 46;
	/// <summary>
	/// bGID is 47, the value the alias MapName also uses.
	/// </summary>
	public const byte bGID = 47;
	public const byte bGil = 48;
	public const byte bJil = 49;
	public const byte bQuestID = 50;
	public const byte bQuestState = 51;
	public const byte bRank = 52;
	public const byte bRP = 53;
	public const byte bARP = 54;
	public const byte bItemList = 55;
	public const byte bBuddyList = 56;
	public const byte bMissionList = 57;
	public const byte bQuestList = 58;
	public const byte bMailList = 59;
	public const byte bAuctionList = 62;
	public const byte bRecipeList = 63;
	public const byte bCardList = 64;
	public const byte bPrefList = 65;
	public const byte bSpecialList = 66;
	public const byte bExtraList = 67;
	/// <summary>
	/// Character identity keys run from 71 to 77, and owner and status keys from 81 to 89.
	/// </summary>
	public const byte CID = 71;
	public const byte bName = 72;
	public const byte Type = 73;
	public const byte bSkin = 74;
	public const byte Team = 75;
	public const byte bLv = 76;
	public const byte bEXP = 77;
	public const byte bOwnerID = 81;
	public const byte bOwnerName = 82;
	public const byte bOwnerGuild = 83;
	public const byte bIsPlayer = 84;
	public const byte bIsControl = 85;
	public const byte State = 86;
	public const byte bStatus = 87;
	public const byte bTimeOut = 88;
	public const byte bNotice = 89;
	/// <summary>
	/// Stat keys form one block from bHp 101 to bStat 115, one value per stat.
	/// </summary>
	public const byte bHp = 101;
	public const byte bMp = 102;
	public const byte bSp = 103;
	public const byte bKo = 104;
	public const byte bAtk = 105;
	public const byte bDef = 106;
	public const byte bAgi = 107;
	public const byte bVit = 108;
	public const byte bMag = 109;
	public const byte bCha = 110;
	public const byte bTal = 111;
	public const byte bLck = 112;
	public const byte bWeight = 113;
	public const byte bRunspeed = 114;
	public const byte bStat = 115;
	public const byte bEquipment = 116;
	public const byte bInventory = 117;
	public const byte bSkill = 118;
	public const byte bCommand = 119;
	public const byte ActionID = 120;
	public const byte bActionData = 121;
	/// <summary>
	/// Axis triples stay consecutive: position 122 to 124, direction 126 to 128, force 154 to 156.
	/// </summary>
	public const byte Pos_X = 122;
	public const byte Pos_Y = 123;
	public const byte Pos_Z = 124;
	/// <summary>
	/// bSpeed takes 125 between the position and direction triples, so neither triple can grow
	/// without moving it.
	/// </summary>
	public const byte bSpeed = 125;
	public const byte Dir_X = 126;
	public const byte Dir_Y = 127;
	public const byte Dir_Z = 128;
	public const byte bTargetExtra = 129;
	public const byte bRoom = 131;
	public const byte bRoomID = 132;
	public const byte bRoomData = 133;
	public const byte bRoomRandomLoot = 134;
	public const byte bRoomList = 135;
	public const byte CustomEventCode = 141;
	public const byte Number = 145;
	public const byte bDamage = 151;
	public const byte bDamageKo = 152;
	public const byte bHate = 153;
	public const byte bForce_x = 154;
	public const byte bForce_y = 155;
	public const byte bForce_z = 156;
	public const byte bBattleValue1 = 157;
	public const byte bBattleValue2 = 158;
	public const byte bTeamScore = 159;
	/// <summary>
	/// Other names callers read: the map of a town request, its channel, a game's result, the actor
	/// list of a batch removal, and the 2D position, heading and state arrays of a batched move.
	/// </summary>
	public const byte MapName = 47;
	/// <summary>
	/// Channel reuses 21, bReqVar1's key, just as MapName reuses bGID's 47.
	/// </summary>
	public const byte Channel = 21;
	/// <summary>
	/// Result is 31, the key of bReturnVar1.
	/// </summary>
	public const byte Result = 31;
	/// <summary>
	/// ActorList is Actor's 11, so a batch removal's list and a single actor share one key.
	/// </summary>
	public const byte ActorList = Actor;
	public const byte PosX = Pos_X;
	/// <summary>
	/// PosY resolves to 124, the key of Pos_Z, not Pos_Y's 123, so the second coordinate of a 2D
	/// position is stored under the Z axis key.
	/// </summary>
	public const byte PosY = Pos_Z;
	/// <summary>
	/// RotY takes 130, the one free value between bTargetExtra 129 and bRoom 131, and has no other
	/// name.
	/// </summary>
	public const byte RotY = 130;
}
