using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 11 (SongData.getSongData(11)), built by SongChart.
/// </summary>
[Serializable]
public class S11_Control : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(11);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(11);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
