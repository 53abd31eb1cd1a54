using System;
using UnityEngine;

/// <summary>
/// Who shares or draws hate: characters (objects tagged "Player" or "Enemy" with a
/// CharacterControl) within a radius, on the given team layer (friends) or on another of the
/// team layers 8 to 16 (enemies).
/// </summary>
[Serializable]
public class Hate : MonoBehaviour
{
	public Hate()
	{
	}

	public static UnityScript.Lang.Array findFriends(Vector3 pos, float radius, int layer)
	{
		return Damage.FindAreaTarget(pos, radius, radius, 1 << layer);
	}

	public static UnityScript.Lang.Array findEnemies(Vector3 pos, float radius, int layer)
	{
		return Damage.FindAreaTarget(pos, radius, radius, 130816 & ~(1 << layer));
	}
}
