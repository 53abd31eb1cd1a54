using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 19 (SongData.getSongData(19)), built by SongChart.
/// </summary>
[Serializable]
public class S19_SilverHeartEagle : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(19);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(19);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
