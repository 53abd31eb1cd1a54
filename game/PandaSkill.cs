/// <summary>The Panda's skill tree as SkillData reads it (its format is told there).</summary>
public static class PandaSkill
{
	/// <summary>
	/// Four rows of skills. Within a row, "|" splits groups and spaces split names inside a group.
	/// The last row holds only level-5 names, five per group.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-4|cAttack1-3|roll1-2*|resistance1-4|statPlus1-4",
		"threeSteps1-2* rushingFalcon1-2*|qiStrike1-3* delayQi1|pummel1* towerRush1* pummel2* towerRush2*|tigerToss1> tigerPounce1 climbingCliff1 crumblingMountain1|comboPlus1-4|risingVortex1-2* risingDragons1-2*|focusedSpirit1-2 focusedArt1-2|ashura1-2*",
		"drunkenFist1-2* drunkenPlus1-2|waterMonkey1-2* waterCrane1-2*|stasisBlow1-2> deathBlow1-2>|shadowFist1-4|spTransfer1-2+ sacredSageTechnique1-2|wind&cloud1-2* rain&storm1-2*|lotusPalm1-2> heavenPalm1-2>|mysticSage1-2",
		"auraBlast5 auraField5 rollAround5* safeGuard5 superStatPlus5|nineSteps5 qiBurst5 ogreImpact5 wallCrush5 comboLink5*|drunkenSpin5 timeAndTide5 windWalker5 spiritFist5 heavenBreath5|revisedSkill5 revisedMagic5 revisedArt5 fuujinKen5* raijinKen5*"
	};
}
