/// <summary>The Whale's skill tree as SkillData reads it (its format is told there).</summary>
public static class WhaleSkill
{
	/// <summary>
	/// Four strings; '|' and spaces separate entries, each a name with a level or a range like 1-4,
	/// some with a mark after it; the last row is level 5 only.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-2|cAttack1-3 shieldBash1|culinaryTongue1-2|superSize1-4|statPlus1-4",
		"sweep1-2* javelin1-2*|honor1-4*|shieldRush1-2* flyingShield1-2*|swallow1-2> gobbleUp1*|peninsulaImpale1-2* peninsulaRound1-2*|wallPuncture1-4|autoShield1-3 lastHope1|knightOfTheDeep1",
		"bubbleShield1-4+|heavyWeight1-2~ overPresence1-2|hydroBlast1-4>|rejuvenate1-4+|whaleWave1-2* malStorm1-2*|hardenSkin1-4|callToArm1* salvation1-2*|megalodon1-2> reducedCast1",
		"entendedWave5 shieldReflect5 gourmetHeart5 megaSize5 superStatPlus5|tideCutter5 honorStand5 homingShield5* wonderBelly5 peninsulaAsunder5|bubbleBurst5* overWeight5 spiralBlast5 revitalize5* divingPress5|revisedSkill5 revisedMagic5 revisedArt5 bowlingWhale5* grandTide5*"
	};
}
