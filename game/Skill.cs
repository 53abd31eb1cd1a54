using System;

/// <summary>
/// Skill numbers the Mole pieces name instead of writing the number.
/// FlameCarnival is the number its action is sent under (RPC_flameCarnival = 442 in Mole.ActionSend.cs);
/// Prodigy spares the hero's own layer, the rule the other pieces read from skill 264
/// (getSmartShellLv).
/// </summary>
public static class Skill
{
	public const int Prodigy = 264;
	public const int FlameCarnival = 442;
}
