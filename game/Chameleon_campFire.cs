using UnityEngine;

/// <summary>
/// A Chameleon camp fire. Every 4 seconds, on the client of the hero who set it up, it restores
/// healPercent of their maximum hp to allies near it that sit or sleep (3% for campFire1, 5% for
/// campFire2, set on the prefab). Its lifetime is the prefab's own.
/// </summary>
[System.Serializable]
public class Chameleon_campFire : MonoBehaviour
{
	public int healPercent = 3;
	public float radius = 6f;
	private CharacterControl ownerControl;
	private float tickTimer;

	public virtual void Init(GameObject nOwner, int nCell)
	{
		ownerControl = (CharacterControl)nOwner.GetComponent(typeof(CharacterControl));
	}

	public virtual void FixedUpdate()
	{
		tickTimer += Time.deltaTime;
		if (tickTimer < 4f)
		{
			return;
		}
		tickTimer = 0f;
		if (!ownerControl || !ownerControl.isMine)
		{
			return;
		}
		foreach (GameObject target in Damage.FindAreaTarget(transform.position, radius, 3f, 1 << ownerControl.gameObject.layer))
		{
			CharacterControl tChar = (CharacterControl)target.GetComponent(typeof(CharacterControl));
			if (tChar && tChar.actionState == "emotion" && (tChar.myCommand == "emo_sit" || tChar.myCommand == "emo_sleep"))
			{
				tChar.RPC_AddHeal(337, Mathf.FloorToInt(healPercent * 0.01f * tChar.mhp), 0, 0, 0, 0, ownerControl.ActorNr);
			}
		}
	}
}
