/// <summary>
/// Declaration order sets Right to 0 and Left to 1.
/// </summary>
public enum eNormalAttackType
{
	Right,
	Left
}
