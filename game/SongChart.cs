using System;
using UnityEngine;

/// <summary>
/// Builds the note charts of the dance audition tracks (S01_SillyCreature … S22_PowerSurge) from
/// the track's entry in SongData. The dance game reads only a chart's length: with the beat it
/// makes the round as long as the track ((notes + 12) beats). So a chart holds one note per beat
/// of the track but the last 12, each note being its time in milliseconds from the start.
/// </summary>
public class SongChart
{
	/// <summary>Milliseconds per beat of the track: 60000 / bpm, e.g. 500 at 120 bpm.</summary>
	public static int getBeat(int nTrack)
	{
		SongEntry song = SongData.getSongData(nTrack);
		return song.bpm > 0 ? Mathf.RoundToInt(60000f / song.bpm) : 0;
	}

	public static UnityScript.Lang.Array getNote(int nTrack)
	{
		int beat = getBeat(nTrack);
		UnityScript.Lang.Array note = new UnityScript.Lang.Array();
		if (beat <= 0)
		{
			return note;
		}
		// The length is written "m:ss", e.g. "3:53".
		string[] time = SongData.getSongData(nTrack).time.Split(':');
		int length = int.Parse(time[0]) * 60000 + int.Parse(time[1]) * 1000;
		int count = Mathf.RoundToInt((float)length / beat) - 12;
		for (int i = 0; i < count; i++)
		{
			note.Add(i * beat);
		}
		return note;
	}
}
