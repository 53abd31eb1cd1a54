using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 17 (SongData.getSongData(17)), built by SongChart.
/// </summary>
[Serializable]
public class S17_LionMarch : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(17);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(17);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
