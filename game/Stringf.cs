using System;
using UnityEngine;

/// <summary>
/// String helpers for the item, skill and status codes ("w_wlf10", "p_sab3", "lifeBoost1%180")
/// and the comma / percent separated lists the server and the loot tables send.
/// </summary>
[Serializable]
public class Stringf : MonoBehaviour
{
	/// <summary>
	/// The number written in a string, read from its digits: "w_bat81" gives 81, "n3" gives 3 and
	/// "-12" gives -12. A string without digits, or null, gives 0.
	/// </summary>
	public static int getInteger(string nString)
	{
		if (nString == null)
		{
			return 0;
		}
		int result = 0;
		bool found = false;
		bool negative = false;
		for (int i = 0; i < nString.Length; i++)
		{
			char c = nString[i];
			if (c >= '0' && c <= '9')
			{
				if (!found && i > 0 && nString[i - 1] == '-')
				{
					negative = true;
				}
				found = true;
				result = unchecked(result * 10 + (c - '0'));
			}
		}
		return negative ? -result : result;
	}

	/// <summary>
	/// The characters from nStart up to, not including, nEnd, clipped to the string:
	/// getString("p_sab3", 0, 5) is "p_sab".
	/// </summary>
	public static string getString(string nString, int nStart, int nEnd)
	{
		if (nString == null)
		{
			return string.Empty;
		}
		int start = Mathf.Clamp(nStart, 0, nString.Length);
		int end = Mathf.Clamp(nEnd, start, nString.Length);
		return nString.Substring(start, end - start);
	}

	public static string getLower(string nString)
	{
		return nString == null ? string.Empty : nString.ToLower();
	}

	/// <summary>
	/// The part of a code before its first underscore: "w_wlf10" gives "w", "shp_seal2" gives
	/// "shp". A string without an underscore is its own heading.
	/// </summary>
	public static string getHeading(string nString)
	{
		if (nString == null)
		{
			return string.Empty;
		}
		int index = nString.IndexOf('_');
		return index < 0 ? nString : nString.Substring(0, index);
	}

	/// <summary>
	/// The number that ends a code: "p_sab3" gives 3, "w_wlf10" gives 10; 0 when it ends in no
	/// digit.
	/// </summary>
	public static int getLastDigit(string nString)
	{
		if (nString == null)
		{
			return 0;
		}
		int start = lastDigitStart(nString);
		return start == nString.Length ? 0 : int.Parse(nString.Substring(start));
	}

	/// <summary>
	/// The code without its ending number: "lifeBoost1" gives "lifeBoost", "f_hpp1" gives "f_hpp".
	/// </summary>
	public static string removeLastDigit(string nString)
	{
		if (nString == null)
		{
			return string.Empty;
		}
		return nString.Substring(0, lastDigitStart(nString));
	}

	private static int lastDigitStart(string nString)
	{
		int start = nString.Length;
		while (start > 0 && nString[start - 1] >= '0' && nString[start - 1] <= '9')
		{
			start--;
		}
		return start;
	}

	/// <summary>
	/// Splits at every separator into a UnityScript Array of strings; an empty or null string gives
	/// an empty Array.
	/// </summary>
	public static UnityScript.Lang.Array splitToArray(string nString, string nSeparator)
	{
		UnityScript.Lang.Array result = new UnityScript.Lang.Array();
		if (string.IsNullOrEmpty(nString))
		{
			return result;
		}
		string[] parts = nString.Split(new string[] { nSeparator }, StringSplitOptions.None);
		for (int i = 0; i < parts.Length; i++)
		{
			result.Add(parts[i]);
		}
		return result;
	}

	/// <summary>A comma separated list, e.g. "items,d_veg2%n1%100".</summary>
	public static UnityScript.Lang.Array getArray(string nString)
	{
		return splitToArray(nString, ",");
	}

	/// <summary>The percent separated fields of one entry, e.g. "d_veg2%n1%100".</summary>
	public static UnityScript.Lang.Array splitData(string nString)
	{
		return splitToArray(nString, "%");
	}

	/// <summary>
	/// The part of a talk line that has been "typed" after nTime seconds, at 30 characters a
	/// second; the whole line once the time is long enough.
	/// </summary>
	public static string timed(string nString, float nTime)
	{
		if (nString == null || nTime <= 0f)
		{
			return string.Empty;
		}
		int count = Mathf.FloorToInt(nTime * 30f);
		return count >= nString.Length ? nString : nString.Substring(0, count);
	}

	/// <summary>
	/// True when a name holds only letters and digits (any script); spaces and symbols are invalid.
	/// </summary>
	public static bool isSafe(string nString)
	{
		if (string.IsNullOrEmpty(nString))
		{
			return false;
		}
		for (int i = 0; i < nString.Length; i++)
		{
			if (!char.IsLetterOrDigit(nString[i]))
			{
				return false;
			}
		}
		return true;
	}
}
