/*
 * Applies repeated acid status and damage to characters in an area around this object until its
 * lifetime ends or its owner is gone or dead. Init must run first: it resolves the owner's
 * GameObject from PhotonClient.ActorNrList by actor number and caches its CharacterControl, and
 * Update does nothing until then. Every 2 seconds Update checks expiry, then queries
 * Damage.FindAreaTarget and hits each living target that isMine.
 */
using System;
using UnityEngine;

[Serializable]
public class Rabbit_acidicField : MonoBehaviour
{
    /// <summary>
    /// Set by Init; scales both the acid status and the effect damage.
    /// </summary>
    private int level;
    /// <summary>
    /// Init replaces the default 15 with an absolute time, e.g. Init at Time.time 100 with nLife 15
    /// gives 115.
    /// </summary>
    private float endTime = 15f;
    private int ownerId;
    private GameObject owner;
    private CharacterControl ownerControl;
    private bool initialized;
    /// <summary>
    /// Starts at 0, so the first tick runs on the first Update after Init.
    /// </summary>
    private float nextTickTime;
    public virtual void Init(int nLv, int nLife, int nOwnerID)
    {
        this.level = nLv;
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
            if ((double) this.endTime < (double) Time.time || !(bool) this.ownerControl || this.ownerControl.hp <= 0)
            {
                Destroy((UnityEngine.Object) ((Component) this).gameObject);
                return;
            }
            this.nextTickTime = Time.time + 2f;
            // Worked example: with mOriginalLayer 9, the mask is 130816 - 512 + 2 = 130306.
            int layerMask = (int) (130816U - (uint) (1 << this.ownerControl.mOriginalLayer)) + 2;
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
                // Only characters controlled on this client are affected here, and dead ones are
                // skipped.
                if ((UnityEngine.Object) characterControl != (UnityEngine.Object) null && characterControl.isMine && characterControl.hp > 0)
                {
                    characterControl.RPC_AddStatus("acid", this.level, 3, 0, this.ownerControl.ActorNr);
                    // Both leading arguments grow with level: level 3 passes 245 and 30.
                    characterControl.RPC_AddEffectDamage(242 + this.level, 10 * this.level, 0, 0, Vector3.zero, this.ownerControl.ActorNr);
                }
            }
        }
    }

    public virtual void Main() { }
}
