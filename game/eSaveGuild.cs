using System;

/// <summary>
/// Values of PlayerData.SaveGuild: the camp the player saved at (0 none), which the return-to-town
/// code maps to the camps 32 to 36 of MissionCode.
/// </summary>
public static class eSaveGuild
{
	public const int None = 0;
	public const int Snow = 1;
	public const int Beach = 2;
	public const int Hill = 3;
	public const int Volcanic = 4;
	public const int Forest = 5;
}
