using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 8 (SongData.getSongData(8)), built by SongChart.
/// </summary>
[Serializable]
public class S08_FunnyLevel : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(8);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(8);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
