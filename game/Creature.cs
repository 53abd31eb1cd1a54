using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the monsters share: the owner's client runs an action (a method named RPC_...) and sends
/// it as an action event; every other client replays the same method on its copy of the monster.
/// Their attacks, the projectiles they fire and the blasts of those projectiles go through here.
/// </summary>
[Serializable]
public class Creature : MonoBehaviour
{
	public CharacterControl mChar;

	public virtual void Awake()
	{
		mChar = (CharacterControl)GetComponent(typeof(CharacterControl));
	}

	/// <summary>
	/// At hp 0 the owner's client plays the death and reports it (DeadEvent counts the kill);
	/// another client's copy holds at 1 hp until the owner's death event arrives.
	/// </summary>
	public virtual void Update()
	{
		if (!mChar || mChar.hp > 0 || mChar.actionState == "dead")
		{
			return;
		}
		if (mChar.isMine)
		{
			StartCoroutine(RPC_dead(new UnityScript.Lang.Array(transform.position, transform.forward)));
			if (PhotonClient.IsInitialized())
			{
				mChar.DeadEvent();
			}
		}
		else
		{
			mChar.hp = 1;
		}
	}

	/// <summary>Falls at the position and facing given (the owner's); a monster is gone 3 s later.</summary>
	public virtual IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
	{
		if (mChar.actionState == "dead")
		{
			yield break;
		}
		face((Vector3)nArray[0], (Vector3)nArray[1]);
		mChar.hp = 0;
		mChar.actionState = "dead";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		mChar.vMovement = Vector3.zero;
		mChar.moveSpeed = 0f;
		play("ko");
		yield return new WaitForSeconds(3f);
		if (mChar.actionState == "dead" && !mChar.isPlayer)
		{
			Destroy(gameObject);
		}
	}

