using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 21 (SongData.getSongData(21)), built by SongChart.
/// </summary>
[Serializable]
public class S21_WarStorm : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(21);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(21);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
