using System;

/// <summary>
/// Game codes of the towns, camps and missions as Game.loadNextLevel and MissionData number them
/// (30 to 36 the camps, 51 to 57 the city towns, the mission's own number for a mission).
/// </summary>
public static class MissionCode
{
	public const int OUTER_CAMP = 30;
	public const int GUILD_CAMP = 31;
	public const int SNOW_CAMP = 32;
	public const int CRYSTAL_BEACH = 33;
	public const int EXCAVATION_CAMP = 34;
	public const int UNDERGROUND_CAMP = 35;
	public const int FOREST_CAMP = 36;
	public const int NORTH_KINGDOM = 51;
	public const int PLAIN_SQUARE = 52;
	public const int LIGHT_LIBRARY = 53;
	public const int LIGHT_GARDEN = 54;
	public const int LIGHT_BLDG = 55;
	public const int PLAIN_ARENA = 56;
	public const int LIGHT_OPERA = 57;
	public const int EXCURSION_PARK = 993;
}
