// Stand-in for the anti-cheat client the game starts beside itself. No monitor runs here, so
// closing it has nothing to stop.
public static class NProtect
{
	public static void CloseGameMon()
	{
	}
}
