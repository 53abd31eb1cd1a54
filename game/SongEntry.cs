using System;

/// <summary>
/// One track of the dance audition, as SongData.getSongData fills it.
/// </summary>
[Serializable]
public class SongEntry
{
	public string name;

	public string album;

	public string time;

	public int bpm;

	public float score;

	public int difficulty;

	public SongEntry()
	{
		name = string.Empty;
		album = string.Empty;
		time = string.Empty;
	}
}
