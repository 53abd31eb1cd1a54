/*
 * Two serializable data records, a room entry and a player entry, whose constructors set default
 * strings.
 */
using UnityEngine;

/// <summary>
/// Marked serializable so Unity can save these public fields and show them in the Inspector.
/// </summary>
[System.Serializable]
public class MissionListClass
{
	public  int roomID;
	public  int roomCode;
	public  int roomPlayer;
	public  string roomOwner;
	public  float roomTimer;
	
	public MissionListClass()
	{
		roomOwner="none";
	}
}

[System.Serializable]
public class EnlistClass
{
	public  int playerID;
	public  string playerName;
	public  string type;
	public  int lv;
	public  int ready;
	
	public EnlistClass()
	{
		playerName="public";
		type="non";
	}
}
