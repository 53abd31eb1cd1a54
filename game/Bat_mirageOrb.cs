/*
 * A timed orb tied to an owning character: Init looks up the owner by actor number, records expiry
 * and level, and sets checkReady, which gates both Update and OnTriggerStay. Each frame, Update
 * destroys the orb if the owner or its CharacterControl is gone, the time has run out, the owner's
 * hp is zero or below, or the hit count passes its level limit; otherwise it fades the tint alpha.
 * While an enemy stays in the trigger, hits land at most every half second and add to that count.
 */
using UnityEngine;

[System.Serializable]
public class Bat_mirageOrb : MonoBehaviour
{
    GameObject ownerObject;
    CharacterControl ownerControl;
    int nOwnerID;
    float fExpireTime;

    int nLv;
    int nCheckCount;
    int nSkillID;
    Color color;

    public bool isVisible;

    bool checkReady;
    float fNextHitTime;

    public Bat_mirageOrb()
    {
        color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public void Awake()
    {
        gameObject.layer = 1;
    }

    public void Init(int nLv, int nLife, int nOwnerID, int nID)
    {
        this.nLv = nLv;
        nSkillID = nID;
        // nLife is taken as seconds added to the current time, e.g. nLife 10 at Time.time 3
        // expires at 13.
        fExpireTime = nLife + Time.time;
        this.nOwnerID = nOwnerID;
        ownerObject = (GameObject)PhotonClient.ActorNrList[this.nOwnerID];
        if (ownerObject)
        {
            ownerControl = (CharacterControl)ownerObject.GetComponent(typeof(CharacterControl));

            // Visible only when the local player shares the owner's layer; this picks the fade
            // floor Update uses.
            if (Game.mPlayer && Game.mPlayer.layer == ownerObject.layer)
                isVisible = true;
            else
                isVisible = false;
        }
        else
        {
            Debug.LogError("Cannot find mirageOrb owner");
        }
        checkReady = true;
    }

    public void Update()
    {
        if (checkReady)
        {
            if (!ownerObject)
            {
                Destroy(gameObject);
                return;
            }
            else if (!ownerControl)
            {
                Destroy(gameObject);
                return;
            }
            if (fExpireTime <= Time.time || ownerControl.hp <= 0)
            {
                Destroy(gameObject);
                return;
            }
            else
            {
                // The limit is nLv*60-10, and each hit adds nLv*6-1; at level 2 that is 110 and
                // 11, so the eleventh hit (121) ends the orb.
                if (nCheckCount > (nLv * 60) - 10)
                {
                    // Only the owning client increments the count, so only it reaches the limit
                    // here and sends the destroy event through the owner's Bat component.
                    if (ownerControl.isMine)
                    {
                        Bat bat = (Bat)ownerObject.GetComponent(typeof(Bat));
                        if (bat)
                        {
                            bat.ActionEvent("RPC_mirageOrb_destroy", Vector3.zero, Vector3.zero, nSkillID);
                        }
                    }
                    Destroy(gameObject);
                }
                else
                {
                    if (isVisible)
                        color.a = Mathf.Lerp(color.a, 0.05f, 5 * Time.deltaTime);
                    else
                        color.a = Mathf.Lerp(color.a, 0, 5 * Time.deltaTime);
                    renderer.material.SetColor("_TintColor", color);
                }
            }
        }
    }

    public void OnTriggerStay(Collider mCollider)
    {
        if (checkReady)
        {
            if (ownerControl && Time.time > fNextHitTime)
            {
                GameObject target = mCollider.gameObject;
                if (target.layer != ownerObject.layer)
                {
                    if (target.tag == "Player" || target.tag == "Enemy")
                    {
                        // These are set before the ownership check, so every client paces and
                        // flashes the orb alike; Update then fades the 0.4 alpha back down.
                        fNextHitTime = Time.time + 0.5f;
                        color.a = 0.4f;

                        if (ownerControl.isMine)
                        {
                            CharacterControl cc = (CharacterControl)target.GetComponent(typeof(CharacterControl));
                            if (cc)
                            {
                                // Targets at zero hp take no damage and do not count toward the
                                // limit.
                                if (cc.hp > 0)
                                {
                                    nCheckCount += (nLv * 6) - 1;
                                    cc.RPC_AddEffectDamage(300 + nLv, (nLv * 6) - 1, 0, 0, Vector3.zero, nOwnerID);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
