/*
 * Single-use trap: the first Player or Enemy collider destroys it, and a locally owned character
 * without the "insight" status also takes damage and spawns the hit effect.
 */
using UnityEngine;

[System.Serializable]
public class CactunTrap : MonoBehaviour
{
	public GameObject CactunTrap_hit;
	private bool sprung;
    public void OnTriggerEnter(Collider mCollider)
	{
		// Destroy waits until frame end, so this flag blocks a second trigger in the meantime.
		if(sprung) return;
		GameObject gameObject = mCollider.gameObject;
		if(gameObject.tag=="Player" || gameObject.tag=="Enemy")
		{	
			sprung = true;
			Object.Destroy(this.gameObject);
			CharacterControl mColliderController = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
			if(mColliderController && mColliderController.isMine && !mColliderController.hasStatus("insight")){
				mColliderController.RPC_AddDamage(-261,20,5,0,new Vector3(0,0,-5),mColliderController.ActorNr);
				if(CactunTrap_hit)Object.Instantiate(CactunTrap_hit,this.transform.position,Quaternion.identity);		
			}
		}
	}
}
