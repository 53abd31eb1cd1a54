/*
 * Aura trigger that gives an "overLord" status to Tails-race players on the owner's layer when
 * they enter and removes it when they leave. Init resolves the owner from PhotonClient.ActorNrList
 * and must run before any trigger event.
 */
using UnityEngine;

[System.Serializable]
public class Bison_overLord : MonoBehaviour {
    private int level;
    private int ownerId;
    //===========================================================
	private GameObject owner;
	private CharacterControl ownerControl;

    public virtual void Init (int nLv, int nOwnerID) {
	    level = nLv;
        ownerId = nOwnerID;
	    owner = (GameObject)(PhotonClient.ActorNrList[ownerId]);
	    ownerControl = (CharacterControl)(owner.GetComponent(typeof(CharacterControl)));
    }

    public virtual void OnTriggerEnter (Collider mCollider) {
        if (ownerControl && ownerControl.hp >= 1 && !ownerControl.hasStatus("hide")) {
	        GameObject obj = mCollider.gameObject;
		    if(obj.tag == "Player" && obj.layer == owner.layer) {
		    	CharacterControl goc = (CharacterControl)(obj.GetComponent(typeof(CharacterControl)));
				// Strength is ceil(0.05 × def × level); def 30 at level 1 gives 1.5, rounded up to
				// 2.
				if(goc.Race == eRace.Tails) goc.StartCoroutine(goc.addStatus("overLord", level, 999, Mathf.CeilToInt(0.05f * ownerControl.def * level), ownerId));
			}
		}
    }

    public virtual void OnTriggerExit (Collider mCollider) {
		// Unlike entry, exit does not check the "hide" status, so the status is still removed
		// while the owner hides.
		if(ownerControl && ownerControl.hp >= 1) {
			GameObject obj = mCollider.gameObject;
			if (obj.tag == "Player" && obj.layer == owner.layer) {
				CharacterControl goc = (CharacterControl)(obj.GetComponent(typeof(CharacterControl)));
				if (goc.Race == eRace.Tails) goc.removeStatus("overLord");
			}
		}
	}
}
