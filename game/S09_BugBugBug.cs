using System;
using UnityEngine;

/// <summary>
/// Note chart of dance audition track 9 (SongData.getSongData(9)), built by SongChart.
/// </summary>
[Serializable]
public class S09_BugBugBug : MonoBehaviour
{
	public static UnityScript.Lang.Array getNote()
	{
		return SongChart.getNote(9);
	}

	public static int getBeat()
	{
		return SongChart.getBeat(9);
	}

	/// <summary>The music starts with the round.</summary>
	public static float getStartTime()
	{
		return 0f;
	}
}
