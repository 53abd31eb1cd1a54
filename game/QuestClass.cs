/*
 * Holds one quest's data as public fields, plus a second set with suffix 2 that has no requester
 * or img of its own.
 */
using UnityEngine;


[System.Serializable]
public class QuestClass
{
	public string name;
	public string requester;
	public string img;
	public string des;
	public string obj;
	public int completeState;
	public int exp;
	public int gil;
	public string request;
	public string reward;
	
	public string name2;
	public string des2;
	public string obj2;
	public int completeState2;
	public int exp2;
	public int gil2;
	public string request2;
	public string reward2;
	
	/// <summary>
	/// Gives each string field placeholder text so none starts null; the int fields stay at zero.
	/// </summary>
	public QuestClass()
	{
		name = "none";
		requester = "none";
		img = "T01";
		des = "none";
		obj = "none";
		request = "none";
		reward = "none";
		
		name2 = "none";
		des2 = "none";
		obj2 = "none";
		request2 = "none";
		reward2 = "none";
	}
}
