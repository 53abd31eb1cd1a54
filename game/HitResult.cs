using System;

/// <summary>
/// Results of CharacterControl.hit, which returns the damage sent to the target: NONE (0) means the
/// hit was voided, dodged or not a character.
/// </summary>
public static class HitResult
{
	public const int NONE = 0;
}
