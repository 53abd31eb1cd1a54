using UnityEngine;
using System.Collections;
public partial class Panda : MonoBehaviour
{
    /// <summary>
    /// Shows the ring and plays the voice on every client. Only the owner applies the buff, and the
    /// status call carries it to the others.
    /// </summary>
    public virtual void RPC_seaAegis(Vector3 mPos, Vector3 tDir, int tID)
    {
        // The 600 timeout is set before the asset load, so it is in place even when the effect or
        // voice is missing.
        mChar.addTimeOut("seaAegis", 600f);
        // The prefab loads once into this field, and later casts reuse the cached object.
        if (!seaAegisRingPrefab)
            seaAegisRingPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Whale/Effects/seaAegis_ring"), typeof(GameObject));
        if (seaAegisRingPrefab)
            mChar.createEffect(seaAegisRingPrefab, transform_0.position, transform_0.rotation);
        else
            Debug.LogError("Cannot find assassinate_hit Effect");
        // "pvoice" defaults to 1, so voices play unless the player turned them off. Only the owner
        // hears them, or a teammate in game types above 4, where the team is the original layer
        // minus 7. Other listeners get 0.75 volume.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    if (!seaAegis1Voice)
                        seaAegis1Voice = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Whale/Voices/seaAegis1"), typeof(AudioClip));
                    if (seaAegis1Voice)
                        audio.PlayOneShot(seaAegis1Voice, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find seaAegis1 voice");
                }
                else
                {
                    if (!seaAegis2Voice)
                        seaAegis2Voice = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Whale/Voices/seaAegis2"), typeof(AudioClip));
                    if (seaAegis2Voice)
                        audio.PlayOneShot(seaAegis2Voice, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find seaAegis2 voice");
                }
        if (mChar.isMine)
        {
            // The type level is clamped to 0..60 and then capped toward the caster's own level. If
            // it is higher, it becomes the floored average. For example, type 40 with Lv 20 gives
            // 30, and type 60 with Lv 15 gives 37.
            int level = Mathf.Clamp(CharacterData.getTypeLv("Whale"), 0, 60);
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            // A level of 0 means the type was never levelled, so no status is granted and an error
            // is logged instead.
            if (level > 0)
                mChar.RPC_AddStatus("seaAegis", 9, 12, level, mChar.ActorNr);
            else
                Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Only remote copies act on this. The owner's copy falls through and does nothing, and tID 0
    /// also does nothing.
    /// </summary>
    public virtual IEnumerator RPC_assassinate(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (tID != 0)
        {
            object objectObject = PhotonClient.ActorNrList[tID];
            if (!(objectObject is GameObject))
                objectObject = (GameObject)objectObject;
            GameObject targetObject = (GameObject)objectObject;
            if (targetObject)
            {
                CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (targetControl)
                {
                    if (!mChar.isMine)
                    {
                        object hitObject = mChar.hitInformation;
                        int ownLayer = mChar.mOriginalLayer;
                        // speed is 5..8 and sets every timing below. With speed 5, the action
                        // starts after 0.2 s and the motion uses 0.4 s and 0.2 s.
                        int speed = Random.Range(5, 9);
                        int targetBit = 31 - targetObject.layer;
                        // This polls once per 1/speed seconds until the target's layer changes. If
                        // it never changes, the coroutine waits for as long as the object lives.
                        while (targetBit == ownLayer || (1 << targetObject.layer) == 262144)
                        {
                            yield return new WaitForSeconds(1f / Mathf.Max(1, speed));
                            targetBit = 31 - targetObject.layer;
                        }

                        // The hit information is pushed to the target before the death check, so
                        // the target gets it even if it has already died.
                        targetObject.BroadcastMessage("setHitInformation", hitObject, SendMessageOptions.DontRequireReceiver);

                        if (targetControl.actionState != "death")
                        {
                            // Clears the remote copy's velocity and pins its network position and
                            // facing to where it stands, so interpolation does not drag it during
                            // the strike.
                            mChar.nvx = 0f;
                            mChar.nvz = 0f;
                            mChar.nPosition = transform_0.position;
                            mChar.nDirection = transform_0.forward;
                            mChar.StartCoroutine_Auto(mChar.actionDelayed("assassinate", 1f / speed, new bool[0]));
                            mChar.StartCoroutine_Auto(mChar.useAction("assassinate1", 2f / speed, 1f / speed));
                            if (!gameObject_80)
                                gameObject_80 = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Stoat/Effects/assassination_stoat"), typeof(GameObject));


                            if (gameObject_80)
                                mChar.createEffect(gameObject_80, targetObject.transform.position, Quaternion.identity);
                            else
                                Debug.LogError("Cannot find assassination_stoat Effect");
                            // Ends after a single strike. Nothing else in this coroutine needs to
                            // run.
                            yield break;

                        }
                    }
                }
            }
        }
    }
    public virtual void RPC_zephyrLore(Vector3 mPos, Vector3 tDir, int tID)
    {
        // Unlike seaAegis, this calls onSupport and plays no voice line. The level rule and the
        // status are the same as in seaAegis.
        mChar.addTimeOut("zephyrLore", 600f);
        onSupport();

        if (!zephyrLoreRingPrefab)
            zephyrLoreRingPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Chameleon/Effects/zephyrLore_ring"), typeof(GameObject));
        if (zephyrLoreRingPrefab)
            mChar.createEffect(zephyrLoreRingPrefab, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find zephyrLore_ring Effect");
        if (mChar.isMine)
        {
            int level = Mathf.Clamp(CharacterData.getTypeLv("Chameleon"), 0, 60);
            // Same cap as the other support skills. For example, type 50 with Lv 30 gives 40.
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            if (level > 0) mChar.RPC_AddStatus("zephyrLore", 9, 12, level, mChar.ActorNr);
            else Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Every client runs this. The owner aims with tDir and tID. Remote copies get the side offset
    /// through mPos and start 0.1 s late.
    /// </summary>
    public virtual IEnumerator RPC_mineWalker(Vector3 mPos, Vector3 tDir, int tID)
    {
        Vector3 offset = Vector3.zero;
        Vector3 direction = transform_0.forward;
        int targetId = 0;
        float yawAngle = 0f;
        Vector3 idealPos;
        bool grounded;
        object entry;
        GameObject targetObject;
        CharacterControl targetControl;
        int level;
        int waitFrames;
        GameObject owner;
        Vector3 sideOffset;
        Vector3 groundPos = Vector3.zero;
        Vector3 texpPos = Vector3.zero;
        if (mChar.isMine)
        {
            // On the owner, offset stays zero, so the frame wait below runs its full 50 frames
            // before the action continues.
            direction = tDir.normalized;
            targetId = tID;
        }
        else
        {
            offset = mPos;
            yield return new WaitForSeconds(0.1f);
        }
        // The ground probe sits 4 units ahead. If nothing is hit within 5 units upward, the whole
        // skill does nothing.
        idealPos = Math.getIdealPosition(transform_0.position, direction, direction, 4f);
        grounded = (Physics.SphereCast(idealPos, 0.2f, Vector3.up, out groundProbeHit, 5f, 32896 | (1 << this.gameObject.layer)));
        if (grounded)
        {
            // tID 0 or an entry that is not a GameObject leaves targetControl null, and that
            // cancels the skill after the ground check.
            entry = PhotonClient.ActorNrList[targetId];
            if (entry is GameObject)
            {
                targetObject = (GameObject)entry;
                targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
            }
            else
            {
                targetObject = null;
                targetControl = null;
            }
            if ((bool)targetControl)
            {
                
                if (!gameObject_83)
                    gameObject_83 = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/FeatherMouse/Effects/mineWalker_ring"), typeof(GameObject));
                
                if (gameObject_83)
                    mChar.createEffect(gameObject_83, groundProbeHit.point, Quaternion.FromToRotation(Vector3.up, groundProbeHit.normal));
                else
                    Debug.LogError(("Cannot find mineWalker_ring Effect"));
                // This reads the "Platipus" type level, not this class's own. The usual clamp and
                // average cap apply.
                level = Mathf.Clamp(CharacterData.getTypeLv("Platipus"), 0, 60);
                if (level > mChar.Lv)
                    level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
                if (level > 0)
                {
                    // The owner sends the statuses through RPC. Remote copies apply them locally
                    // after clearing both assistant statuses, so repeated casts do not stack on
                    // them.
                    if (mChar.isMine)
                    {
                        mChar.RPC_AddStatus("assistant_1", 16, 170, level, mChar.ActorNr);
                        mChar.RPC_AddStatus("assistant_1", 9, 13, level, mChar.ActorNr);
                    }
                    else
                    {
                        mChar.removeStatus("assistant_1");
                        mChar.removeStatus("assistant_2");
                        mChar.addStatus("assistant_1", 16, 170, level, mChar.ActorNr);
                        mChar.addStatus("assistant_1", 9, 13, level, mChar.ActorNr);
                    }
                    waitFrames = 0;
                    // Waits at most 50 frames for a non-zero horizontal offset. After that it goes
                    // on, even with a zero offset.
                    while (offset.x == 0f && offset.z == 0f && waitFrames < 50)
                    {
                        waitFrames = waitFrames + 1;
                        yield return null;
                    }
                    // The sign of offset.x picks the left or right animation. The duration is half
                    // the squared offset over the move speed, capped at 500. For example, offset
                    // (3,0,4) with msp 250 gives 25 × 0.5 / 250 = 0.05.
                    if (0f < offset.x)
                        yield return StartCoroutine_Auto(mChar.useAction("mine01", 1f, 0.5f * offset.sqrMagnitude / Mathf.Min(500f, mChar.msp)));
                    else
                        yield return StartCoroutine_Auto(mChar.useAction("mine02", 1f, 0.5f * offset.sqrMagnitude / Mathf.Min(500f, mChar.msp)));
                    owner = PhotonClient.GetSceneObject("MinePoint_0");
                    // The ground point is only computed on the master, or when the MinePoint_0
                    // scene object is absent. Otherwise groundPos and texpPos stay at zero.
                    if (PhotonNetwork.isMasterClient || !owner)
                    {
                        if (0f < offset.x)
                            sideOffset = transform_0.TransformDirection(new Vector3(1.2f, -1.26f, 0f));
                        else
                            sideOffset = transform_0.TransformDirection(new Vector3(-1.2f, -1.26f, 0f));
                        // Drops the side point onto the ground. texpPos then sits 0.1 below it,
                        // and it sinks a further 0.9 along the hit normal on a "House" surface or
                        // on layer 18.
                        groundPos = Math.getVerticalAlignment(mChar.cc.transform.position + sideOffset, 5f, 20f, 131328);
                        texpPos = groundPos + new Vector3(0f, -0.1f, 0f);
                        // yawAngle is the x of a unit vector, so it lies in -1..1 degrees when
                        // passed to Euler.
                        yawAngle = sideOffset.normalized.x;
                        if ((bool)hit_3.collider)
                            if (hit_3.collider.gameObject.tag == "House" || hit_3.collider.gameObject.layer == 18)
                                texpPos +=  Quaternion.FromToRotation(Vector3.up, hit_3.normal)*Vector3.up*-0.9f;
                            
                    }
                    // Only the master client creates the scene object, so each cast spawns one
                    // mine no matter how many clients run this code.
                    if (PhotonNetwork.isMasterClient)
                    {
                        PhotonClient.InstantiateSceneObject("PlatipusN01_Mines", texpPos, Quaternion.FromToRotation(Vector3.up, hit_3.normal) * Quaternion.Euler(0, yawAngle, 0), targetId);
                    }
                    if (mChar.isMine)
                    {
                        // The owner places item 91 0.7 units behind the ground point, measured
                        // along its facing, and then plays the closing action.
                        mChar.RPC_useItem(groundPos + new Vector3(-0.7f * mChar.inf.direction, 0.2f, 0f), new Vector3(mChar.inf.direction, 0f, 0f), 91);
                        yield return StartCoroutine_Auto(mChar.useAction("mine03", 0.5f, 0.75f));
                    }
                }
            }
        }
    }
    public virtual void RPC_replenishment(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("replenishment", 600f);
        onSupport();
        // The lookup runs before the tID check. Only a live target with a CharacterControl gets
        // the effect or heal.
        object objectObject = PhotonClient.ActorNrList[tID];
        if (!(objectObject is GameObject))
            objectObject = (GameObject)objectObject;
        GameObject targetObject = (GameObject)objectObject;
        if (targetObject && tID != 0)
        {
            CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
            if (targetControl)
            {
                if (!gameObject_80)
                    gameObject_80 = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Rabbit/Effects/replenishment_ring"), typeof(GameObject));
                if (gameObject_80)
                    mChar.createEffect(gameObject_80, transform_0.position, Quaternion.identity);
                else
                    Debug.LogError("Cannot find replenishment_ring Effect");
                if (mChar.isMine)
                {
                    int level = Mathf.Clamp(CharacterData.getTypeLv("Rabbit"), 0, 60);
                    if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
                    // Each pool restores level percent of the target's maximum, floored. For
                    // example, level 30 with mhp 2000 gives 600 hp.
                    if (level > 0) targetControl.RPC_AddHeal(178, Mathf.FloorToInt(level * 0.01f * targetControl.mhp), Mathf.FloorToInt(level * 0.01f * targetControl.mmp), Mathf.FloorToInt(level * 0.01f * targetControl.msp), Mathf.FloorToInt(level * 0.01f * targetControl.mko), 0, mChar.ActorNr);
                    else Debug.LogError("Support Skill Error");
                }
            }
        }
    }
    public virtual void RPC_elementalBound(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("elementalBound", 600f);
        onSupport();
        if (!elementalBoundRingPrefab)
            elementalBoundRingPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Monkey/Effects/elementalBound_ring"), typeof(GameObject));
        if (elementalBoundRingPrefab)
            mChar.createEffect(elementalBoundRingPrefab, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find elementalBound_ring Effect");
        if (mChar.isMine)
        {
            int level = Mathf.Clamp(CharacterData.getTypeLv("Monkey"), 0, 60);
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            if (level > 0)
            {
                // The area search is radius 12 and height 4, with the caster's own layer removed
                // from the mask so its own side is excluded.
                int targetMask = 130816 - (1 << this.gameObject.layer);
                UnityScript.Lang.Array targets = Damage.FindAreaTarget(transform_0.position, 12f, 4f, targetMask);
                IEnumerator targetEnumerator = targets.GetEnumerator();
                while (targetEnumerator.MoveNext())
                {
                    object objectObject = targetEnumerator.Current;
                    if (!(objectObject is GameObject))
                        objectObject = (GameObject)objectObject;
                    GameObject targetObject = (GameObject)objectObject;
                    CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                    // Writes the cast element back into the UnityScript array enumerator, as the
                    // Boo and UnityScript runtime expects after a conversion.
                    UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, targetObject);
                    // The status strength is a fifth of the level, floored. For example, level 30
                    // gives 6, and levels 1..4 give 0.
                    if (targetControl) targetControl.RPC_AddStatus("elementalBound", 9, Mathf.FloorToInt(0.2f * level), 0, mChar.ActorNr);
                }
            }
            else
                Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// Targets are collected once at cast time. All later pulses hit that same set, even if the
    /// targets move away or die.
    /// </summary>
    public virtual IEnumerator RPC_divineChannel(Vector3 mPos, Vector3 tDir, int tID)
    {
        UnityScript.Lang.Array targets = Damage.FindAreaTarget(transform_0.position, 12f, 4f, 130816 - (1 << this.gameObject.layer));
        if (!divineChannelMapPrefab)
            divineChannelMapPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Effects/divineChannel_map"), typeof(GameObject));
        if (!snowOwlDivineChannelRingPrefab)
            snowOwlDivineChannelRingPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Effects/divineChannel_ring"), typeof(GameObject));
        if (!divineChannelSnowPrefab)
            divineChannelSnowPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Effects/divineChannel_snow"), typeof(GameObject));
        if (!divineChannelPrefab)
            divineChannelPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Effects/divineChannel"), typeof(GameObject));
        if (!audioClip_82)
            audioClip_82 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Voices/divineChannel1"), typeof(AudioClip));
        if (!audioClip_83)
            audioClip_83 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/SnowOwl/Voices/divineChannel2"), typeof(AudioClip));
        // Only the owner reports missing assets and plays a voice. Remote copies wait one frame so
        // they roughly line up with the owner.
        if (mChar.isMine)
        {
            if (!divineChannelMapPrefab) Debug.LogError("Cannot find divineChannel_map Effect");
            if (!snowOwlDivineChannelRingPrefab) Debug.LogError("Cannot find divineChannel_ring Effect");
            if (!divineChannelSnowPrefab) Debug.LogError("Cannot find divineChannel_snow Effect");
            if (!divineChannelPrefab) Debug.LogError("Cannot find divineChannel Effect");
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                    if (Random.Range(0, 2) == 0)
                    {
                        if (audioClip_82)
                            audio.PlayOneShot(audioClip_82, (!mChar.isMine) ? 0.75f : 1);
                        else
                            Debug.LogError("Cannot find divineChannel1 voice");
                    }
                    else
                    {
                        if (audioClip_83)
                            audio.PlayOneShot(audioClip_83, (!mChar.isMine) ? 0.75f : 1);
                        else
                            Debug.LogError("Cannot find divineChannel2 voice");
                    }
        }
        else
        {
            yield return new WaitForEndOfFrame();
        }
        // In team modes, the turbo offset runs for 2 s only while the match is being set up or
        // readied.
        if (Game.mGameType > 4 && (Game.mGameState == eGameState.Standby || Game.mGameState == eGameState.Intro))
            StartCoroutine_Auto(offsetTurbo(tDir, 2f));
        mChar.createEffect(divineChannelMapPrefab, transform_0.position, transform_0.rotation);
        mChar.createEffect(snowOwlDivineChannelRingPrefab, transform_0.position, transform_0.rotation);
        // The caster model must have children named "ef_hand.L" and "ef_hand.R" with particle
        // emitters. Otherwise this throws.
        GameObject leftHand = (GameObject)transform_0.Find("ef_hand.L").gameObject;
        GameObject rightHand = (GameObject)transform_0.Find("ef_hand.R").gameObject;
        leftHand.particleEmitter.maxEmission = 10f;
        leftHand.particleEmitter.minEmission = 10f;
        rightHand.particleEmitter.maxEmission = 10f;
        rightHand.particleEmitter.minEmission = 10f;
        int index = 0;
        // Places 20 snow pieces at 18° steps around a circle of radius 4, one per frame. That
        // covers the full 360° in 20 frames.
        while (index < 20)
        {
            GameObject snowObject = (GameObject)Instantiate(divineChannelSnowPrefab, transform_0.position + new Vector3(
                4f * Mathf.Sin(Mathf.Deg2Rad * 18 * index),
                0.1f,
                4f * Mathf.Cos(Mathf.Deg2Rad * 18 * index)
            ), Quaternion.identity);
            index = index + 1;
            yield return null;
        }
        if (mChar.isMine)
        {
            int level = Mathf.Clamp(CharacterData.getTypeLv("SnowOwl"), 0, 60);
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            if (level > 0)
            {
                // The first pulse grants the status to the caster and sends an effect of floor(3 ×
                // level) to each target. For example, level 30 gives 90.
                mChar.RPC_AddStatus("divineChannel", 9, 5, level, mChar.ActorNr);
                IEnumerator targetEnumerator = targets.GetEnumerator();
                while (targetEnumerator.MoveNext())
                {
                    object objectObject = targetEnumerator.Current;
                    if (!(objectObject is GameObject))
                        objectObject = (GameObject)objectObject;
                    GameObject targetObject = (GameObject)objectObject;
                    object objectobj = targetObject;
                    string ostr = "RPC_playeffect";
                    int oint = 0;
                    Vector3 ov3vel = targetObject.transform.position - transform_0.position;
                    Vector3 ov3rot = Vector3.zero;
                    object[] paramObject = new object[] { 8, 0.5f, Mathf.FloorToInt(3f * level), 0, targetObject.transform.position, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, ov3vel, ov3rot, oint, mChar.ActorNr };
                    GameAssemblyData.DispatchRPC(objectobj, ostr, paramObject);
                    // Yields a frame per target, so a pulse over many targets is spread across
                    // frames.
                    yield return null;
                }
                index = 0;
                // After the first pulse, up to 30 more follow 0.5 s apart, so about 15 s plus one
                // frame per target each time. The loop stops early if the network connection
                // drops.
                for (; index < 30; index = index + 1)
                {
                    if (!PhotonNetwork.connected) break;
                    yield return new WaitForSeconds(0.5f);
                    mChar.RPC_AddStatus("divineChannel", 9, 5, level, mChar.ActorNr);
                    IEnumerator repeatEnumerator = targets.GetEnumerator();
                    while (repeatEnumerator.MoveNext())
                    {
                        object objectObject = repeatEnumerator.Current;
                        if (!(objectObject is GameObject))
                            objectObject = (GameObject)objectObject;
                        GameObject repeatTarget = (GameObject)objectObject;
                        object objectobj1 = repeatTarget;
                        string ostr1 = "RPC_playeffect";
                        int oint1 = 0;
                        Vector3 ov3vel1 = repeatTarget.transform.position - transform_0.position;
                        Vector3 ov3rot1 = Vector3.zero;
                        object[] paramObject = new object[] { 8, 0.5f, Mathf.FloorToInt(3f * level), 0, repeatTarget.transform.position, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, ov3vel1, ov3rot1, oint1, mChar.ActorNr };
                        GameAssemblyData.DispatchRPC(objectobj1, ostr1, paramObject);
                        yield return null;
                    }
                }
            }
            else
                Debug.LogError("Support Skill Error");
        }
    }
    public virtual void RPC_astralShift(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("astralShift", 600f);
        // This caches into the same field the mineWalker ring uses.
        if (!gameObject_83)
            gameObject_83 = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Effects/astralShift_ring"), typeof(GameObject));
        if (gameObject_83)
            mChar.createEffect(gameObject_83, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find astralShift_ring Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    if (!astralShift1Voice)
                        astralShift1Voice = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/astralShift1"), typeof(AudioClip));
                    if (astralShift1Voice)
                        audio.PlayOneShot(astralShift1Voice, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find astralShift1 voice");
                }
                else
                {
                    if (!astralShift2Voice)
                        astralShift2Voice = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Penguin/Voices/astralShift2"), typeof(AudioClip));
                    if (astralShift2Voice)
                        audio.PlayOneShot(astralShift2Voice, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find astralShift2 voice");
                }
        if (mChar.isMine)
        {
            int level = Mathf.Clamp(CharacterData.getTypeLv("Penguin"), 0, 60);
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            if (level > 0)
            {
                // Restores 3 × level to the second heal value. For example, level 20 gives 60.
                mChar.RPC_AddHeal(180, 0, Mathf.FloorToInt(level * 3f), 0, 0, 0, mChar.ActorNr);
                // The status is added locally through a coroutine, not through the RPC form the
                // other support skills use.
                mChar.StartCoroutine_Auto(mChar.addStatus("astralShift", 9, 12, level, mChar.ActorNr));
            }
            else
                Debug.LogError("Support Skill Error");
        }
    }
    public virtual void RPC_bloodCarnage(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.addTimeOut("bloodCarnage", 600f);
        if (!bloodCarnageRingPrefab)
            bloodCarnageRingPrefab = (GameObject)Resources.Load(("GameAssets/Characters/Heroes/Bat/Effects/bloodCarnage_ring"), typeof(GameObject));
        if (bloodCarnageRingPrefab)
            mChar.createEffect(bloodCarnageRingPrefab, transform_0.position, Quaternion.identity);
        else
            Debug.LogError("Cannot find bloodCarnage_ring Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    if (!audioClip_82)
                        audioClip_82 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage1"), typeof(AudioClip));
                    if (audioClip_82)
                        audio.PlayOneShot(audioClip_82, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find bloodCarnage1 voice");
                }
                else
                {
                    if (!audioClip_83)
                        audioClip_83 = (AudioClip)Resources.Load(("GameAssets/Characters/Heroes/Bat/Voices/bloodCarnage2"), typeof(AudioClip));
                    if (audioClip_83)
                        audio.PlayOneShot(audioClip_83, (!mChar.isMine) ? 0.75f : 1);
                    else
                        Debug.LogError("Cannot find bloodCarnage2 voice");
                }
        if (mChar.isMine)
        {
            int level = Mathf.Clamp(CharacterData.getTypeLv("Bat"), 0, 60);
            if (level > mChar.Lv) level = Mathf.FloorToInt(0.5f * (level + mChar.Lv));
            if (level > 0)
            {
                // The buff goes to the tID target and not to the caster. tID 0 or a missing target
                // grants nothing, without logging an error.
                object objectObject = PhotonClient.ActorNrList[tID];
                if (!(objectObject is GameObject))
                    objectObject = (GameObject)objectObject;
                GameObject targetObject = (GameObject)objectObject;
                if (targetObject)
                {
                    CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                    if (targetControl) targetControl.RPC_AddStatus("bloodCarnage", 9, 12, level, mChar.ActorNr);
                }
            }
            else
                Debug.LogError("Support Skill Error");
        }
    }
    /// <summary>
    /// emotionArray holds the name at index 0, a position at index 1 and a target object at index
    /// 2. Only the owner acts.
    /// </summary>
    public virtual void doEmotion(UnityScript.Lang.Array emotionArray)
    {
        if (mChar.isMine)
        {
            object emotionName = emotionArray[0];
            Vector3 emotionPos = (Vector3)emotionArray[1];
            Vector3 faceDir = transform_0.forward;
            object objectObject = emotionArray[2];
            if (!(objectObject is GameObject))
                objectObject = (GameObject)objectObject;
            GameObject targetObject = (GameObject)objectObject;
            int targetId = 0;
            if (targetObject)
            {
                CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                if (targetControl)
                {
                    targetId = targetControl.ActorNr;
                    // With a target, the caster turns toward it on the ground plane. Sitting and
                    // sleeping keep the current facing.
                    if (!object.Equals(emotionName, "emo_sit") && !object.Equals(emotionName, "emo_sleep")) faceDir = Math.vFlat(targetObject.transform.position - transform_0.position).normalized;
                }
            }
            // Emotes only start from standby, run or emotion. The local coroutine runs first, and
            // then the event goes to the other clients.
            if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "emotion")
            {
                object emotionType = emotionName;
                if (!(emotionName is string))
                    emotionType = (string)emotionType;
                StartCoroutine_Auto(RPC_emotion((string)emotionType, transform_0.position, faceDir, targetId));
                ActionEvent((string)emotionType, transform_0.position, faceDir, targetId);
            }
        }
    }
    public virtual IEnumerator RPC_emotion(string eType, Vector3 mPos, Vector3 tDir, int tID)
    {
        // The race's body of this action is emotion_X (Panda.Support.cs); the lines kept below play none of the emotes doEmotion sends.
        return emotion_X(mPos, tDir, eType);
#if PANDA_UNJOINED_BODY
        // This also accepts "dash", which doEmotion does not, so remote copies may play an emote
        // the owner started just before a dash.
        if (mChar.actionState == "standby" || mChar.actionState == "run" || mChar.actionState == "dash" || mChar.actionState == "emotion")
        {
            RaycastHit hit;
            // The loop body always leaves on its first pass. "emo_cmas" switches to the additive
            // wait animation, a clear path ahead turns the target toward the caster, and anything
            // blocking in front cancels the emote.
            for (; !((bool)Physics.SphereCast(transform_0.position + Vector3.up * 0.5f, 0.1f, transform_0.up, out hit, 0.6f, 32896 | (1 << gameObject.layer)) && (3 < hit.collider.gameObject.layer && hit.collider.gameObject.layer < 8)); )
            {
                if (eType == "emo_cmas")
                {
                    mChar.addAnimState("add");
                    mChar.aniTarget = "wait2";
                    mChar.aniLayer = 1;
                    mChar.aniWeight = 1f;
                    break;
                }
                else if (!(bool)Physics.SphereCast(transform_0.position + Vector3.up * 1, 0.5f, transform_0.forward, out hit, 0.7f, 32896 | (1 << gameObject.layer)))
                {
                    object entry = PhotonClient.ActorNrList[tID];
                    if (entry is GameObject)
                    {
                        GameObject targetObject = (GameObject)entry;
                        CharacterControl targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                        if (targetControl)
                        {
                            // Makes the target face the caster and freezes its motion. It then
                            // enters the emotion state after 1 s.
                            targetControl.direction = (int)Mathf.Sign(Math.vFlat(transform_0.position - targetObject.transform.position).x);
                            targetControl.nvx = 0;
                            targetControl.nvz = 0;
                            targetControl.nPosition = targetObject.transform.position;
                            targetControl.nDirection = Math.vFlat(transform_0.position - targetObject.transform.position).normalized;
                            targetControl.actionTime = Time.time;
                            targetControl.StartCoroutine_Auto(targetControl.actionDelayed("emotion", 1f, new bool[0]));
                        }
                    }
                    break;
                }
                yield break;
            }

            
            float startTime = Time.time;
            mChar.StartCoroutine_Auto(offsetTurbo(tDir, 1f));
            // In Standby or Intro with a target, no effect plays. The coroutine only waits 2 s.
            if ((Game.mGameState != eGameState.Standby && Game.mGameState != eGameState.Intro) || tID == 0)
            {
                if (eType.Contains("emo_happy") || eType == "emo_cool" || eType == "emo_emul" || eType == "emo_love" || eType == "emo_emba" || eType == "emo_frse" || eType == "emo_emnw" || eType == "emo_shwp")
                {
                    mChar.actionState = "emotion";
                    // The effect id is the integer that Stringf reads from the emote name.
                    int effectId = Stringf.getInteger(eType);
                    object[] paramObject = new object[] { 7, 0f, 0f, effectId, transform_0.position, transform_0.forward, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, new Vector3(0f, transform_0.eulerAngles.y, 0f), null, null, 0, mChar.ActorNr };
                    mChar.RPC_playeffect(paramObject);
                    
                }
                else if (eType == "emo_fire" || eType == "emo_boar")
                {
                    mChar.actionState = "emotion";
                    // Uses effect 71 for fire and 72 for the other case, placed 0.7 below and
                    // rotated to face backward.
                    object[] paramObject1 = new object[] { 5, 0f, 0f, eType == "emo_fire" ? 71 : 72, transform_0.position - Vector3.up * 0.7f, transform_0.forward, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, Vector3.zero, new Vector3(0f, transform_0.eulerAngles.y + 180f, 0f), 0, mChar.ActorNr };
                    mChar.RPC_playeffect(paramObject1);
                    
                }
                // Stays up to 2 s in the emote. If something else changes actionState, it leaves
                // early.
                if (mChar.actionState == "emotion")
                {
                    float emotionStart = Time.time;
                    while (emotionStart + 2f > Time.time && mChar.actionState == "emotion") yield return null;
                }
            }
            else
                yield return new WaitForSeconds(2f);
            // Returns to standby only if the emote is still active, so a newer action is not
            // overwritten.
            if (mChar.actionState == "emotion")
                RPC_emotion0(transform_0.position, transform_0.forward, tID);
            // Keeps the turbo offset for at least 6 s from the start. For example, an emote that
            // ends after 2 s waits 4 more before the offset clears.
            float now = Time.time;
            if (now <= startTime + 6f)
                yield return new WaitForSeconds(startTime + 6f - now);
            mChar.offsetTurbo = Vector3.zero;
        }
#endif
    }
    public virtual void RPC_emotion0(Vector3 mPos, Vector3 tDir, int tID)
    {
        if (mChar.actionState == "emotion")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // Remote copies reset their network position and direction to their current pose so
            // they do not snap back.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform_0.position;
                mChar.oPosition = transform_0.position;
                mChar.nDirection = transform_0.forward;
            }
        }
    }
    public virtual void useItem(string nItem)
    {
        // Unknown names log an error and leave itemId at 0, so nothing is used or sent.
        int itemId = 0;
        switch (nItem)
        {
            case "f_fwk1": itemId = 81; break;
            case "f_fwk2": itemId = 82; break;
            case "f_fwk3": itemId = 83; break;
            case "f_fwk4": itemId = 84; break;
            case "f_fwk5": itemId = 85; break;
            case "f_fwk6": itemId = 86; break;
            case "f_fwk7": itemId = 87; break;
            case "f_bmb1": itemId = 91; break;
            case "f_bmb2": itemId = 92; break;
            case "f_bmb3": itemId = 93; break;
            case "f_bmb4": itemId = 94; break;
            case "f_bmb5": itemId = 95; break;
            case "f_bmb6": itemId = 96; break;
            case "f_wfg1": itemId = 101; break;
            case "f_wfg2": itemId = 102; break;
            case "f_wfg3": itemId = 103; break;
            case "f_wfg4": itemId = 104; break;
            case "f_ebs1": itemId = 111; break;
            case "f_ebs2": itemId = 112; break;
            case "f_skl1": itemId = 121; break;
            case "f_skl2": itemId = 122; break;
            case "f_wtb1": itemId = 131; break;
            case "f_ppl1": itemId = 141; break;
            case "f_wdv1": itemId = 151; break;
            case "f_ahb1": itemId = 201; break;
            case "f_amb1": itemId = 202; break;
            case "f_asb1": itemId = 203; break;
            case "f_akb1": itemId = 204; break;
            default: Debug.LogError("Unknown used item command :" + nItem); break;
        }
        if (mChar.isMine && itemId != 0)
        {
            StartCoroutine_Auto(RPC_useItem(transform_0.position, transform_0.forward, itemId));
            // The local effect always runs on the owner. The network event is sent only once the
            // client is initialized.
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useItem", transform_0.position, transform_0.forward, itemId);
        }
    }
    public virtual IEnumerator RPC_useItem(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield return null;
    }
    public virtual void useMount(string nMount)
    {
        // A mount ID of 0 is treated as unknown and skipped. The spawn point is expanded around
        // the current position.
        int mountId = MountData.getID(nMount);
        Vector3 spawnPos = Math.getExpandPos(this.transform.position, 1.0f, 1.0f);
        if (mChar.isMine && mountId != 0)
        {
            StartCoroutine_Auto(RPC_useMount(spawnPos, this.transform.forward, mountId));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useMount", spawnPos, this.transform.forward, mountId);
        }
    }
    public virtual IEnumerator RPC_useMount(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield break;
    }
    public virtual void useCoin(string nCoin)
    {
        // A code of 0 is treated as unknown and skipped, the same as items and mounts.
        int coinCode = CoinData.getCode(nCoin);
        if (mChar.isMine && coinCode != 0)
        {
            StartCoroutine_Auto(RPC_useCoin(this.transform.position, this.transform.forward, coinCode));
            if (PhotonClient.IsInitialized())
                ActionEvent("RPC_useCoin", this.transform.position, this.transform.forward, coinCode);
        }
    }
    public virtual IEnumerator RPC_useCoin(Vector3 mPos, Vector3 tDir, int tID)
    {
        yield break;
    }
    /// <summary>
    /// Weapon, trinket and boot ticks only run in game types above 4, during Normal state, while
    /// alive, and with the slot filled. Each adds fixedDeltaTime, so the timing assumes one call
    /// per physics step.
    /// </summary>
    public virtual void WeaponUpdate()
    {
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.weapon == "none") return;

            string weaponName = mChar.weapon;
            int weaponCode = Stringf.getInteger(weaponName);
            weaponTimer += Time.fixedDeltaTime;
            // Weapon codes 81..84 fire effect 1500 + code every time the timer passes 4 s. For
            // example, code 82 gives 1582.
            if (81 <= weaponCode && weaponCode < 85)
                if (weaponTimer > 4f)
                {
                    weaponTimer = 0;
                    mChar.RPC_AddEffectDamage(1500 + weaponCode, 39, 0, 0, Vector3.zero, mChar.ActorNr);
                }
        }
    }
    public virtual void TrinketUpdate()
    {
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.trinket == "none") return;
            trinketTimer += Time.fixedDeltaTime;
            switch (mChar.trinket)
            {
                case "t_all68":
                    // Every 13 s this heals 270 to the first pool. The timer resets only when the
                    // heal fires.
                    if (trinketTimer > 13f)
                    {
                        mChar.RPC_AddHeal((1), 270, 0, 0, 0, 0, mChar.ActorNr);
                        trinketTimer = 0;
                    }
                    break;
                case "t_all69":
                    if (trinketTimer > 13f)
                    {
                        // Every 13 s this restores 70 to the second pool.
                        mChar.RPC_AddHeal((1), 0, 70, 0, 0, 0, mChar.ActorNr);
                        trinketTimer = 0;
                    }
                    break;
            }
        }
    }
    public virtual void BootUpdate()
    {
        if (Game.mGameType > 4)
        {
            if (Game.mGameState != eGameState.Normal) return;
            if (mChar.hp <= 0) return;
            if (mChar.boot == "none") return;
            bootTimer += Time.fixedDeltaTime;
            switch (mChar.boot)
            {
                case "b_all66":
                    if (bootTimer > 13f)
                    {
                        // Every 13 s this restores 13 to the third pool.
                        mChar.RPC_AddHeal((1), 0, 0, 13, 0, 0, mChar.ActorNr);
                        bootTimer = 0;
                    }
                    break;
            }
        }
    }

    /// <summary>Pushes the character along dir for time seconds through its turbo offset.</summary>
    public virtual IEnumerator offsetTurbo(Vector3 dir, float time)
    {
        mChar.offsetTurbo = Math.vFlat(dir).normalized;
        yield return new WaitForSeconds(time);
        mChar.offsetTurbo = Vector3.zero;
    }
}
