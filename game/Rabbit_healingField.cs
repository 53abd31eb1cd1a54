/*
 * Heals living characters on the owner's layer around this object every 2 seconds until its
 * lifetime ends or its owner is gone or dead. Init must run first to set the end time and resolve
 * the owner and its CharacterControl from PhotonClient.ActorNrList. Update then ticks, queries
 * Damage.FindAreaTarget and sends a heal RPC per target.
 */
using System;
using UnityEngine;

[Serializable]
public class Rabbit_healingField : MonoBehaviour
{
    private float endTime = 15f;
    private int ownerId;
    private GameObject owner;
    private CharacterControl ownerControl;
    private bool initialized;
    private float nextTickTime;
    public virtual void Init(int nLife, int nOwnerID)
    {
        // End time is absolute: nLife seconds after Init is called.
        this.endTime = (float) nLife + Time.time;
        this.ownerId = nOwnerID;
        object obj = PhotonClient.ActorNrList[this.ownerId];
        if (obj is GameObject)
            this.owner = (GameObject) obj;
        else
            this.owner = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(obj, typeof (GameObject));
        this.ownerControl = (CharacterControl) this.owner.GetComponent(typeof(CharacterControl));
        this.initialized = true;
    }

    public virtual void Update()
    {
        if (this.initialized && (double) this.nextTickTime <= (double) Time.time)
        {
            // The control check catches an owner whose component was destroyed.
            if ((double) this.endTime < (double) Time.time || !(bool) this.ownerControl || this.ownerControl.hp <= 0)
            {
                Destroy((UnityEngine.Object) ((Component) this).gameObject);
                return;
            }
            // Schedules the next tick, so heals land every 2 seconds rather than every frame.
            this.nextTickTime = Time.time + 2f;
            // Selects only the owner's current layer, e.g. layer 8 gives 256.
            int layerMask = 1 << this.owner.layer;
            UnityScript.Lang.Array listAreaTarget = Damage.FindAreaTarget(transform.position, 12f, 3f, layerMask);
            System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(listAreaTarget);
            while (enumerator.MoveNext())
            {
                object current = enumerator.Current;
                GameObject gameObject;
                if (current is GameObject)
                    gameObject = (GameObject) current;
                else
                    gameObject = (GameObject) Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof (GameObject));
                CharacterControl characterControl = (CharacterControl) gameObject.GetComponent(typeof(CharacterControl));
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, gameObject);
                // The isMine check is on the owner, not the target, so only the owner's client
                // sends heals.
                if ((bool) characterControl && characterControl.hp > 0 && this.ownerControl.isMine)
                    characterControl.RPC_AddHeal(442, 70, 0, 0, 0, 0, this.ownerControl.ActorNr);
            }
        }
    }

    public virtual void Main() { }
}
