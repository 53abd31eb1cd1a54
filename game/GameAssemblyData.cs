using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs a named RPC method on the scripts of a target object with the given argument list, as
/// the game's own assembly does for RPCs whose arguments do not fit one SendMessage value
/// (Panda's divine channel sends RPC_playeffect to each character it reaches). Every script on
/// the target that has a method of that name taking that many arguments runs it.
/// </summary>
public static class GameAssemblyData
{
	public static void DispatchRPC(object target, string methodName, object[] parameters)
	{
		GameObject targetObject = target as GameObject;
		if (!targetObject)
		{
			return;
		}
		foreach (Component component in targetObject.GetComponents(typeof(MonoBehaviour)))
		{
			foreach (MethodInfo method in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (method.Name == methodName && method.GetParameters().Length == parameters.Length)
				{
					method.Invoke(component, parameters);
					break;
				}
			}
		}
	}
}
