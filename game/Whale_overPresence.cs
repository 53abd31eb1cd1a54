/*
 * Applies the "overPresence" status to opposing characters that enter this trigger and removes it
 * when they leave. Init must run first, because it finds the owner through
 * PhotonClient.ActorNrList by actor id. A status is only added in the Normal game state, while the
 * owner is alive and not hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class Whale_overPresence : MonoBehaviour
{
    public virtual void Init(int nLv, int nOwnerID)
    {
        level = nLv;
        ownerId = nOwnerID;
        owner = (GameObject) PhotonClient.ActorNrList[ownerId];
        ownerControl = (CharacterControl) owner.GetComponent(typeof(CharacterControl));
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {
        if (Game.mGameState != eGameState.Normal)
        {
            return;
        }

        if (!ownerControl || ownerControl.hp < 1 || ownerControl.hasStatus("hide"))
        {
            return;
        }

        GameObject gameObject = mCollider.gameObject;
        if ((gameObject.tag == "Player" || gameObject.tag == "Enemy") && gameObject.layer != owner.layer)
        {
            CharacterControl characterControl = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
            // The status carries this effect's level, 60 and the owner's id, and runs as a
            // coroutine on the target.
            characterControl.StartCoroutine_Auto(
                characterControl.addStatus("overPresence", level, 60, 0, ownerId)
            );
        }
    }

    public virtual void OnTriggerExit(Collider mCollider)
    {
        if (!ownerControl)
        {
            return;
        }

        GameObject gameObject = mCollider.gameObject;
        if (gameObject.tag == "Player" || gameObject.tag == "Enemy")
        {
            if (gameObject.layer != owner.layer)
            {
                CharacterControl characterControl = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                // Removal skips the game-state, hp and hide checks, so a status added earlier is
                // still cleared on exit.
                characterControl.removeStatus("overPresence");
            }
        }
    }

    public virtual void Main()
    {
    }

    private int level;
    private int ownerId;
    private GameObject owner;
    private CharacterControl ownerControl;
}
