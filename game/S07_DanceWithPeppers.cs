using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 7 (SongData.getSongData(7)), built by SongChart.
/// </summary>
[Serializable]
public class S07_DanceWithPeppers : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(7);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(7);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
