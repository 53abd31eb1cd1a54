using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 18 (SongData.getSongData(18)), built by SongChart.
/// </summary>
[Serializable]
public class S18_Anthem : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(18);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(18);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
