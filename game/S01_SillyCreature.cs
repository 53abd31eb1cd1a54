using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 1 (SongData.getSongData(1)), built by SongChart.
/// </summary>
[Serializable]
public class S01_SillyCreature : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(1);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(1);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
