/*
 * Spawns sixteen copies of mPrisonArrow on a ring of radius nRadius around this object, one every
 * 0.05 seconds, each pointing up and parented here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Chameleon_needlePrison : MonoBehaviour
{
	public GameObject mPrisonArrow;

	public virtual IEnumerator Init(float nRadius)
	{
		for (int i = 0; i < 16; i++)
		{
			// The angles i * 67.5 for i from 0 to 15 are distinct modulo 360, all multiples of
			// 22.5, so no two arrows share a spot.
			Vector3 position = transform.position + Math.rotateH(nRadius * Vector3.forward, (float)i * 67.5f);
			GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(mPrisonArrow, position, Quaternion.LookRotation(Vector3.up));
			gameObject.transform.parent = transform;
			yield return new WaitForSeconds(0.05f);
		}
	}

	public virtual void Main()
	{
	}
}
