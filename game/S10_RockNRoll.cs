using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 10 (SongData.getSongData(10)), built by SongChart.
/// </summary>
[Serializable]
public class S10_RockNRoll : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(10);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(10);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
