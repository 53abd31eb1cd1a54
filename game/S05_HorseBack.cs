using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 5 (SongData.getSongData(5)), built by SongChart.
/// </summary>
[Serializable]
public class S05_HorseBack : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(5);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(5);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
