using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
	// Read by Monkey: the sound a knock-out plays, the side of the last normal attack, the
	// object its hits debuff and where the last one landed.
	public int climaxCount;
	public eNormalAttackType cAttackStep;
	public GameObject debuffTarget;
	public Vector3 effectPoint;
}
