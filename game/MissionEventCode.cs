using System;

/// <summary>
/// Custom event codes (ParameterCode.CustomEventCode) of the mission scenes that name them. As in the
/// other missions, a client sends its event with Game.sendMissionEvent(code, value) and gets the
/// reply as the negative code (M925: 9251 sent, -9251 answered).
/// </summary>
public static class MissionEventCode
{
	// M993_WindsAmusement
	public const int ENTER_WINGOD = 9931;
	public const int TURN_WINDGOD = -ENTER_WINGOD;
	public const int END_WINGOD = 9932;
	public const int END_MISSION = -END_WINGOD;
	public const int INIT_FAIL = 9933;
	public const int WAVE_DELAY = 9934;
}
