/// <summary>The Cat's skill tree as SkillData reads it (its format is told there).</summary>
public static class CatSkill
{
	/// <summary>
	/// Same shape as the Bison tree: rows of 5, 8, 8 and 4 groups split by "|", with five
	/// space-separated names in each group of the last row. SkillData reads the suffixes.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-3|cAttack1-3|awareness1-2* treasureHunt1|felineAgility1-4|statPlus1-4",
		"luckyCard1-4*|fateDraw1-4*|powerShuffle1-2* lifeGamble1* skillGamble2*|luckyDice1-2* doubleDown1-2*|powerOne1 powerTwo2 powerThree3 powerSeven4|twoPair1-2* copycat1-2*|damageRoulette1-2* nineLives1-2|grandCasinoArcade1-2*",
		"flyingDagger1-4>|forwardLunge1* reverseThrust1* forwardLunge2* reverseThrust2*|backflip1-2* heartRipper1-2>|hiddenBlade1-4|disarm1-2> bleed1-2>|moonBlade1-2* moonStorm1-2*|evasion1-3 vendetta1|deltaStrike1-2*",
		"noChance5 doubleFocus5 insight5 swiftPace5* superStatPlus5|joker5 ladyLuck5 evenOdds5 rollTheDice5 superSeven5|threeKnives5 backstab5 finishingBlow5*heartRipper jaggedKnife5 openWound5|revisedSkill5 revisedMagic5 revisedArt5 pillagePlunge5* supportFire5*"
	};
}
