/// <summary>Names of the mounts' attack cooldowns, as the attacks store them with addTimeOut.</summary>
public static class SkillName
{
	public const string nAttack = "nAttack";

	public const string cAttack = "cAttack";
}
