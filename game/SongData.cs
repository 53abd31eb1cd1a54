/*
 * Maps a 1-based track number (1 to 22) to the data a song needs: display metadata built here,
 * plus note data, a beat value and a start time, each taken from one per-track class such as
 * S01_SillyCreature. All members except Main are static, so callers use SongData.getX(n) without
 * an instance. The four switches share one numbering and must stay aligned: track 4 is "Arcade
 * Level" in getSongData and S04_ArcadeLevel in the other three lookups. A caller can loop n from 1
 * to getTotalSong() and pass the same n to each method. A number outside that range matches no
 * case, and each method then returns its starting value unchanged.
 */
using System;

[System.Serializable]
public class SongData : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Returns the highest valid track number, which equals the count of cases in each of the four
	/// switches. Adding a song means adding a case to all four switches and raising this value, or
	/// a loop bounded by it never reaches the new track.
	/// </summary>
	public static int getTotalSong ()
	{
		return 22;
	}

	/// <summary>
	/// Builds a new SongEntry on every call, so a caller can change the result without affecting
	/// later lookups. For nTrack 4 the result holds "Arcade Level", album "Game Arcade", time
	/// "2:20", bpm 164, score 38000 and difficulty 2.
	/// </summary>
	public static SongEntry getSongData (int nTrack)
	{
		SongEntry song = new SongEntry ();

		// Fields are set only inside a matching case; for 0, 23 or a negative number the entry
		// comes back exactly as the SongEntry constructor left it, with no name or album assigned
		// here.
		switch (nTrack) {
			case 1:
				song.name = "Silly Creature";
				song.album = "Game Arcade";
				// The time is a "minutes:seconds" string for display; nothing in this class parses
				// it, and the bpm and beat lookups are kept separately from it.
				song.time = "3:53";
				song.bpm = 130;
				// Each score is an integer literal cast to float, so the stored value is always a
				// whole number such as 18750.0.
				song.score = (float)18750;
				// Difficulty values across all 22 cases lie between 1 and 5 and mostly rise with
				// the track number, though tracks 10 and 12 drop back to 2 after track 9 is set to
				// 3.
				song.difficulty = 1;
				break;
			case 2:
				song.name = "Light City";
				song.album = "talsaTro";
				song.time = "2:02";
				song.bpm = 80;
				song.score = (float)25000;
				song.difficulty = 1;
				break;
			case 3:
				song.name = "One day";
				song.album = "Soft Rock";
				song.time = "3:53";
				song.bpm = 124;
				song.score = (float)62500;
				song.difficulty = 1;
				break;
			case 4:
				song.name = "Arcade Level";
				song.album = "Game Arcade";
				song.time = "2:20";
				song.bpm = 164;
				song.score = (float)38000;
				song.difficulty = 2;
				break;
			case 5:
				song.name = "Horse Back";
				song.album = "Soft Rock";
				song.time = "3:03";
				song.bpm = 128;
				song.score = (float)26000;
				song.difficulty = 2;
				break;
			case 6:
				song.name = "Acacia's Plain";
				song.album = "talsaTro";
				song.time = "1:47";
				song.bpm = 127;
				song.score = (float)30000;
				song.difficulty = 2;
				break;
			case 7:
				song.name = "Dance with Peppers";
				song.album = "Soft Rock";
				song.time = "2:06";
				song.bpm = 131;
				song.score = (float)38000;
				song.difficulty = 2;
				break;
			case 8:
				song.name = "Funny Level";
				song.album = "Game Arcade";
				song.time = "2:06";
				song.bpm = 179;
				song.score = (float)25000;
				song.difficulty = 2;
				break;
			case 9:
				song.name = "Bug Bug Bug";
				song.album = "talsaTro";
				song.time = "2:06";
				song.bpm = 118;
				song.score = (float)48000;
				song.difficulty = 3;
				break;
			case 10:
				song.name = "RockNRoll";
				song.album = "Game Arcade";
				song.time = "2:14";
				song.bpm = 149;
				song.score = (float)22000;
				song.difficulty = 2;
				break;
			case 11:
				song.name = "Control";
				song.album = "Epic Rock";
				song.time = "2:59";
				song.bpm = 136;
				song.score = (float)60000;
				song.difficulty = 3;
				break;
			case 12:
				song.name = "Childish Hero";
				song.album = "Game Arcade";
				song.time = "2:08";
				song.bpm = 90;
				song.score = (float)48000;
				song.difficulty = 2;
				break;
			case 13:
				song.name = "Sunken Dream";
				song.album = "talsaTro";
				song.time = "3:18";
				song.bpm = 83;
				song.score = (float)52500;
				song.difficulty = 3;
				break;
			case 14:
				song.name = "Jump";
				song.album = "Soft Rock";
				song.time = "3:08";
				song.bpm = 127;
				song.score = (float)48000;
				song.difficulty = 3;
				break;
			case 15:
				song.name = "Burning Soul";
				song.album = "talsaTro";
				song.time = "2:58";
				song.bpm = 100;
				song.score = (float)49400;
				song.difficulty = 4;
				break;
			case 16:
				song.name = "Phoenix";
				song.album = "Epic Rock";
				song.time = "3:39";
				song.bpm = 125;
				song.score = (float)24700;
				song.difficulty = 4;
				break;
			case 17:
				song.name = "Lion March";
				song.album = "talsaTro";
				song.time = "3:30";
				song.bpm = 103;
				song.score = (float)25000;
				song.difficulty = 5;
				break;
			case 18:
				song.name = "Anthem";
				song.album = "Epic Rock";
				song.time = "3:37";
				song.bpm = 125;
				song.score = (float)46600;
				song.difficulty = 4;
				break;
			case 19:
				song.name = "Silver Heart Eagle";
				song.album = "talsaTro";
				song.time = "3:30";
				song.bpm = 105;
				song.score = (float)26000;
				song.difficulty = 5;
				break;

			case 20:
				song.name = "Salamander";
				song.album = "Epic Rock";
				song.time = "3:25";
				song.bpm = 110;
				song.score = (float)26000;
				song.difficulty = 5;
				break;

			case 21:
				song.name = "War Storm";
				song.album = "talsaTro";
				song.time = "2:30";
				song.bpm = 160;
				song.score = (float)56600;
				song.difficulty = 4;
				break;

			// Last case; its number must match the value returned by getTotalSong so that track 22
			// stays reachable.
			case 22:
				song.name = "Power Surge";
				song.album = "Epic Rock";
				song.time = "4:18";
				song.bpm = 120;
				song.score = (float)30000;
				song.difficulty = 5;
				break;
		}

		// Returned whether or not a case matched, so an unknown track never throws here.
		return song;
	}

	/// <summary>
	/// Hands the request to the per-track class with the same number and returns whatever array
	/// that class gives back, without copying or checking it.
	/// </summary>
	public static UnityScript.Lang.Array getNote (int nTrack)
	{
		// Starts as null, so an unmatched track number returns null and callers must check before
		// reading notes.
		UnityScript.Lang.Array _mnote = null;

		switch (nTrack) {
			case 1:
				_mnote = S01_SillyCreature.getNote ();
				break;
			case 2:
				_mnote = S02_LightCity.getNote ();
				break;
			case 3:
				_mnote = S03_OneDay.getNote ();
				break;
			case 4:
				_mnote = S04_ArcadeLevel.getNote ();
				break;
			case 5:
				_mnote = S05_HorseBack.getNote ();
				break;
			case 6:
				_mnote = S06_AlcaciaPlain.getNote ();
				break;
			case 7:
				_mnote = S07_DanceWithPeppers.getNote ();
				break;
			case 8:
				_mnote = S08_FunnyLevel.getNote ();
				break;
			case 9:
				_mnote = S09_BugBugBug.getNote ();
				break;
			case 10:
				_mnote = S10_RockNRoll.getNote ();
				break;
			case 11:
				_mnote = S11_Control.getNote ();
				break;
			case 12:
				_mnote = S12_ChildishHero.getNote ();
				break;
			case 13:
				_mnote = S13_SunkenDream.getNote ();
				break;
			case 14:
				_mnote = S14_Jump.getNote ();
				break;
			case 15:
				_mnote = S15_BurningSoul.getNote ();
				break;
			case 16:
				_mnote = S16_Phoenix.getNote ();
				break;

			case 17:
				_mnote = S17_LionMarch.getNote ();
				break;

			case 18:
				_mnote = S18_Anthem.getNote ();
				break;

			case 19:
				_mnote = S19_SilverHeartEagle.getNote ();
				break;

			case 20:
				_mnote = S20_Salamander.getNote ();
				break;

			case 21:
				_mnote = S21_WarStorm.getNote ();
				break;

			case 22:
				_mnote = S22_PowerSurge.getNote ();
				break;
		}

		return _mnote;
	}

	/// <summary>
	/// Same dispatch as getNote, but for the per-track beat value, returned unchanged.
	/// </summary>
	public static int getBeat (int nTrack)
	{
		// Starting value 0 is what an unmatched track number returns.
		int _nbeat = 0;
		switch (nTrack) {
			case 1:
				_nbeat = S01_SillyCreature.getBeat ();
				break;
			case 2:
				_nbeat = S02_LightCity.getBeat ();
				break;
			case 3:
				_nbeat = S03_OneDay.getBeat ();
				break;
			case 4:
				_nbeat = S04_ArcadeLevel.getBeat ();
				break;
			case 5:
				_nbeat = S05_HorseBack.getBeat ();
				break;
			case 6:
				_nbeat = S06_AlcaciaPlain.getBeat ();
				break;
			case 7:
				_nbeat = S07_DanceWithPeppers.getBeat ();
				break;
			case 8:
				_nbeat = S08_FunnyLevel.getBeat ();
				break;
			case 9:
				_nbeat = S09_BugBugBug.getBeat ();
				break;
			case 10:
				_nbeat = S10_RockNRoll.getBeat ();
				break;
			case 11:
				_nbeat = S11_Control.getBeat ();
				break;
			case 12:
				_nbeat = S12_ChildishHero.getBeat ();
				break;
			case 13:
				_nbeat = S13_SunkenDream.getBeat ();
				break;
			case 14:
				_nbeat = S14_Jump.getBeat ();
				break;
			case 15:
				_nbeat = S15_BurningSoul.getBeat ();
				break;
			case 16:
				_nbeat = S16_Phoenix.getBeat ();
				break;
			case 17:
				_nbeat = S17_LionMarch.getBeat ();
				break;

			case 18:
				_nbeat = S18_Anthem.getBeat ();
				break;

			case 19:
				_nbeat = S19_SilverHeartEagle.getBeat ();
				break;

			case 20:
				_nbeat = S20_Salamander.getBeat ();
				break;

			case 21:
				_nbeat = S21_WarStorm.getBeat ();
				break;

			case 22:
				_nbeat = S22_PowerSurge.getBeat ();
				break;
		}
		return _nbeat;
	}

	/// <summary>
	/// Same dispatch again, returning the per-track class's start time as a float.
	/// </summary>
	public static float getStartTime (int nTrack)
	{
		// Starting value 0.0f is what an unmatched track number returns, so a bad number and a
		// track whose own start time is zero look the same to a caller.
		float _fstarttime = 0.0f;
		switch (nTrack) {
			case 1:
				_fstarttime = S01_SillyCreature.getStartTime ();
				break;
			case 2:
				_fstarttime = S02_LightCity.getStartTime ();
				break;
			case 3:
				_fstarttime = S03_OneDay.getStartTime ();
				break;
			case 4:
				_fstarttime = S04_ArcadeLevel.getStartTime ();
				break;
			case 5:
				_fstarttime = S05_HorseBack.getStartTime ();
				break;
			case 6:
				_fstarttime = S06_AlcaciaPlain.getStartTime ();
				break;
			case 7:
				_fstarttime = S07_DanceWithPeppers.getStartTime ();
				break;
			case 8:
				_fstarttime = S08_FunnyLevel.getStartTime ();
				break;
			case 9:
				_fstarttime = S09_BugBugBug.getStartTime ();
				break;
			case 10:
				_fstarttime = S10_RockNRoll.getStartTime ();
				break;
			case 11:
				_fstarttime = S11_Control.getStartTime ();
				break;
			case 12:
				_fstarttime = S12_ChildishHero.getStartTime ();
				break;
			case 13:
				_fstarttime = S13_SunkenDream.getStartTime ();
				break;
			case 14:
				_fstarttime = S14_Jump.getStartTime ();
				break;
			case 15:
				_fstarttime = S15_BurningSoul.getStartTime ();
				break;
			case 16:
				_fstarttime = S16_Phoenix.getStartTime ();
				break;
			case 17:
				_fstarttime = S17_LionMarch.getStartTime ();
				break;

			case 18:
				_fstarttime = S18_Anthem.getStartTime ();
				break;

			case 19:
				_fstarttime = S19_SilverHeartEagle.getStartTime ();
				break;

			case 20:
				_fstarttime = S20_Salamander.getStartTime ();
				break;

			case 21:
				_fstarttime = S21_WarStorm.getStartTime ();
				break;

			case 22:
				_fstarttime = S22_PowerSurge.getStartTime ();
				break;
		}
		return _fstarttime;
	}

	public void Main ()
	{
	}

}
