using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 4 (SongData.getSongData(4)), built by SongChart.
/// </summary>
[Serializable]
public class S04_ArcadeLevel : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(4);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(4);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
