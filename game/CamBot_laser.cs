using UnityEngine;

[System.Serializable]
public class CamBot_laser : MonoBehaviour
{
    // the game object that owns this bullet
    private GameObject owner;
    private CharacterControl characterControl;

    /// <summary>
    /// Local-space velocity, 30 units/s along the bullet's forward axis, rotated into world space
    /// in Awake.
    /// </summary>
    private Vector3 hit_force = new Vector3(0, 0, 30);

    private float mLife = 0;
    private ProjectileControl laser;

    public void Awake()
    {
        gameObject.layer = 1;
        laser = GetComponent<ProjectileControl>();
        // create a velocity for the bullet that points forward and rotate that velocity
        GetComponent<Rigidbody>().velocity = transform.TransformDirection(hit_force);
    }

    // called after the owning game object has been instantuated.
    public void Init(GameObject nOwner)
    {
        // Must run before any trigger contact, since OnTriggerEnter reads owner.layer.
        owner = nOwner;
        // get a reference to the character script of the owner game object
        characterControl = owner.GetComponent<CharacterControl>();
    }

    // called every fixed framerate frame
    public void FixedUpdate()
    {
        // calculate the life of the bullet and destroy after max life has been reached
        mLife += Time.deltaTime;
        if (mLife >= laser.life)
        {
            Destroy(gameObject);
        }
    }

    // called when the bullet collides into something
    public void OnTriggerEnter(Collider mCollider)
    {
        if (mCollider.gameObject.tag == "Player" || mCollider.gameObject.tag == "Enemy")
        {
            // Sharing the owner's layer means same team, so no damage.
            if (mCollider.gameObject.layer != owner.layer)
            {
                if (mCollider.gameObject.layer == 2)
                {
                    return;
                }
                // if the collider is owned by the local player, inflict damge
                if (characterControl && characterControl.isMine)
                {
                    // Damage is half of atk plus talAdjust(20), truncated to int; atk 40 with
                    // talAdjust returning 5 gives 25.
                    characterControl.hit(10, mCollider.gameObject, (int)(0.5f * characterControl.atk + characterControl.talAdjust(20)), 2, 0, Vector3.zero);
                }
            }
        }
    }
}
