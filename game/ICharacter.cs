/// <summary>
/// Marks a hero control script (Sheep declares it). No caller reaches a hero through this type,
/// so it declares no members.
/// </summary>
public interface ICharacter
{
}
