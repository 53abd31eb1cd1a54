using System;

/// <summary>
/// Keys of the mission-result table that ZRManager hands to Game.onGameComplete, which reads the
/// result at 31 (the first return slot, ParameterCode.bReturnVar1) and the player at 43
/// (ParameterCode.UID). The achievement rate goes in the third return slot, which the result
/// screen does not read.
/// </summary>
public static class PacketParam
{
	public const int MISSION_COMPLETE = 31;

	public const int ACHIEVEMENT = 33;

	public const int UID = 43;
}
