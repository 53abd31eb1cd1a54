/// <summary>
/// Returns one of three English lines for codes 331 to 333, each telling the player the ship cannot
/// leave yet. With no default case, every other code returns null.
/// </summary>
[System.Serializable]
public class G33_CrystalBeach_eng : UnityEngine.MonoBehaviour {
	public static string getMessage(int code) {
		#region Text-Chat Message in G33
		string message = null;
		int cindex = code;
		switch(cindex) {
			//Push to Pirate's Island
			case 331:
				message = "Now it's stormy and windy, we still can't take the ship out.";
				break;
				
			case 332:
				message = "The Captain is not here, please wait";
				break;
				
			case 333:
				message = "Want to go to the Pirate's Island!? Still have to wait.";
				break;

		}
		
		return message;
		#endregion
	}
}
