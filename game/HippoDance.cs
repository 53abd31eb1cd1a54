/*
 * Unity component whose Update and Main hooks do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class HippoDance : MonoBehaviour
{
	public virtual void Update()
	{
	}
	
	public new virtual void Main()
	{
	}
}
