/// <summary>
/// Game types compared with Game.mGameType: the types above eDuel are the team modes.
/// </summary>
public static class EnumPVP
{
	public const int eDuel = 4;
}
