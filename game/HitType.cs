using System;

/// <summary>
/// Action codes passed to CharacterControl.hit for hits that the Bison coroutines name instead of
/// numbering. Codes below 10 are normal and charge attacks; CHARGE is 6, the code the other form of
/// cAttack2 (Bison.NormalAttack5AndCharge.cs) hits with, and PASS9 is code 9.
/// </summary>
public static class HitType
{
	public const int CHARGE = 6;
	public const int PASS9 = 9;
}
