using System;
using UnityEngine;

/// <summary>
/// Held by a bat's all-mimic copy: the two mimics made with it, destroyed when the mimic ends.
/// </summary>
[Serializable]
public class Bat_allMimic : MonoBehaviour
{
	public GameObject mMimic1;

	public GameObject mMimic2;
}
