/*
 * Holds one mission's settings as plain public fields, marked serializable so Unity can store
 * them, with the text fields defaulting to "none".
 */
using System;
using UnityEngine;

[Serializable]
public class MissionClass
{
	public int code;

	public string name;

	public string des;

	public string obj;

	public eMissionType type;

	public int lv;

	public int slv;

	public int player;

	public int team;

	public bool allowItem;

	public bool allowMount;

	public bool allowChange;

	public bool allowRespawn;

	public bool allowCoin;

	public string mapName;

	public Vector2 mapCordinate;

	/// <summary>
	/// Only the three text fields get defaults here, so numbers stay zero, flags false, mapName
	/// null and mapCordinate zero.
	/// </summary>
	public MissionClass()
	{
		name = "none";
		des = "none";
		obj = "none";
	}
}
