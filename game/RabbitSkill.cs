/// <summary>The Rabbit's skill tree as SkillData reads it (its format is told there).</summary>
public static class RabbitSkill
{
	/// <summary>
	/// Four rows, one string each. The marks after each skill name are parsed by SkillData, so a
	/// typo here changes the tree without any compile error.
	/// </summary>
	public static readonly string[] tree = new string[]
	{
		"nAttack1-4|cAttack1-3|bounce1-2* statScan1~|hyperShot1-4|statPlus1-4",
		"maimShot1-4>|mix1-4*|shake1-3* miracleBlend1*|alchemistLab1-4|stickyGum1-2* acidicField1-2*|immuneShot1+ boostShot2+ heatShot3+ lifeShot4+|medicalEnhancement1-3 rapidTrance1*|gorgonShot1-2>",
		"gilShot1-4>|bunnyBargain1-4|herbFinder1 backpack1* herbFinder2 backpack2*|fourShot1-2* circleShot1-2*|mall1-2* truceTrading&Co1-2*truceTrading|shootingArray1-2* customizedShotgun1-2|specialDeal1-4|millionaire1-2*",
		"bouncingBullet5 deadShot5 fromTheAbove5 snipeMastery5 superStatPlus5|kneeShot5 extraPotion5 miracleDrop5 medResearch5 healingField5*|diamondShot5> skillBargain5 bigBag5 tenShot5* extravagance5*|revisedSkill5 revisedMagic5 revisedArt5 contract5* newOrder5"
	};
}
