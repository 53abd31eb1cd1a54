// Working replacement of the UnityScript/Boo runtime library (UnityScript.Lang; not served by
// NuGet), written from the game's calls: the `length` of built-in arrays and strings.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(System.Array a)
		{
			return a.Length;
		}

		public static int get_length(string s)
		{
			return s.Length;
		}
	}
}
