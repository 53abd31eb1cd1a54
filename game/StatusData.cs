using System;
using UnityEngine;

/// <summary>
/// The status effects (names as the skills add them, "poison", "atkUp", ...) and their kinds.
/// A status travels over the network as its code: its place in the list, 1 upward. The kinds say
/// what clears or blocks it: debuff (bad for the bearer) or buff, physical (cleared by "clear")
/// or magical (by "dispell"), shield (taken by "pillage"), state (a form or mode the bearer is
/// in) and system (bookkeeping flags of the game, never shown or resisted).
/// </summary>
[Serializable]
public class StatusData : MonoBehaviour
{
	private static readonly string[] statuses = new string[]
	{
		"acid", "afterShock", "agiDown", "agiUp", "amplifyDamage", "amulet", "armorBreak", "artCancel", "ashura", "assistant", "astralShift", "atkDown", "atkUp", "autoLife", "awake", "awareness", "berserk", "berserkerRush", "blackServant", "bleed", "blend", "bless", "blind", "bloodCarnage", "blueFlag", "boost", "bubbleShield", "buitenSoul", "burn", "chaDown", "chaUp", "charm", "chiroptophobia", "chopperReady", "cleanse", "clear", "comboPlus", "confuse", "corruption", "cosmicFriday", "cosmicRift", "curse", "cut", "damagePlus", "damageRoulette", "darkEdge", "darkStalker", "death", "defDown", "defUp", "delayQi", "detemporalize", "diamondShield", "disarm", "dispell", "dissolute", "divineChannel", "doom", "drunk", "drunken", "earthForm", "elementalBound", "enrage", "eraseBoost", "fatalStrike", "fear", "feather", "fireAvatar", "fireBarrageReady", "fireKeep", "float", "focusIntellect", "fortune", "frost", "furyTrance", "gadinaSoul", "gaosSoul", "gobble", "grab", "groundLock", "guardianOfTheNight", "happy", "hardenSkin", "heat", "heavy", "hide", "holdCharge", "holyArmor", "holySword", "honor", "hpDrain", "hpRegen", "ice", "iceShield", "ignite", "illuminate", "immunity", "insight", "instantCast", "invisible", "ironShield", "jaSoul", "kingdomKnight", "ko", "lastHope", "lavu", "lckDown", "lckUp", "lightBind", "lock", "lunarEclipse", "magDown", "magUp", "maim", "manaBurn", "massCast", "megaHammer", "megaPunch", "mimic", "mindControl", "missile", "mount", "mpDrain", "mpRegen", "mpSap", "multiCast", "needlePrison", "nightmare", "noDamage", "noForce", "noShield", "overLord", "overPower", "overPresence", "paralysis", "petrify", "phantomBane", "phoenixSoul", "pillage", "plague", "poison", "powerBreak", "provoke", "puncture", "rapidTrance", "redFlag", "rejuvenate", "remedy", "repel", "reverse", "revive", "runicFlame", "runicSand", "rustyDecay", "salvation", "seaAegis", "shackle", "shame", "shield", "skyDrill", "slayerMark", "sleep", "snowBall", "snowMan", "spDrain", "sticky", "swallow", "synchroMole", "talDown", "talUp", "tent", "timeNukeReady", "titanForm", "transform", "valor", "venomShock", "vitDown", "vitUp", "wash", "wet", "whiteFlag", "wing", "worldEncarta", "yellowFlag", "zephyrLore", 
	};

	private static readonly string[] debuffs = new string[]
	{
		"acid", "agiDown", "armorBreak", "atkDown", "bleed", "blind", "burn", "chaDown", "charm", "chiroptophobia",
		"confuse", "corruption", "curse", "cut", "defDown", "disarm", "doom", "drunk", "fear", "frost", "grab",
		"groundLock", "heavy", "ice", "ignite", "lckDown", "lightBind", "lock", "magDown", "maim", "manaBurn",
		"mindControl", "mpSap", "needlePrison", "nightmare", "paralysis", "petrify", "plague", "poison",
		"powerBreak", "provoke", "puncture", "rustyDecay", "shackle", "shame", "sleep", "slayerMark", "snowMan",
		"sticky", "talDown", "venomShock", "vitDown", "wet", "hpDrain", "mpDrain", "spDrain", "swallow"
	};

	private static readonly string[] physicals = new string[]
	{
		"acid", "armorBreak", "bleed", "cut", "disarm", "grab", "heavy", "maim", "poison", "powerBreak",
		"puncture", "shackle", "sticky", "wet", "burn", "frost", "ice", "plague", "venomShock", "rustyDecay"
	};

	private static readonly string[] shields = new string[]
	{
		"shield", "bubbleShield", "diamondShield", "iceShield", "ironShield", "seaAegis", "holyArmor", "hardenSkin"
	};

	private static readonly string[] states = new string[]
	{
		"transform", "titanForm", "earthForm", "fireAvatar", "mount", "hide", "invisible", "float", "mimic",
		"blend", "gadinaSoul", "phoenixSoul", "gaosSoul", "jaSoul", "buitenSoul", "overLord", "kingdomKnight",
		"guardianOfTheNight", "darkStalker", "lavu", "snowBall", "tent", "wing", "ashura", "drunken", "furyTrance",
		"rapidTrance", "berserk", "enrage"
	};

	private static readonly string[] systems = new string[]
	{
		"ko", "death", "revive", "autoLife", "noDamage", "noForce", "noShield", "chopperReady", "fireBarrageReady",
		"timeNukeReady", "holdCharge", "massCast", "multiCast", "instantCast", "delayQi", "comboPlus",
		"redFlag", "blueFlag", "yellowFlag", "whiteFlag", "eraseBoost", "boost", "missile", "assistant",
		"synchroMole", "blackServant", "artCancel", "awake"
	};

	public static int getStatusCode(string nName)
	{
		return Array.IndexOf(statuses, nName) + 1;
	}

	/// <summary>The status of a code, "none" for an unknown code.</summary>
	public static string getStatusName(int nCode)
	{
		return nCode >= 1 && nCode <= statuses.Length ? statuses[nCode - 1] : "none";
	}

	public static bool isDebuffStatus(string nName)
	{
		return Array.IndexOf(debuffs, nName) >= 0;
	}

	/// <summary>Every shown status that is no debuff: the bearer's own gains.</summary>
	public static bool isBuffStatus(string nName)
	{
		return Array.IndexOf(statuses, nName) >= 0 && !isDebuffStatus(nName) && !isSystemStatus(nName);
	}

	public static bool isPhysicalStatus(string nName)
	{
		return Array.IndexOf(physicals, nName) >= 0;
	}

	/// <summary>Statuses worked by magic: every shown one that is not physical.</summary>
	public static bool isMagicalStatus(string nName)
	{
		return Array.IndexOf(statuses, nName) >= 0 && !isPhysicalStatus(nName) && !isSystemStatus(nName) && !isStateStatus(nName);
	}

	public static bool isShieldStatus(string nName)
	{
		return Array.IndexOf(shields, nName) >= 0;
	}

	public static bool isStateStatus(string nName)
	{
		return Array.IndexOf(states, nName) >= 0;
	}

	public static bool isSystemStatus(string nName)
	{
		return Array.IndexOf(systems, nName) >= 0;
	}

	/// <summary>The status bar icon; none for system statuses.</summary>
	public static Texture getIcon(string nName)
	{
		if (isSystemStatus(nName))
		{
			return null;
		}
		return (Texture)Resources.Load("GameGui/StatusIcon/" + nName, typeof(Texture));
	}
}
