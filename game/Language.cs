using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Message lookup by class: getMessage("Q2_HungryXinfu", 201) answers from Q2_HungryXinfu_thai or
/// Q2_HungryXinfu_eng by the "language" preference (0 Thai, 1 English), the same key the item
/// tables read. A class that has only the other language's table answers from that one.
/// </summary>
public class Language
{
	public static string getMessage(string className, int code)
	{
		int language = PlayerPrefs.GetInt("language", 0);
		string first = language == 1 ? "_eng" : "_thai";
		string second = language == 1 ? "_thai" : "_eng";
		MethodInfo method = findMessageMethod(className + first);
		if (method == null)
		{
			method = findMessageMethod(className + second);
		}
		if (method == null)
		{
			return string.Empty;
		}
		return (string)method.Invoke(null, new object[] { code });
	}

	// The message classes are named after their GUI or mission, with the case of the class name
	// (LobbyGuI_eng for "LobbyGui"), so the lookup ignores case.
	private static MethodInfo findMessageMethod(string typeName)
	{
		Type type = typeof(Language).Assembly.GetType(typeName, false, true);
		if (type == null)
		{
			return null;
		}
		return type.GetMethod("getMessage", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(int) }, null);
	}
}
