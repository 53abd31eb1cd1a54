// Working replacement of the UnityScript/Boo runtime library (UnityScript.Lang; not served by
// NuGet), written from the game's calls: the global functions of UnityScript.
using System;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value);
		}
	}
}
