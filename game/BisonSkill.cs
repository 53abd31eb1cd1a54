/// <summary>The Bison's skill tree as SkillData reads it (its format is told there).</summary>
public static class BisonSkill
{
	/// <summary>
	/// Four rows of 5, 8, 8 and 4 groups split by "|". Names inside a group are separated by
	/// spaces, and each group of the last row holds five names ending in 5. SkillData reads the
	/// range and mark suffixes.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-4|cAttack1-2 holdCharge1|bloodRage1-2|bruteStrength1-4|statPlus1-4",
		"enrage1-4*|slam1-2* trample1-2*|knockDown1-4*|controlledSwing1 improvedSwing1-3|berserkerRush1-4|farStun1-2> instantRush1*|restingGlory1 furyTrance1-3|overPower1-2* overSwing1",
		"powerCleave1* powerHammer1 powerCleave2* powerHammer2|warcry1-2* overlord1-2|overPride1-4|ironSkin1-3 ironShield1*|diamondSkin1-3 diamondShield1*|earthRupture1-2* earthSmasher1-2*|colossalWeapon1-2 colossalArmor1-2|titanForm1-2*",
		"addedSwing5 solidHold5 bloodBath5 rawStrength5 superStatPlus5|rageControl5 aspectOfTheHorde5 aftershock5 spinHack5 massStun5|powerReel5 onslaught5* prideCrusher5* steelSkin5 mythrilSkin5|revisedSkill5 revisedMagic5 revisedArt5 magmaClutter5* calamityHammer5*"
	};
}
