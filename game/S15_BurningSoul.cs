using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 15 (SongData.getSongData(15)), built by SongChart.
/// </summary>
[Serializable]
public class S15_BurningSoul : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(15);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(15);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
