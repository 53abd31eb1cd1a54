/// <summary>
/// Serializable record pairing an effect string with an integer value.
/// </summary>
[System.Serializable]
public class DamageEffectClass{
	public string effect;
	public int value;
}