	// The action code is the place of the method's name among the class's RPC_ methods in name
	// order, plus one: the same on every client, since every client runs the same class.
	private string[] actionNames()
	{
		MethodInfo[] methods = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance);
		System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
		foreach (MethodInfo method in methods)
		{
			if (method.Name.StartsWith("RPC_") && !names.Contains(method.Name))
			{
				names.Add(method.Name);
			}
		}
		names.Sort(StringComparer.Ordinal);
		return names.ToArray();
	}

	public virtual void ActionEvent(string ActionName, object[] args)
	{
		ActionEvent(ActionName, (Vector3)args[0], (Vector3)args[1], Convert.ToInt32(args[2]));
	}

	/// <summary>Positions go at 1/50 unit and directions at 1/200, as the characters send them.</summary>
	public virtual void ActionEvent(string ActionName, Vector3 nPos, Vector3 tPos, int tID)
	{
		if (!PhotonClient.IsInitialized() || !mChar)
		{
			return;
		}
		int actCode = Array.IndexOf(actionNames(), ActionName) + 1;
		if (actCode == 0)
		{
			Debug.Log("Unknown Action Name:" + ActionName);
		}
		Hashtable evData = new Hashtable();
		evData.Add((byte)120, PhotonClient.cInt16(actCode));
		evData.Add((byte)122, PhotonClient.cInt16(Mathf.RoundToInt(nPos.x * 50f)));
		evData.Add((byte)123, PhotonClient.cInt16(Mathf.RoundToInt(nPos.y * 50f)));
		evData.Add((byte)124, PhotonClient.cInt16(Mathf.RoundToInt(nPos.z * 50f)));
		evData.Add((byte)126, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.x)));
		evData.Add((byte)127, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.y)));
		evData.Add((byte)128, PhotonClient.cInt16(Mathf.RoundToInt(200f * tPos.z)));
		evData.Add((byte)129, PhotonClient.cInt16(tID));
		PhotonClient.SendEvent(mChar.ActorNr, (byte)74, evData, true, true);
	}

	/// <summary>Replays an action sent by the owner's client; the owner has run it already.</summary>
	public virtual void onActionEvent(Hashtable evData)
	{
		int actCode = Convert.ToInt32(evData[(byte)120]);
		string[] names = actionNames();
		if (!mChar || mChar.isMine)
		{
			return;
		}
		if (actCode < 1 || actCode > names.Length)
		{
			Debug.Log("Unknown Action Code:" + actCode);
			return;
		}
		Vector3 nPos = 0.02f * new Vector3(Convert.ToSingle(evData[(byte)122]), Convert.ToSingle(evData[(byte)123]), Convert.ToSingle(evData[(byte)124]));
		Vector3 tDir = 0.005f * new Vector3(Convert.ToSingle(evData[(byte)126]), Convert.ToSingle(evData[(byte)127]), Convert.ToSingle(evData[(byte)128]));
		RPC(names[actCode - 1], PhotonTargets.All, nPos, tDir, Convert.ToInt32(evData[(byte)129]));
	}

	/// <summary>
	/// Runs the named action on this copy (All, or MasterClient on the master client); the copies
	/// of the other clients get it through ActionEvent, which the callers send.
	/// </summary>
	public virtual void RPC(string methodName, PhotonTargets target, params object[] args)
	{
		if (target == PhotonTargets.Others || (target == PhotonTargets.MasterClient && !PhotonNetwork.isMasterClient))
		{
			return;
		}
		MethodInfo method = GetType().GetMethod(methodName, new Type[] { typeof(Vector3), typeof(Vector3), typeof(int) });
		object result = (method == null) ? null : method.Invoke(this, args);
		if (result is IEnumerator)
		{
			StartCoroutine((IEnumerator)result);
		}
	}

	/// <summary>Locks the creature into command, facing tDir from mPos, and plays its clip.</summary>
	protected void beginAction(string command, Vector3 mPos, Vector3 tDir, float coolDown)
	{
		mChar.actionState = "attack";
		mChar.actionTime = Time.time;
		mChar.myCommand = command;
		mChar.addTimeOut(command, coolDown);
		face(mPos, tDir);
		mChar.vMovement = transform.forward;
		mChar.moveSpeed = 0f;
		if ((bool)animation && (bool)animation[command])
		{
			animation.CrossFade(command, 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
	}

	protected bool inAction(string command)
	{
		return mChar.actionState == "attack" && mChar.myCommand == command;
	}

	/// <summary>Back to standby; a copy also stops steering back to where the action began.</summary>
	protected void endAction(string command)
	{
		if (!inAction(command))
		{
			return;
		}
		mChar.actionState = "standby";
		mChar.actionTime = Time.time;
		mChar.myCommand = "none";
		if (!mChar.isMine)
		{
			mChar.nPosition = transform.position;
			mChar.oPosition = transform.position;
			mChar.nDirection = transform.forward;
		}
	}

	/// <summary>A strike of the given reach in front of the creature, on the owner's client.</summary>
	protected IEnumerator strike(string command, Vector3 mPos, Vector3 tDir, float coolDown, float reach, int power)
	{
		beginAction(command, mPos, tDir, coolDown);
		yield return new WaitForSeconds(0.4f);
		if (inAction(command))
		{
			if (mChar.isMine)
			{
				int layerMask = 130816 - (1 << gameObject.layer);
				foreach (GameObject target in Damage.FindRecTarget(transform.position, transform.forward, 1f, 1f, reach, 3f, layerMask))
				{
					mChar.hit(1, target, power, 1, 0, 0.3f * transform.forward);
				}
			}
			yield return new WaitForSeconds(0.4f);
		}
		endAction(command);
	}

	/// <summary>Fires prefab from pos along dir; the projectile is credited to this creature.</summary>
	protected GameObject fire(GameObject prefab, Vector3 pos, Vector3 dir)
	{
		if (!prefab)
		{
			return null;
		}
		GameObject shot = (GameObject)UnityEngine.Object.Instantiate(prefab, pos, Quaternion.FromToRotation(Vector3.forward, dir));
		ProjectileControl projectileControl = (ProjectileControl)shot.GetComponent(typeof(ProjectileControl));
		if ((bool)projectileControl)
		{
			projectileControl.Init(mChar.ActorNr);
		}
		return shot;
	}

	protected void effect(GameObject prefab, Vector3 pos, Vector3 dir)
	{
		if ((bool)prefab)
		{
			UnityEngine.Object.Instantiate(prefab, pos, (dir.sqrMagnitude > 0.0001f) ? Quaternion.LookRotation(dir) : transform.rotation);
		}
	}

	protected void effect(GameObject prefab, Vector3 pos)
	{
		if ((bool)prefab)
		{
			UnityEngine.Object.Instantiate(prefab, pos, transform.rotation);
		}
	}

	/// <summary>Stands at nPos facing tDir on the ground plane.</summary>
	protected void face(Vector3 nPos, Vector3 tDir)
	{
		transform.position = nPos;
		Vector3 flat = new Vector3(tDir.x, 0f, tDir.z);
		if (flat.sqrMagnitude > 0.0001f)
		{
			transform.rotation = Quaternion.LookRotation(flat);
		}
	}

	protected void play(string clip)
	{
		if ((bool)animation && (bool)animation[clip])
		{
			animation.CrossFade(clip, 0.2f);
			animation.wrapMode = WrapMode.Once;
		}
	}

	/// <summary>Hits the other layers' characters within radius of pos for power, on the owner's client.</summary>
	protected void blast(Vector3 pos, float radius, int power)
	{
		areaHit(1, pos, radius, power, mChar);
	}

	/// <summary>Hits the characters of the attacker's other teams within radius of pos, on the attacker's client.</summary>
	protected void areaHit(int actionCode, Vector3 pos, float radius, int power, CharacterControl attacker)
	{
		if (!attacker || !attacker.isMine)
		{
			return;
		}
		int layerMask = 130816 - (1 << attacker.gameObject.layer);
		foreach (GameObject target in Damage.FindAreaTarget(pos, radius, 3f, layerMask))
		{
			attacker.hit(actionCode, target, power, 1, 0, 0.3f * (target.transform.position - pos).normalized);
		}
	}
}
