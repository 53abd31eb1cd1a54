using System;

/// <summary>
/// Game-type thresholds that the race scripts compare Game.mGameType against (an int, see
/// eGameType). Game types above these have teams (quest, pvp, arena), as the other races test
/// with mGameType &gt; 4 for the same voice lines.
/// </summary>
public class GameType
{
	public const int None = (int)eGameType.@event;

	public const int DeathMatch = (int)eGameType.@event;
}
