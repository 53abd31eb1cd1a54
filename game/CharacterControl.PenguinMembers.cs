using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Members of CharacterControl that only the Penguin pieces call and no other piece holds.
/// </summary>
public partial class CharacterControl : MonoBehaviour
{
	// Layers the blink ray stops at (Penguin.SpellRpcs): the default layer, as the other ground rays use.
	public int myGround = 1;

	// Assist spell levels handed to the falling comets (Penguin.SpellRpcs), read by key; every key is
	// present, at 0 until something raises it.
	public Dictionary<string, int> assists = new Dictionary<string, int>
	{
		{ "assSpell1", 0 }, { "assSpell2", 0 }, { "assSpell3", 0 }, { "assSpell4", 0 }
	};

	// The max hp (Penguin.SpellRpcs reads its baseValue): mhp.
	public struct Stat { public int baseValue; }
	public Stat maxHp { get { return new Stat { baseValue = mhp }; } }

	// Whether the Penguin on this character has arctic frost (Penguin.SpellRpcs).
	public bool getArcticFrost() { return ((Penguin)GetComponent(typeof(Penguin))).getArcticFrost(); }
}
