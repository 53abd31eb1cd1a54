using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 6 (SongData.getSongData(6)), built by SongChart.
/// </summary>
[Serializable]
public class S06_AlcaciaPlain : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(6);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(6);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
