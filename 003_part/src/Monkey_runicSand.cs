using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A piece of the runicSand trail a Monkey leaves as it moves; it hits as a runicFlame piece does.
/// </summary>
[Serializable]
public class Monkey_runicSand : Monkey_runicFlame
{
}
