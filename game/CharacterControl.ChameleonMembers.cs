using System.Collections;
using UnityEngine;

// The states the Chameleon's camp fire puts its character in (Chameleon.SkillRpcs.cs).
public enum eMyState { Idle }

public enum eMoveState { Idle }

// The members the Chameleon's pieces call on its CharacterControl: the camp fire's return to idle
// and the strides' side steps (Chameleon.SkillRpcs.cs).
public partial class CharacterControl : MonoBehaviour
{
	// Idle: standing by from now.
	public eMyState myState
	{
		set { actionState = "standby"; actionTime = Time.time; }
	}

	// Idle: staying where it stands.
	public eMoveState moveState
	{
		set { nPosition = transform.position; }
	}

	// The character's command, set by name through Action.
	public CharacterControl mySkill
	{
		get { return this; }
	}

	public void Action(string command)
	{
		myCommand = command;
	}

	// The side steps a stride has taken and not yet landed: 4 m each, to the side its floor names.
	Vector3 tpSteps;

	public void collision_In(string floor)
	{
		tpSteps += (floor == "tpFloor_Left" ? -transform.right : transform.right) * 4f;
	}

	/// <summary>Lands the character at tPos moved by the side steps taken, and clears them.</summary>
	public IEnumerator collision_out(Vector3 tPos)
	{
		transform.position = tPos + tpSteps;
		tpSteps = Vector3.zero;
		yield break;
	}
}
