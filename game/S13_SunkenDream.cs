using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 13 (SongData.getSongData(13)), built by SongChart.
/// </summary>
[Serializable]
public class S13_SunkenDream : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(13);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(13);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
