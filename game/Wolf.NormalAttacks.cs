/*
 * Plays the Wolf character's three-step normal attack combo as timed coroutines, with RPC wrappers
 * that start each step. Each step writes "attack" and its own name into mChar.actionState and
 * mChar.myCommand, then after each wait checks that the state is still "attack", so an
 * interruption stops the rest of the step. Damage is worked out only on the instance that owns the
 * character (nAttack1 also needs Game.mGameType > 4); other copies play only animation, voice and
 * effects. The steps chain by time from mChar.actionTime, which only nAttack1 and the final
 * standby reset write. Audio clips and the darkEdge1 prefab are loaded on first use and kept in
 * the fields below.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;

public partial class Wolf : MonoBehaviour
{
    /// <summary>
    /// Lazily loaded clip cache shared by the combo steps. audioClip2 is used by both nAttack2 and
    /// nAttack3. A failed load leaves the field null, so the load is tried again and an error is
    /// logged on the next use.
    /// </summary>
    private AudioClip audioClip, audioClip1, audioClip2, audioClip5, audioClip6;
    /// <summary>
    /// Cached darkEdge1 effect prefab, loaded on first use by whichever combo step first runs with
    /// the darkEdge status active.
    /// </summary>
    private GameObject gameObject2;

    /// <summary>
    /// Only nAttack1 receives the sent position mPos. The other steps act from wherever the
    /// transform is already.
    /// </summary>
    public virtual IEnumerator RPC_nAttack1(Vector3 mPos, Vector3 tDir, int tID) { return nAttack1(mPos, tDir); }
    public virtual IEnumerator RPC_nAttack2(Vector3 mPos, Vector3 tDir, int tID) { return nAttack2(tDir); }
    public virtual IEnumerator RPC_nAttack3(Vector3 mPos, Vector3 tDir, int tID) { return nAttack3(tDir); }
    /// <summary>
    /// Step four is not a method here. It is the enumerator of an NAttack4Generator built from the
    /// direction and this instance.
    /// </summary>
    public virtual IEnumerator RPC_nAttack4(Vector3 mPos, Vector3 tDir, int tID) { return new NAttack4Generator(tDir, this).GetEnumerator(); }

    /// <summary>
    /// First combo step. Its waits add up to 0.15 + 0.2 + 0.3 + 0.15 = 0.8 s, which is exactly the
    /// offset nAttack2 waits for after mChar.actionTime.
    /// </summary>
    public IEnumerator nAttack1(Vector3 tPos, Vector3 tDir)
    {
        mChar.actionState = "attack";
        // Only the first step stamps actionTime, so later steps can schedule themselves from the
        // start of the combo.
        mChar.actionTime = Time.time;
        mChar.myCommand = "nAttack1";
        mChar.addTimeOut("nAttack", 1.5f);
        // Snaps to the sent position and faces along tDir, so every copy starts the swing from the
        // same place.
        transform.position = tPos;
        transform.LookAt(tPos + tDir);
        PlayAnimation("nAttack1", 0.2f);
        GetComponent<Animation>().wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        // The voice plays only if the "pvoice" preference is nonzero (default 1). It is heard for
        // the owned character, or when the mode and team check passes, and at 0.75 volume when not
        // owned.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
            {
                if (!audioClip) audioClip = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack1", typeof(AudioClip));
                if (audioClip)
                    GetComponent<AudioSource>().PlayOneShot(audioClip, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find nAttack1 voice");
            }
        // After each wait the state is checked again. If anything changed actionState away from
        // "attack" in the meantime, the rest of the step, including damage, is skipped.
        yield return new WaitForSeconds(0.15f);
        if (mChar.actionState == "attack")
        {
            mChar.moveSpeed = 6;
            Instantiate(dust_forward, transform.position, transform.rotation);
            yield return new WaitForSeconds(0.2f);
            if (mChar.actionState == "attack")
            {
                // The swing sound plays only when this object is the local player's object.
                if (gameObject == Game.mPlayer)
                {
                    if (!audioClip1) audioClip1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack1");
                    if (audioClip1)
                        GetComponent<AudioSource>().PlayOneShot(audioClip1, 0.5f);
                    else
                        Debug.LogError("Cannot find nAttack1_Fx Sound");
                }
                yield return new WaitForSeconds(0.3f);
                if (mChar.actionState == "attack")
                {
                    mChar.moveSpeed = 0.5f;
                    // darkEdge is read but not used below. The branch choice rests on the darkEdge
                    // status level instead.
                    var feralInstinct = getFeralInstinctLv();
                    var darkEdge = getDarkEdgeLv();
                    var status = mChar.getStatusLv("darkEdge");
                    // With the darkEdge status active, the effect is spawned 1 unit up and 1 unit
                    // ahead of the wolf on every copy, not only the owning one.
                    if (status > 0)
                    {
                        if (!gameObject2) gameObject2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge1", typeof(GameObject));
                        if (gameObject2)
                            Instantiate(gameObject2, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
                        else
                            Debug.LogError("Cannot find darkEdge1 effect");
                    }
                    // Unlike nAttack2 and nAttack3, this step needs Game.mGameType > 4 as well as
                    // ownership before any target is found or hit.
                    if (mChar.isMine && (Game.mGameType > 4))
                    {
                        // Subtracts the bit for this object's own layer from the fixed mask, so
                        // FindRecTarget is not given the wolf's own layer.
                        var enemyMask = 130816 - (1 << gameObject.layer);
                        Array objs = null;
                        // Base damage grows by 5% of atk per feralInstinct level, then goes
                        // through getCritPlus. Example: atk 100 with feralInstinct 2 gives (0.5 +
                        // 0.1) × 100 = 60 before getCritPlus.
                        var Damage = getCritPlus((int)((0.5f + 0.05f * feralInstinct) * mChar.atk));
                        var hitPosition = Vector3.zero;
                        var apply = false;
                        // With the w_wlf59 weapon, the search uses fixed extents, including a long
                        // 8 value, instead of rangeMod-scaled ones. It then cuts damage to 75%, so
                        // 60 becomes FloorToInt(45.0) = 45.
                        if (mChar.weapon == "w_wlf59")
                        {
                            objs = global::Damage.FindRecTarget((transform.position - transform.forward), transform.forward, 2, 2, 8, 2, enemyMask);
                            Damage = Mathf.FloorToInt(0.75f * Damage);
                        }
                        else objs = global::Damage.FindRecTarget((transform.position - mChar.rangeMod * transform.forward), transform.forward, 2 * mChar.rangeMod, 2 * mChar.rangeMod, 3 * mChar.rangeMod, 2 * mChar.rangeMod, enemyMask);
                        // Every object found is treated as a GameObject. What it receives depends
                        // on whether the darkEdge status was active when the step read it.
                        foreach (GameObject obj in objs)
                        {
                            var stat = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
                            // Normal branch: hit is called with combo index 1. Only a nonzero
                            // result counts as a landed hit and triggers the hit effect,
                            // onNormalAttackHit and the sp reward.
                            if (status <= 0)
                            {
                                if (mChar.hit(1, obj, Damage, 1, 0, 0.5f * transform.forward) != 0)
                                {
                                    // The effect point is the target's bounds centre passed
                                    // through Math.vFlat, plus the wolf's height + 1 as y.
                                    hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                                    RPC_nAttack_hit(hitPosition, transform.forward, 0);
                                    // The hit effect is run locally and also passed to ActionEvent
                                    // under the same RPC name with the same arguments.
                                    ActionEvent("RPC_nAttack_hit", hitPosition, transform.forward, 0);
                                    StartCoroutine(onNormalAttackHit(obj));
                                    apply = true;
                                }
                            }
                            else if (stat)
                            {
                                // darkEdge branch: it skips hit and needs a CharacterControl on
                                // the target. It adds Random.Range(0, CeilToInt(0.2 × lck)) to the
                                // damage, so lck 12 gives a ceiling of 3 and a bonus of 0, 1 or 2.
                                stat.RPC_AddEffectDamage(363, Damage + Random.Range(0, Mathf.CeilToInt(0.2f * mChar.lck)), 0, 0, Vector3.zero, mChar.ActorNr);
                                hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                                RPC_darkEdge_hit(hitPosition, transform.forward, 0);
                                ActionEvent("RPC_darkEdge_hit", hitPosition, transform.forward, 0);
                                // darkEdge gives 1 sp for each target struck, while the normal
                                // branch rewards sp at most once per swing.
                                mChar.sp += 1;
                            }
                        }
                        // The else belongs to the inner if. With no landed normal hit, no sp is
                        // added. With a landed hit, the roll of lckAdjust(feralInstinct × 4) out
                        // of 100 either gives feralInstinct sp and a message, or gives 1 sp.
                        // Example: level 3 gives a base value of 12.
                        if (apply)
                            if (feralInstinct > 0 && Random.Range(0, 100) < mChar.lckAdjust(feralInstinct * 4))
                            {
                                Camera.main.SendMessage("newGameMessage", "FeralInstinct");
                                mChar.sp += feralInstinct;
                            }
                            else mChar.sp += 1;
                    }
                    // The last 0.15 s of recovery, after which the step hands back to standby
                    // unless a follow-up step has taken over.
                    yield return new WaitForSeconds(0.15f);
                    if (mChar.actionState == "attack")
                    {
                        mChar.moveSpeed = 0;
                        // The myCommand check stops this step from resetting the character when
                        // nAttack2 has already replaced the command.
                        if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack1"))
                        {
                            mChar.actionState = "standby";
                            mChar.actionTime = Time.time;
                            mChar.myCommand = "none";
                            // On copies not owned here, the stored positions and direction are set
                            // to where the attack left the transform.
                            if (!mChar.isMine)
                            {
                                mChar.nPosition = transform.position;
                                mChar.oPosition = transform.position;
                                mChar.nDirection = transform.forward;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Second combo step. It does not reset actionTime, and its own timings (0.16 + 0.32 + 0.16)
    /// end at 0.8 + 0.64 = 1.44 s, the point nAttack3 waits for.
    /// </summary>
    public IEnumerator nAttack2(Vector3 tDir)
    {
        mChar.actionState = "attack";
        mChar.myCommand = "nAttack2";
        // Waits until 0.8 s after the stamp from nAttack1. Example: nAttack1 started at t = 10 and
        // this call comes at t = 10.3, so it waits 0.5 s.
        yield return new WaitForSeconds(mChar.actionTime - Time.time + 0.8f);
        if (mChar.actionState == "attack")
        {
            // It turns to tDir only when hasSkill(401) is true. Otherwise the step keeps the
            // facing left by nAttack1.
            if (mChar.hasSkill(401)) transform.LookAt(transform.position + tDir);
            PlayAnimation("nAttack2", 0.1f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            mChar.vMovement = transform.forward;
            mChar.moveSpeed = 0;
            mChar.addTimeOut("nAttack", 1.5f);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                {
                    if (!audioClip5) audioClip5 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack2", typeof(AudioClip));
                    if (audioClip5)
                        GetComponent<AudioSource>().PlayOneShot(audioClip5, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find nAttack2 voice");
                }
            yield return new WaitForSeconds(0.16f);
            if (mChar.actionState == "attack")
            {
                mChar.moveSpeed = 4;
                if (gameObject == Game.mPlayer)
                {
                    if (!audioClip2) audioClip2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack2");
                    if (audioClip2)
                        GetComponent<AudioSource>().PlayOneShot(audioClip2, 0.5f);
                    else
                        Debug.LogError("Cannot find nAttack2_Fx Sound");
                }
                yield return new WaitForSeconds(0.32f);
                if (mChar.actionState == "attack")
                {
                    mChar.moveSpeed = 0;
                    var feralInstinct = getFeralInstinctLv();
                    var darkEdge = getDarkEdgeLv();
                    var status = mChar.getStatusLv("darkEdge");
                    if (status > 0)
                    {
                        if (!gameObject2) gameObject2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge1", typeof(GameObject));
                        if (gameObject2)
                            Instantiate(gameObject2, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
                        else
                            Debug.LogError("Cannot find darkEdge1 effect");
                    }
                    // Only ownership is required here, with no game-type test, unlike nAttack1.
                    if (mChar.isMine)
                    {
                        var enemyMask = 130816 - (1 << gameObject.layer);
                        Array objs = null;
                        var Damage = getCritPlus((int)((0.5f + 0.05f * feralInstinct) * mChar.atk));
                        var hitPosition = Vector3.zero;
                        var apply = false;
                        if (mChar.weapon == "w_wlf59")
                        {
                            objs = global::Damage.FindRecTarget((transform.position - transform.forward), transform.forward, 2, 2, 8, 2, enemyMask);
                            // w_wlf59 halves this step's damage rounding up, so 45 becomes 23,
                            // while steps one and three take 75% rounding down.
                            Damage = Mathf.CeilToInt(Damage * 0.5f);
                        }
                        else objs = global::Damage.FindRecTarget((transform.position - mChar.rangeMod * transform.forward), transform.forward, 2 * mChar.rangeMod, 2 * mChar.rangeMod, 3 * mChar.rangeMod, 2 * mChar.rangeMod, enemyMask);
                        foreach (GameObject obj in objs)
                        {
                            var stat = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
                            if (status <= 0)
                            {
                                // Combo index 2 is passed to hit. The rest of the per-target
                                // handling matches the first step.
                                if (mChar.hit(2, obj, Damage, 1, 0, 0.5f * transform.forward) != 0)
                                {
                                    hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                                    RPC_nAttack_hit(hitPosition, transform.forward, 0);
                                    ActionEvent("RPC_nAttack_hit", hitPosition, transform.forward, 0);
                                    StartCoroutine(onNormalAttackHit(obj));
                                    apply = true;
                                }
                            }
                            else if (stat)
                            {
                                stat.RPC_AddEffectDamage(363, Damage + Random.Range(0, Mathf.CeilToInt(0.2f * mChar.lck)), 0, 0, Vector3.zero, mChar.ActorNr);
                                hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                                RPC_darkEdge_hit(hitPosition, transform.forward, 0);
                                ActionEvent("RPC_darkEdge_hit", hitPosition, transform.forward, 0);
                                mChar.sp += 1;
                            }
                        }
                        if (apply)
                            if (feralInstinct > 0 && Random.Range(0, 100) < mChar.lckAdjust(feralInstinct * 4))
                            {
                                Camera.main.SendMessage("newGameMessage", "FeralInstinct");
                                mChar.sp += feralInstinct;
                            }
                            else mChar.sp += 1;
                    }
                    yield return new WaitForSeconds(0.16f);
                    // The command check keeps this step from cancelling nAttack3 once nAttack3 has
                    // set its own command.
                    if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack2"))
                    {
                        mChar.actionState = "standby";
                        mChar.actionTime = Time.time;
                        mChar.myCommand = "none";
                        if (!mChar.isMine)
                        {
                            mChar.nPosition = transform.position;
                            mChar.oPosition = transform.position;
                            mChar.nDirection = transform.forward;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Final combo step. It starts 1.44 s after the stamp and lasts 0.33 + 0.2 s, so the whole
    /// chain ends about 1.97 s after nAttack1 began.
    /// </summary>
    public IEnumerator nAttack3(Vector3 tDir)
    {
        mChar.actionState = "attack";
        mChar.myCommand = "nAttack3";
        // Same timing scheme as nAttack2. The offset assumes actionTime still holds nAttack1's
        // start.
        yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.44f);
        if (mChar.actionState == "attack")
        {
            if (mChar.hasSkill(401)) transform.LookAt(transform.position + tDir);
            PlayAnimation("nAttack3", 0.2f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            mChar.vMovement = transform.forward;
            // Unlike the other steps, the lunge speed of 4 starts right away and drops to 0 at the
            // damage point.
            mChar.moveSpeed = 4;
            mChar.addTimeOut("nAttack", 1.5f);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                if (mChar.isMine || ((Game.mGameType > 4) && (Game.mTeam == (mChar.mOriginalLayer - 7))))
                {
                    if (!audioClip6) audioClip6 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Voices/nAttack3", typeof(AudioClip));
                    if (audioClip6)
                        GetComponent<AudioSource>().PlayOneShot(audioClip6, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find nAttack3 voice");
                }
            // The swing sound here reuses the nAttack2 clip cached in audioClip2.
            if (gameObject == Game.mPlayer)
            {
                if (!audioClip2) audioClip2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Wolf/Sounds/nAttack2");
                if (audioClip2)
                    GetComponent<AudioSource>().PlayOneShot(audioClip2, 0.5f);
                else
                    Debug.LogError("Cannot find nAttack2_Fx Sound");
            }
            yield return new WaitForSeconds(0.33f);
            if (mChar.actionState == "attack")
            {
                // Movement stops at the damage point, before any darkEdge effect or targeting
                // happens.
                mChar.moveSpeed = 0;
                var feralInstinct = getFeralInstinctLv();
                var darkEdge = getDarkEdgeLv();
                var status = mChar.getStatusLv("darkEdge");
                if (status > 0)
                {
                    if (!gameObject2) gameObject2 = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Wolf/Effects/darkEdge1", typeof(GameObject));
                    if (gameObject2)
                        Instantiate(gameObject2, transform.position + transform.TransformDirection(0, 1, 1), transform.rotation);
                    else
                        Debug.LogError("Cannot find darkEdge1 effect");
                }
                if (mChar.isMine)
                {
                    var enemyMask = 130816 - (1 << gameObject.layer);
                    Array objs = null;
                    var Damage = getCritPlus((int)((0.5f + 0.05f * feralInstinct) * mChar.atk));
                    var hitPosition = Vector3.zero;
                    var apply = false;
                    if (mChar.weapon == "w_wlf59")
                    {
                        // The w_wlf59 box starts 1.5 back along forward, with a width of 1.5 and a
                        // length of 8.5, instead of the first step's 2 and 8.
                        objs = global::Damage.FindRecTarget((transform.position - 1.5f * transform.forward), transform.forward, 1.5f, 2, 8.5f, 2, enemyMask);
                        Damage = Mathf.FloorToInt(0.75f * Damage);
                    }
                    else
                        objs = global::Damage.FindRecTarget(transform.position - (mChar.rangeMod * transform.forward * 1.5f),
                                                    transform.forward,
                                                    2 * mChar.rangeMod,
                                                    2 * mChar.rangeMod,
                                                    3.5f * mChar.rangeMod,
                                                    2 * mChar.rangeMod,
                                                    enemyMask);
                    // Same per-target rules as the earlier steps, with combo index 3 passed to
                    // hit.
                    foreach (GameObject obj in objs)
                    {
                        var stat = (CharacterControl)obj.GetComponent(typeof(CharacterControl));
                        if (status <= 0)
                        {
                            if (mChar.hit(3, obj, Damage, 1, 0, 0.5f * transform.forward) != 0)
                            {
                                hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                                RPC_nAttack_hit(hitPosition, transform.forward, 0);
                                ActionEvent("RPC_nAttack_hit", hitPosition, transform.forward, 0);
                                StartCoroutine(onNormalAttackHit(obj));
                                apply = true;
                            }
                        }
                        else if (stat)
                        {
                            stat.RPC_AddEffectDamage(363, Damage + Random.Range(0, Mathf.CeilToInt(0.2f * mChar.lck)), 0, 0, Vector3.zero, mChar.ActorNr);
                            hitPosition = Math.vFlat(obj.collider.bounds.center) + new Vector3(0, transform.position.y + 1f, 0);
                            RPC_darkEdge_hit(hitPosition, transform.forward, 0);
                            ActionEvent("RPC_darkEdge_hit", hitPosition, transform.forward, 0);
                            mChar.sp += 1;
                        }
                    }
                    // sp reward as in the earlier steps: either a feralInstinct-sized proc or 1,
                    // and only after at least one landed normal hit.
                    if (apply)
                        if (feralInstinct > 0 && Random.Range(0, 100) < mChar.lckAdjust(feralInstinct * 4))
                        {
                            Camera.main.SendMessage("newGameMessage", "FeralInstinct");
                            mChar.sp += feralInstinct;
                        }
                        else
                            mChar.sp += 1;
                }
                yield return new WaitForSeconds(0.2f);
                // Ends the combo at standby, but only if no other command replaced nAttack3 during
                // the final 0.2 s.
                if ((mChar.actionState == "attack") && (mChar.myCommand == "nAttack3"))
                {
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    if (!mChar.isMine)
                    {
                        mChar.nPosition = transform.position;
                        mChar.oPosition = transform.position;
                        mChar.nDirection = transform.forward;
                    }
                }
            }
        }
    }
}
