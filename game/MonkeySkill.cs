/// <summary>The Monkey's skill tree as SkillData reads it (its format is told there).</summary>
public static class MonkeySkill
{
	/// <summary>
	/// One string per row, four rows in all. The separators, digits and marks in each entry are
	/// read by SkillData, so any edit must keep the format it reads.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1 damageCast1-2|cAttack1-4|summonAttack> summonDefense* unsummon*unSummon summonRelease*|instantCast1-2*|statPlus1-4",
		"fireBall1-4*|phoenix1-4*|rapidFire1-3 skyCrimson1*|intenseFire1-3 blazingArrow1*|flashFire1-4*|ja1-4*|fireRune1-3 runicFlame1*|worldIgnition1-2>",
		"groundLock1-4>|gadina1-4*|titanSword1-3 planetBreaker1*|aegisOfEarth1-3 titanicEarthPulse1*|stoneHammer1-4>|buitenHouHou1-4*buiten|earthRune1-3 runicSand1*|lavu1-2*",
		"mikeBlink5 mikeCircle5 summonSoul5+ autoInstant5 superStatPlus5|fireKeep5 instantBlaze5* fireSoul5 fireAvatar5* blazingFire5|secondStone5 earthGuard5* earthSoul5 earthForm5* stoneSentinel5|revisedSkill5 revisedMagic5 revisedArt5 volcanicEruption5* summonGaos5*"
	};
}
