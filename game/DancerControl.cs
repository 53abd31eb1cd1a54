using System;
using UnityEngine;

/// <summary>
/// The dancer of the dance audition. M961_DanceAudition.CreateDancer gives it its owner's actor
/// number, name, level, skin and guild, and sends it the moves of the song: "SetSkin", "dance"
/// (every frame of the song, with the animation speed), "ko" (a trip) and "dead" (fainted).
/// </summary>
[Serializable]
public class DancerControl : MonoBehaviour
{
	public int ActorNr;
	public string Name;
	public int Lv;
	public int Skin;
	public int ownerID;
	public string ownerName;
	public string ownerGuild;
	public bool isMine;
	public string actionState = "idle";

	// Same string as CharacterControl.readGuildData reads: the guild name is its first field.
	public virtual void readGuildData(string nGuildString)
	{
		if (nGuildString == "none")
		{
			ownerGuild = "none";
			return;
		}
		string[] parts = (string[])Stringf.splitData(nGuildString).ToBuiltin(typeof(string));
		if (parts.Length > 0)
			ownerGuild = parts[0];
	}

	public virtual void SetSkin(int nSkin)
	{
		Skin = nSkin;
	}

	// A tripped dancer finishes its "ko" before dancing again; a fainted one no longer dances.
	public virtual void dance(int nSpeed)
	{
		if (actionState == "dead" || !animation)
			return;
		if (actionState == "ko" && animation.IsPlaying("ko"))
			return;
		if (actionState != "dance" || !animation.IsPlaying("dance"))
		{
			actionState = "dance";
			animation["dance"].speed = nSpeed;
			animation["dance"].wrapMode = WrapMode.Loop;
			animation.CrossFade("dance", 0.2f);
		}
	}

	public virtual void ko()
	{
		if (actionState == "dead")
			return;
		actionState = "ko";
		if (animation)
		{
			animation["ko"].wrapMode = WrapMode.Once;
			animation.CrossFade("ko", 0.1f);
		}
	}

	public virtual void dead()
	{
		actionState = "dead";
		if (animation)
		{
			animation["dead"].wrapMode = WrapMode.ClampForever;
			animation.CrossFade("dead", 0.1f);
		}
	}
}
