/// <summary>The Wolf's skill tree as SkillData reads it (its format is told there).</summary>
public static class WolfSkill
{
	/// <summary>
	/// Same form as WhaleSkill.tree: four strings split by '|' and spaces; every last-row entry is
	/// level 5, and marks such as * follow some ranges.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-3|cAttack1-3|perseverance1-2|doubleArt1-4|statPlus1-4",
		"braveSpirit1-4*|crusader1-4*|powerBreak1* armorBreak1* powerBreak2* armorBreak2*|weaponPlus1-4|armorPlus1-4|noKo1-3 secondWind1*|crossBreak1-3* grandCross1*|massResurrection1-2*",
		"bladeFang1-3*|feralInstinct1-4|provoke1-2> artCancel1-2*|counter1-2* impulse1-2|feralStrike1-4*|bladeSong1-3* lastBlade1|darkEdge1-4*|lunarEclipse1-2* finalEclipse1",
		"continuousBlade5 skySlasher5 fortitude5 sublimeArt5 superStatPlus5|gloriousSpirit5 lawBringer5 thirdRend5* holySword5* holyArmor5*|bloodFang5 wildHeart5 artBreaker5> mirrorBlade5> feralAssault5*|revisedSkill5 revisedMagic5 revisedArt5 dualBrand5* twinResonance5*"
	};
}
