using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 2 (SongData.getSongData(2)), built by SongChart.
/// </summary>
[Serializable]
public class S02_LightCity : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(2);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(2);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
