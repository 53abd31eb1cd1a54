/*
 * Holds one member's id, name, rank and online flag as plain serializable data.
 */
using UnityEngine;

[System.Serializable]
public class MemberClass
{
	public int id;
	public string name;
	public int rank;
	public bool online;
}
