/// <summary>The Chameleon's skill tree as SkillData reads it (its format is told there).</summary>
public static class ChameleonSkill
{
	/// <summary>
	/// Four strings of skill entries. '|' separates groups, spaces separate entries within a group,
	/// and range and suffix marks such as 1-4, *, &gt; and + are interpreted by SkillData.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-4|cAttack1-3|farReach1-4|immunity1-2*|statPlus1-4",
		"quickFire1-4*|perfectBlend1-2* trueInvisibility1-2+|needlePrison1> massShot1* needlePrison2> massShot2*|poisonArrow1-4|increasedPoison1-3 piercingVenom1|poisonVolley1-2* venomShock1-2>|massInvisibility1-2* clearArrow1|finalEntrapment1-2> tormentRain1*",
		"fatalStrike1-4*|criticalPlus1-4|leftStride1* rightStride1* leftStride2* rightStride2*|campFire1* bloodBurn1* campFire2* bloodBurn2*|bugSlayer1>slayer1 tailSlayer2>slayer2 elementalSlayer3>slayer3 machineSlayer4>slayer4|improvedSlayer1-4|allBugSlayer1*allSlayer1 allTailSlayer2*allSlayer2 allElementalSlayer3*allSlayer3 allMachineSlayer4*allSlayer4|allSlain1-2*",
		"bowMastery5 silentWalk5 skinShift5*immunity doubleEffect5 superStatPlus5|addedFire5 eraseSenses5 massHouseLock5 rustyDecay5> deadlyVenom5|extraArrows5 bullsEye5 doubleStrider5 tent5* markOfSlayer5>|revisedSkill5 revisedMagic5 revisedArt5 zeroShot5* thunderDragon5*"
	};
}
