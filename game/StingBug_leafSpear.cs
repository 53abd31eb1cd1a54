/// <summary>
/// Moves a leaf-spear projectile and resolves what it hits. Awake puts it on layer 1 and launches
/// it, and FixedUpdate removes it once its lifetime runs out. On a trigger hit it ignores the
/// owner's layer and layers 1 and 2, flags itself destroyed and removes itself. Then, only on the
/// owner's client, it plays the hit on the owner's StingBug and damages a Player or Enemy target.
/// </summary>
[System.Serializable]
public class StingBug_leafSpear : UnityEngine.MonoBehaviour {
    ProjectileControl projectileControl;
    UnityEngine.Vector3 direction = new UnityEngine.Vector3(0f, 0f, 14f);
    float elapsed;
    public virtual void Awake() {
        this.gameObject.layer = 1;
        projectileControl = (ProjectileControl)this.GetComponent(typeof(ProjectileControl));
        // ProjectileControl.velocity is local, so a local +z velocity follows the spear's facing.
        this.rigidbody.velocity = this.transform.TransformDirection(projectileControl.velocity);
    }
    public virtual void FixedUpdate() {
        elapsed += UnityEngine.Time.deltaTime;
        // Removal happens once elapsed reaches life, e.g. life 2 ends it on the first step at 2 s
        // or more.
        if (!(elapsed < projectileControl.life)) UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual bool OnTriggerEnter(UnityEngine.Collider mCollider) {
        // Destroy is deferred to the end of the frame, so this flag stops a second trigger in the
        // same frame from hitting again.
        if (projectileControl.isDestroyed) return false;
        if (!PhotonClient.IsInitialized()) return false;
        int ownerId = projectileControl.OwnerID;
        UnityEngine.GameObject owner = (UnityEngine.GameObject)PhotonClient.ActorNrList[ownerId];
        CharacterControl ownerControl = (CharacterControl)owner.GetComponent(typeof(CharacterControl));
        int hitLayer = mCollider.gameObject.layer;
        if (hitLayer == owner.layer || hitLayer == 1 || hitLayer == 2) return false;
        projectileControl.isDestroyed = true;
        UnityEngine.Object.Destroy(this.gameObject);
        // Only the owning client goes on, so the hit effect and damage are issued from one client.
        if (!ownerControl.isMine) return false;
        UnityEngine.Vector3 hitPoint = mCollider.ClosestPointOnBounds(this.collider.bounds.center);
        UnityEngine.Vector3 hitDirection = UnityEngine.Vector3.forward;
        StingBug stingBug = (StingBug)owner.GetComponent(typeof(StingBug));
        if (stingBug != null) {
            stingBug.RPC_leafSpear_hit(hitPoint, hitDirection, 0);
            if (PhotonClient.IsInitialized()) stingBug.ActionEvent("RPC_leafSpear_hit", hitPoint, hitDirection, 0);
        }
        if (mCollider.gameObject.tag != "Player" && mCollider.gameObject.tag != "Enemy") return false;
        CharacterControl target = (CharacterControl)mCollider.gameObject.GetComponent(typeof(CharacterControl));
        if (target == null) return false;
        // A target at 0 hp can still be hit for 3 seconds after its actionTime.
        if (target.hp <= 0 && !(UnityEngine.Time.time <= target.actionTime + 3f)) return false;
        // Integer Random.Range excludes its maximum, so lck 10 gives a bonus of 0 or 1, and lck 0
        // always gives 0.
        int attack = ownerControl.atk + UnityEngine.Random.Range(0, UnityEngine.Mathf.CeilToInt(0.2f * ownerControl.lck));
        int defense = target.def + UnityEngine.Random.Range(0, UnityEngine.Mathf.CeilToInt(0.2f * target.lck));
        int damage = (int)(ownerControl.damageMod * Damage.getDamage(attack, defense));
        int knockout = (int)(ownerControl.koMod * 1f);
        int hate = (int)(ownerControl.hateMod * damage);
        UnityEngine.Vector3 force = 0.3f * this.transform.forward * ownerControl.forceMod;
        target.RPC_AddDamage(1, damage, knockout, hate, force, ownerControl.ActorNr);
        // Each damaging hit gives the owner 1 sp.
        ownerControl.sp = ownerControl.sp + 1;
        return false;
    }
    public virtual void Main() {
    }
}
