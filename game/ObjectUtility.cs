/*
 * Recursive helpers that walk a GameObject's transform hierarchy depth-first.
 */
using System;
using System.Collections;
using UnityEngine;


[Serializable]
public class ObjectUtility : MonoBehaviour
{
	public ObjectUtility()
	{
	}

	public static void setLayer(GameObject o, int l)
	{
		// The parent is set before recursing, so every descendant ends on layer l.
		o.layer = l;
		IEnumerator enumerator = o.transform.GetEnumerator();
		while (enumerator.MoveNext())
		{
			Transform transform = (Transform)enumerator.Current;
			setLayer(transform.gameObject, l);
		}
	}

	public static Transform findChildObject(Transform t, string s)
	{
		// Checks a direct match first, then searches each child subtree in order; returns the
		// first hit or null.
		Transform transform = t.Find(s);
		Transform result;
		if (transform)
		{
			result = transform;
		}
		else
		{
			IEnumerator enumerator = t.GetEnumerator();
			result = null;
			while (enumerator.MoveNext())
			{
				Transform t2 = (Transform)enumerator.Current;
				transform = findChildObject(t2, s);
				if (transform)
				{
					result = transform;
					break;
				}
			}
		}
		return result;
	}
}
