using System;
using System.Collections;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;

/// <summary>
/// The game's link to its server. PhotonListener sets Connection to the peer it opens and clears
/// it on a disconnect; ActorNrList maps actor numbers to the GameObjects that stand for them.
/// </summary>
public class PhotonClient
{
	public static LitePeer Connection;
	public static Hashtable ActorNrList = new Hashtable();

	/// <summary>
	/// True while a connection exists; callers skip sending when it is false.
	/// </summary>
	public static bool IsInitialized()
	{
		return Connection != null;
	}

	/// <summary>
	/// Narrows a value to the short the server expects, saturating at the short range.
	/// </summary>
	public static short cInt16(int n)
	{
		return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, n));
	}

	/// <summary>
	/// Raises event code for actor nActorNr to the other clients: the server relays data under
	/// ParameterCode.Data with the actor number under ParameterCode.ActorNr.
	/// </summary>
	public static void SendEvent(int nActorNr, byte code, Hashtable data, bool reliable, bool flush)
	{
		if (Connection == null)
			return;
		Hashtable parameters = new Hashtable();
		parameters.Add(ParameterCode.ActorNr, nActorNr);
		parameters.Add(ParameterCode.bCode, code);
		parameters.Add(ParameterCode.Data, data);
		parameters.Add(ParameterCode.bFlush, flush);
		Connection.OpCustom(OperationCode.RaiseEvent, parameters, reliable);
	}

	/// <summary>
	/// Runs the named RPC method of target here with args (a coroutine is started on target);
	/// id names the actor the call belongs to.
	/// </summary>
	public static void CallRPC(MonoBehaviour target, string method, object id, params object[] args)
	{
		if (target == null)
			return;
		foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			if (m.Name != method || m.GetParameters().Length != args.Length)
				continue;
			object result = m.Invoke(target, args);
			if (result is IEnumerator)
				target.StartCoroutine((IEnumerator)result);
			return;
		}
		Debug.Log("CallRPC: no method " + method + " on " + target.name);
	}

	/// <summary>
	/// The scene object of that name, or null.
	/// </summary>
	public static GameObject GetSceneObject(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>
	/// Creates the named prefab from Resources at pos and rot as scene object id.
	/// </summary>
	public static GameObject InstantiateSceneObject(string prefab, Vector3 pos, Quaternion rot, int id)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab, typeof(GameObject)), pos, rot);
		if (go)
			go.name = prefab + "_" + id;
		return go;
	}
}
