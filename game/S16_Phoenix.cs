using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 16 (SongData.getSongData(16)), built by SongChart.
/// </summary>
[Serializable]
public class S16_Phoenix : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(16);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(16);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
