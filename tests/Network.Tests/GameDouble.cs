// Test double for the game class Game: PhotonListener calls Game.SaveData on quit. Remove once the
// tests reference game/Assembly-CSharp.csproj.
public static class Game
{
	public static int Saves;
	public static void SaveData() { Saves++; }
}
