using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 14 (SongData.getSongData(14)), built by SongChart.
/// </summary>
[Serializable]
public class S14_Jump : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(14);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(14);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
