using System;
using UnityEngine;

/// <summary>
/// A chat (or auto-life) bubble over a character: it follows mTarget at mOffset and shows mText
/// on its text mesh.
/// </summary>
[Serializable]
public class chatBubble : MonoBehaviour
{
	public GameObject mTarget;

	public Vector3 mOffset;

	public string mText = "";

	public virtual void LateUpdate()
	{
		if (!mTarget)
		{
			Destroy(gameObject);
			return;
		}
		transform.position = mTarget.transform.position + mOffset;
		TextMesh textMesh = (TextMesh)GetComponentInChildren(typeof(TextMesh));
		if ((bool)textMesh)
		{
			textMesh.text = mText;
		}
	}
}
