/// <summary>The Bat's skill tree as SkillData reads it (its format is told there).</summary>
public static class BatSkill
{
	/// <summary>
	/// Four rows, read in order. Within a row, '|' separates groups and spaces separate names in a
	/// group. SkillData reads the marks after the numbers.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-3|cAttack1-3|drainMana1-3|massCast1-2*|statPlus1-4",
		"phantomBane1-4>|shadowGaze1-4>|dissolute1> corruption1> dissolute2> corruption2>|curse1-4>|echoes1-2* nightmare1-2>|amplifyDamage1-4|doom1-2> shadowMastery1-2|guardianOfTheNight1-2*",
		"mirageOrb1-4*|shadowIllusion1-4*|blind1-2> confusion1-2>|hateTransfer1-2~ switch1* swap1*|dreamDazzle1-2> phantasmBlast1-2>|charm1-2> mindControl1-2>|dreamBurst1-3|mimic1-2~ allMimic1",
		"illusionEffect5 darkIntention5 mercilessDrain5 autoMass5 superStatPlus5|demonBane5 demonGaze5 shame5* darkStalker5* soulEater5*|distantOrb5 shadowSacrifice5* chiroptophobia5 paranoia5* shatteringDream5*|revisedSkill5 revisedMagic5 revisedArt5 nefariousWhip5* blackServant5*"
	};
}
