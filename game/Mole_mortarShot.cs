/*
 * Drives a mortar shell launched at 20 units per second along its local forward axis, keeps its
 * nose along its motion, and removes it when its life expires. On the first trigger contact
 * outside the owner's layer and layers 1 and 2, the owner's client reports the impact through
 * Mole.RPC_mortarShot_hit and ActionEvent, then the shell destroys itself; it deals no damage
 * directly.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Mole_mortarShot : MonoBehaviour
{

    ProjectileControl _projectileControl;
    Vector3 velocity;
    float _startTime;
    /// <summary>
    /// Latched on the first valid contact so that later trigger events before destruction are
    /// ignored.
    /// </summary>
    bool _landed;
    public int mLv;

    public Mole_mortarShot()
    {
        velocity = new Vector3(0, 0, 20);
    }

    public virtual void Awake()
    {
        gameObject.layer = 1;
        _projectileControl = (ProjectileControl)GetComponent(typeof(ProjectileControl));
        rigidbody.velocity = transform.TransformDirection(velocity);
    }

    public virtual void FixedUpdate()
    {

        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
        _startTime += Time.deltaTime;

        //射程に達したら
        if (_startTime >= _projectileControl.life) Destroy(gameObject);
        //進む方向を向く
        else transform.LookAt(transform.position + rigidbody.velocity);
    }

    public virtual void OnTriggerEnter(Collider mCollider)
    {

        if (_landed) return;

        int ownerId = _projectileControl.OwnerID;
        GameObject go = (GameObject)PhotonClient.ActorNrList[ownerId];
        CharacterControl cc = (CharacterControl)go.GetComponent(typeof(CharacterControl));

        if (cc
            && mCollider.gameObject.layer != go.layer
            && mCollider.gameObject.layer != 1
            && mCollider.gameObject.layer != 2
        )
        {
            if (cc.isMine)
            {
                Vector3 pos = mCollider.ClosestPointOnBounds(collider.bounds.center);

                Mole _mole = (Mole)go.GetComponent(typeof(Mole));
                if (_mole == null) return;

                // The impact is sent with a zero normal.
                _mole.RPC_mortarShot_hit(pos, Vector3.zero, 0);
                if (PhotonClient.IsInitialized()) _mole.ActionEvent("RPC_mortarShot_hit", pos, Vector3.zero, 0);
            }
            _landed = true;
            Destroy(gameObject);
        }
    }
}
