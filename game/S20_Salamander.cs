using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 20 (SongData.getSongData(20)), built by SongChart.
/// </summary>
[Serializable]
public class S20_Salamander : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(20);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(20);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
