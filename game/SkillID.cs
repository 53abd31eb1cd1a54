/// <summary>
/// Action codes of the Cat's normal attacks and of its hidden blade, as passed to
/// CharacterControl.hit, and the skill number of hidden focus as read by hasSkill.
/// Each normal attack n hits with code n; its hidden-blade hit with 330 + n.
/// </summary>
public static class SkillID
{
	public const int NormalAttack = 1;
	public const int NormalAttack2 = 2;
	public const int HiddenBlade = 331;
	public const int HiddenBlade2 = 332;
	public const int HiddenFocus = 433;
}
