using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 12 (SongData.getSongData(12)), built by SongChart.
/// </summary>
[Serializable]
public class S12_ChildishHero : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(12);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(12);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
