using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 22 (SongData.getSongData(22)), built by SongChart.
/// </summary>
[Serializable]
public class S22_PowerSurge : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(22);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(22);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
