using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 3 (SongData.getSongData(3)), built by SongChart.
/// </summary>
[Serializable]
public class S03_OneDay : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(3);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(3);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
