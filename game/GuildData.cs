using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The player's guild as the server sends it (ReturnVar keys: 31 name, 32 level, 33 the player's
/// rank in it, 34 icon), the same keys Game.LoadGuildData saves. Name "none" means no guild.
/// </summary>
[Serializable]
public class GuildData : MonoBehaviour
{
	public static string Name = "none";

	public static int Lv;

	public static int Rank;

	public static int Icon;

	public static void Init()
	{
		Name = "none";
		Lv = 0;
		Rank = 0;
		Icon = 0;
	}

	public static void readHashData(Hashtable data)
	{
		if (data[(byte)31] != null)
		{
			Name = Convert.ToString(data[(byte)31]);
		}
		if (data[(byte)32] != null)
		{
			Lv = RuntimeServices.UnboxInt32(data[(byte)32]);
		}
		if (data[(byte)33] != null)
		{
			Rank = RuntimeServices.UnboxInt32(data[(byte)33]);
		}
		if (data[(byte)34] != null)
		{
			Icon = RuntimeServices.UnboxInt32(data[(byte)34]);
		}
	}
}
