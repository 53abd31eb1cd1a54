/// <summary>The Penguin's skill tree as SkillData reads it (its format is told there).</summary>
public static class PenguinSkill
{
	/// <summary>
	/// Same layout as PandaSkill.tree: four rows, groups split by "|" and names by spaces. The
	/// fourth row has four groups of five level-5 names.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-2|cAttack1-4|Intellect1-4|doubleCast1* tripleCast2*|statPlus1-4",
		"manaMissile1-4>|manaArc1-4*|dispell1* blink1* dispell2* blink2*|mpTransfer1+ manaBurn1> mpTransfer2+ manaBurn2>|fallingStars1-2* fallingComets1-2>|manaVortex1-3* novaFlare1*novaFLare|astralTalent1-4|meteora1-2>",
		"frozenBlast1-4>|arcticWind1-3* arcticFrost1|iceShield1-4+|iceBlock1* snowMan1> iceBlock2* snowMan2>|tornado1-3* typhoon1|frostBite1-4|absoluteZero1-2> blizzard1-2>|arcticEmperor1-2*",
		"spreadShot5 manaField5 focusIntellect5* doubleSpell5 superStatPlus5|moreMissile5 penguinOfArc5 parallelShift5* manaSurge5 giantStar5|frozenBreak5 deadlyFrost5 frostSpike5 snowBall5* iceTwister5|revisedSkill5 revisedMagic5 revisedArt5 cosmicRift5* cosmicFriday5*"
	};
}
