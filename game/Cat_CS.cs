/*
 * Runs three timed hero moves as Unity coroutines on a partial Cat component: a multi-stage area
 * finisher, a short step to a target point, and a forward dash strike. Each move sets mChar's
 * actionState to "attack" and myCommand to its own name. After every WaitForSeconds it continues
 * only if both still hold, so any code that changes them ends the move at the next checkpoint.
 * Effects and voice clips are loaded from Resources on first use and cached in fields, while
 * damage, debuffs and the hit broadcast run only when mChar.isMine. A move that completes returns
 * mChar to "standby" with myCommand "none", and collisions switched off during a move are switched
 * back on in finally blocks.
 */
using System.Collections;
using UnityEngine;

public partial class Cat : MonoBehaviour
{
    /// <summary>
    /// Runs the finisher in timed stages: four area sweeps around the caster after waits of 0.3,
    /// 0.3, 0.5 and 0.3 seconds, then a stop and a return to standby after two 0.2-second waits,
    /// about 1.8 seconds in all. param indexes PhotonClient.ActorNrList to pick one object whose
    /// collision with the caster is switched off for the move.
    /// </summary>
    private IEnumerator finishingBlow2(Vector3 mPos, Vector3 tDir, int param)
    {
        // Every later checkpoint tests both actionState and myCommand, so both must be set here;
        // actionTime records when the move began.
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "finishingBlow2";
        // Snaps to the given start position first, so the facing target below is measured from
        // mPos rather than from wherever the transform was.
        this.transform_0.position = mPos;
        this.transform_0.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("finishingBlow2", 0.0f);
        (this.GetComponent(typeof(Animation)) as Animation).wrapMode = WrapMode.Once;
        // The stored movement direction becomes the new facing. Speed starts at zero, so the
        // caster stays put until the fourth sweep sets a negative speed.
        this.mChar.vMovement = this.transform_0.forward;
        this.mChar.moveSpeed = 0.0f;

        GameObject obj = null;
        // The as cast yields null when the entry is not a GameObject, and the Unity bool test
        // below is false for null or destroyed objects, so a missing actor skips the collision
        // change.
        obj = (PhotonClient.ActorNrList[param] as GameObject);
        // The self test avoids pairing the caster's collider with itself when param names the
        // caster.
        if ((bool)obj && (UnityEngine.Object)this.gameObject != (UnityEngine.Object)obj)
            Physics.IgnoreCollision(this.gameObject.collider, obj.collider, true);
        // Loaded once and kept in the field for later casts. If Resources.Load finds nothing, the
        // field stays null, an error is logged and the move continues without the ring.
        if (!(bool)(UnityEngine.Object)this.gameObject_55)
            this.gameObject_55 =
                (GameObject)Resources.Load(
                    "GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_ring2",
                    typeof(GameObject));
        if ((bool)(UnityEngine.Object)this.gameObject_55)
            this.mChar.createEffect(this.gameObject_55, this.transform_0.position,
                this.transform_0.rotation);
        else
            Debug.LogError("Cannot find finishingBlow_ring2 Effect");
        // GetInt returns 1 when the pvoice key was never saved, so voices are on unless a 0 is
        // stored. They then play only for one's own hero, or when Game.mGameType is above 4 and
        // Game.mTeam equals the hero's original layer minus 7; for a hero on original layer 8,
        // that is team 1.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (this.mChar.isMine ||
                (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    // Random.Range with int arguments excludes the upper bound, so the test above
                    // yields 0 or 1 and each of the two clips plays about half the time.
                    if (!(bool)(UnityEngine.Object)this.audioClip_64)
                        this.audioClip_64 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/finishingBlow1",
                                typeof(AudioClip));
                    // Another player's hero plays its voice at 0.75 volume, and one's own hero at
                    // full volume.
                    if ((bool)(UnityEngine.Object)this.audioClip_64)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_64,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  finishingBlow1 voice");
                }
                else
                {
                    if (!(bool)(UnityEngine.Object)this.audioClip_65)
                        this.audioClip_65 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/finishingBlow2",
                                typeof(AudioClip));
                    if ((bool)(UnityEngine.Object)this.audioClip_65)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_65,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  finishingBlow2 voice");
                }

                // The try spans every wait, so its finally re-enables the collision on any exit
                // from here: a failed checkpoint, the yield break, or completion.
                try
                {
                yield return new WaitForSeconds(0.3f);
                // Checkpoint: if another action replaced actionState or myCommand during the wait,
                // the move stops here and the remaining sweeps never run.
                if (this.mChar.actionState == "attack" &&
                    this.mChar.myCommand == "finishingBlow2")
                {
                    // The target layer mask is built once and reused by every sweep. Subtracting 1
                    // << layer removes the caster's own layer when its bit is set in 130816; for a
                    // caster on layer 9, that gives 130816 - 512 = 130304.
                    uint num1 = 130816u - ((uint)1 << this.gameObject.layer);
                    UnityScript.Lang.Array targetList = null;
                    // Only the owning client searches and applies damage; other copies of the hero
                    // play the effects only.
                    if (this.mChar.isMine)
                    {
                        // The second argument is rangeMod times 1, so a rangeMod of 1.2 passes
                        // 1.2. The 5f and the mask pass through unchanged.
                        targetList = Damage.FindAreaTarget(this.transform_0.position, 1f * this.mChar.rangeMod,
                            5f,
                            (int)num1);
                        // Every target found takes a hit. The return value of hit is ignored in
                        // the first two sweeps.
                        foreach (GameObject gameObject in targetList)
                            this.mChar.hit(423, gameObject, 799, 0.0f, 0.0f,
                                UnityEngine.Vector3.zero);
                    }

                    // The cached finishingBlow_hit prefab is shared with the next two sweeps. It
                    // spawns on every copy, at the caster's position with identity rotation.
                    if (!(bool)(UnityEngine.Object)this.gameObject_56)
                        this.gameObject_56 =
                            (GameObject)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_hit",
                                typeof(GameObject));
                    if ((bool)(UnityEngine.Object)this.gameObject_56)
                        UnityEngine.Object.Instantiate(
                            (UnityEngine.Object)this.gameObject_56,
                            this.transform_0.position, UnityEngine.Quaternion.identity);
                    else
                        Debug.LogError("Cannot find finishingBlow_hit Effect");
                    yield return new WaitForSeconds(0.3f);
                    if (this.mChar.actionState == "attack" &&
                        this.mChar.myCommand == "finishingBlow2")
                    {
                        if (this.mChar.isMine)
                        {
                            // Searched again rather than reusing targetList, so targets that
                            // entered or left the area during the wait are counted anew.
                            targetList = Damage.FindAreaTarget(this.transform_0.position,
                                1f * this.mChar.rangeMod, 5f,
                                (int)num1);
                            foreach (GameObject gameObject in targetList)
                                this.mChar.hit(423, gameObject, 799, 0.0f, 0.0f,
                                    UnityEngine.Vector3.zero);
                        }

                        if (!(bool)(UnityEngine.Object)this.gameObject_56)
                            this.gameObject_56 =
                                (GameObject)Resources.Load(
                                    "GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_hit",
                                    typeof(GameObject));
                        if ((bool)(UnityEngine.Object)this.gameObject_56)
                            UnityEngine.Object.Instantiate(
                                (UnityEngine.Object)this.gameObject_56,
                                this.transform_0.position, UnityEngine.Quaternion.identity);
                        else
                            Debug.LogError("Cannot find finishingBlow_hit Effect");
                        yield return new WaitForSeconds(0.5f);
                        if (this.mChar.actionState == "attack" &&
                            this.mChar.myCommand == "finishingBlow2")
                        {
                            if (this.mChar.isMine)
                            {
                                targetList = Damage.FindAreaTarget(this.transform_0.position,
                                    1f * this.mChar.rangeMod, 5f,
                                    (int)num1);
                                // In the third sweep, any hit that returns non-zero also calls
                                // OpenWound on that target; a zero return adds nothing.
                                foreach (GameObject gameObject in targetList)
                                    if (this.mChar.hit(423, gameObject, 799, 0.0f, 0.0f,
                                            UnityEngine.Vector3.zero) != 0)
                                        this.OpenWound(gameObject);
                            }

                            if (!(bool)(UnityEngine.Object)this.gameObject_56)
                                this.gameObject_56 =
                                    (GameObject)Resources.Load(
                                        "GameAssets/Characters/Heroes/Cat/Effects/finishingBlow_hit",
                                        typeof(GameObject));
                            if ((bool)(UnityEngine.Object)this.gameObject_56)
                                UnityEngine.Object.Instantiate(
                                    (UnityEngine.Object)this.gameObject_56,
                                    this.transform_0.position, UnityEngine.Quaternion.identity);
                            else
                                Debug.LogError("Cannot find finishingBlow_hit Effect");
                            yield return new WaitForSeconds(0.3f);
                            if (this.mChar.actionState == "attack" &&
                                this.mChar.myCommand == "finishingBlow2")
                            {
                                // The fourth sweep sets a speed of -8 along the stored vMovement
                                // while it strikes. The speed is cleared to zero 0.2 seconds
                                // later.
                                this.mChar.moveSpeed = -8f;
                                if (this.mChar.isMine)
                                {
                                    targetList = Damage.FindAreaTarget(this.transform_0.position, 1f * this.mChar.rangeMod,
                                        5f,
                                        (int)num1);
                                    // This last sweep passes 199 where the earlier ones pass 799,
                                    // and it opens no wounds.
                                    foreach (GameObject gameObject in targetList)
                                        this.mChar.hit(423, gameObject, 199, 0.0f, 0.0f,
                                            UnityEngine.Vector3.zero);
                                }

                                yield return new WaitForSeconds(0.2f);
                                if (this.mChar.actionState == "attack" &&
                                    this.mChar.myCommand == "finishingBlow2")
                                {
                                    // Ends the negative-speed motion before the collision restore
                                    // below.
                                    this.mChar.moveSpeed = 0.0f;
                                    // Restores the collision switched off at the start. An
                                    // interrupt before this point restores it on exit.
                                    if ((bool)obj &&
                                        (UnityEngine.Object)this.gameObject != (UnityEngine.Object)obj)
                                        Physics.IgnoreCollision(this.gameObject.collider,
                                            obj.collider, false);
                                    // A final 0.2-second wait precedes the return to standby. A
                                    // failed checkpoint here skips the reset, since another action
                                    // already owns the state.
                                    yield return new WaitForSeconds(0.2f);
                                    if (this.mChar.actionState == "attack" &&
                                        this.mChar.myCommand == "finishingBlow2")
                                    {
                                        // Hands the character back with standby state, a fresh
                                        // actionTime and no current command, which is what later
                                        // actions test against.
                                        this.mChar.actionState = "standby";
                                        this.mChar.actionTime = Time.time;
                                        this.mChar.myCommand = "none";
                                        // On a remote copy, nPosition, oPosition and nDirection
                                        // are set to where the move left the transform, so the
                                        // stored values match the pose the move ended in.
                                        if (!this.mChar.isMine)
                                        {
                                            this.mChar.nPosition = this.transform_0.position;
                                            this.mChar.oPosition = this.transform_0.position;
                                            this.mChar.nDirection = this.transform_0.forward;
                                        }
                                    }

                                    // Ends the iterator, and the finally still runs. Re-enabling a
                                    // pair that is already enabled leaves it unchanged.
                                    yield break;
                                }
                            }
                        }
                    }
                }
                else
                    yield break;
                }
                finally
                {
                    // obj was captured before the try, so the object restored here is the one
                    // ignored at the start. The null and self tests mirror the ones used when
                    // ignoring.
                    if ((bool)obj &&
                        (UnityEngine.Object)this.gameObject != (UnityEngine.Object)obj)
                        Physics.IgnoreCollision(this.gameObject.collider,
                            obj.collider, false);
                }
    }

    /// <summary>
    /// Runs a short step: a 0.3-second windup, then the caster is placed at mPos, and 0.2 seconds
    /// later it returns to standby. No collisions are switched off, so there is nothing to restore
    /// and no finally.
    /// </summary>
    private IEnumerator swiftPace(Vector3 mPos, Vector3 tDir)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "swiftPace";
        // Registered at the start, before any checkpoint, so the timeout is set even if the move
        // is cancelled during the windup.
        this.mChar.addTimeOut("swiftPace", this.mChar.agiAdjust(90f));
        // Turns in place along tDir. Unlike the other two moves, the position is not snapped here,
        // because the move to mPos happens after the windup.
        this.transform_0.LookAt(this.transform_0.position + Math.vFlat(tDir));
        this.PlayAnimation("swiftPace", 0.0f);
        (this.GetComponent(typeof(Animation)) as Animation).wrapMode = WrapMode.Once;
        this.mChar.moveSpeed = 0.0f;
        if (!(bool)(UnityEngine.Object)this.gameObject_57)
            this.gameObject_57 =
                (GameObject)Resources.Load(
                    "GameAssets/Characters/Heroes/Cat/Effects/swiftPace_ring1",
                    typeof(GameObject));
        // The first ring spawns at the position before the move, and the second at the position
        // after it.
        if ((bool)(UnityEngine.Object)this.gameObject_57)
            UnityEngine.Object.Instantiate((UnityEngine.Object)this.gameObject_57,
                this.transform_0.position, this.transform_0.rotation);
        else
            Debug.LogError("Cannot find swiftPace_ring1 Effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (this.mChar.isMine ||
                (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!(bool)(UnityEngine.Object)this.audioClip_66)
                        this.audioClip_66 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/swiftPace1",
                                typeof(AudioClip));
                    if ((bool)(UnityEngine.Object)this.audioClip_66)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_66,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  swiftPace1 voice");
                }
                else
                {
                    if (!(bool)(UnityEngine.Object)this.audioClip_67)
                        this.audioClip_67 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/swiftPace2",
                                typeof(AudioClip));
                    if ((bool)(UnityEngine.Object)this.audioClip_67)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_67,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  swiftPace2 voice");
                }

                yield return new WaitForSeconds(0.3f);
                if (this.mChar.actionState == "attack" && this.mChar.myCommand == "swiftPace")
                {
                    // Placed 0.1 units above mPos rather than exactly on it; with mPos at y=0, the
                    // caster ends at y=0.1.
                    this.transform_0.position = mPos + 0.1f * UnityEngine.Vector3.up;
                    if (!(bool)(UnityEngine.Object)this.gameObject_58)
                        this.gameObject_58 =
                            (GameObject)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Effects/swiftPace_ring2",
                                typeof(GameObject));
                    if ((bool)(UnityEngine.Object)this.gameObject_58)
                        UnityEngine.Object.Instantiate((UnityEngine.Object)this.gameObject_58,
                            this.transform_0.position, this.transform_0.rotation);
                    else
                        Debug.LogError("Cannot find swiftPace_ring2 Effect");
                    yield return new WaitForSeconds(0.2f);
                    if (this.mChar.actionState == "attack" && this.mChar.myCommand == "swiftPace")
                    {
                        this.mChar.actionState = "standby";
                        this.mChar.actionTime = Time.time;
                        this.mChar.myCommand = "none";
                        // Same remote-copy alignment as at the end of finishingBlow2.
                        if (!this.mChar.isMine)
                        {
                            this.mChar.nPosition = this.transform_0.position;
                            this.mChar.oPosition = this.transform_0.position;
                            this.mChar.nDirection = this.transform_0.forward;
                        }
                    }

                    // Reached both after a normal finish and after a failed last checkpoint;
                    // either way nothing more happens.
                    yield break;
                }
                else
                    yield break;
    }

    /// <summary>
    /// Runs a dash strike: a 0.7-second windup, a fast forward dash through the objects ahead, a
    /// hit check 0.1 seconds in, a stop 0.1 seconds later and standby after 0.3 more, about 1.2
    /// seconds in all.
    /// </summary>
    private IEnumerator pillagePlunge(Vector3 mPos, Vector3 tDir)
    {
        this.mChar.actionState = "attack";
        this.mChar.myCommand = "pillagePlunge";
        this.mChar.actionTime = Time.time;
        // Timeout length is agiAdjust(120f). It is set before the windup, so a cancelled cast
        // still registers it.
        this.mChar.addTimeOut("pillagePlunge", this.mChar.agiAdjust(120f));
        this.transform_0.position = mPos;
        this.transform_0.LookAt(mPos + Math.vFlat(tDir));
        this.PlayAnimation("pillage", 0.0f);
        (this.GetComponent(typeof(Animation)) as Animation).wrapMode = WrapMode.Once;
        this.mChar.vMovement = this.transform_0.forward;
        this.mChar.moveSpeed = 0.0f;

        if (!(bool)(UnityEngine.Object)this.gameObject_59)
            this.gameObject_59 =
                (GameObject)Resources.Load(
                    "GameAssets/Characters/Heroes/Cat/Effects/pillagePlunge_ring1",
                    typeof(GameObject));
        if ((bool)(UnityEngine.Object)this.gameObject_59)
            UnityEngine.Object.Instantiate(
                (UnityEngine.Object)this.gameObject_59, this.transform_0.position,
                this.transform_0.rotation);
        else
            Debug.LogError("Cannot find pillagePlunge_ring1 effect");
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (this.mChar.isMine ||
                (Game.mGameType > 4 && Game.mTeam == this.mChar.mOriginalLayer - 7))
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    if (!(bool)(UnityEngine.Object)this.audioClip_69)
                        this.audioClip_69 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/pillagePlunge1",
                                typeof(AudioClip));
                    if ((bool)(UnityEngine.Object)this.audioClip_69)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_69,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  pillagePlunge1 voice");
                }
                else
                {
                    if (!(bool)(UnityEngine.Object)this.audioClip_68)
                        this.audioClip_68 =
                            (AudioClip)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Voices/pillagePlunge2",
                                typeof(AudioClip));
                    if ((bool)(UnityEngine.Object)this.audioClip_68)
                        this.GetComponent<AudioSource>().PlayOneShot(this.audioClip_68,
                            !this.mChar.isMine ? 0.75f : 1f);
                    else
                        Debug.LogError("Cannot find  pillagePlunge2 voice");
                }

                // Windup. If the checkpoint fails here, the method leaves before any collision is
                // ignored, so there is nothing to restore.
                yield return new WaitForSeconds(0.7f);

                if (this.mChar.actionState == "attack" && this.mChar.myCommand == "pillagePlunge")
                {
                    // Dash speed. It stays at 24 through the next two waits and is reset at the
                    // stop stage.
                    this.mChar.moveSpeed = 24f;
                    // This mask is not built from the caster's layer, so the caster may appear in
                    // the result; the loop below skips it explicitly.
                    uint num1 = 130818u;
                    // Objects in the rectangle ahead are collected before dashing and kept in
                    // targetList. The same list is used to restore collisions at the stop stage
                    // and in finally.
                    UnityScript.Lang.Array targetList = Damage.FindRecTarget(this.transform_0.position,
                        this.transform_0.forward, 1f, 1f, 6f, 2f,
                        (int)num1);
                    foreach (GameObject gameObject in targetList)
                    {
                        if ((bool)(UnityEngine.Object)gameObject &&
                            (UnityEngine.Object)this.gameObject != (UnityEngine.Object)gameObject)
                            Physics.IgnoreCollision(this.gameObject.collider, gameObject.collider,
                                true);
                    }

                    // The try begins right after collisions are switched off, so any exit from the
                    // dash reaches the restoring finally.
                    try
                    {
                    if (!(bool)(UnityEngine.Object)this.pillagePlungeRing2Effect)
                        this.pillagePlungeRing2Effect =
                            (GameObject)Resources.Load(
                                "GameAssets/Characters/Heroes/Cat/Effects/pillagePlunge_ring2",
                                typeof(GameObject));
                    if ((bool)(UnityEngine.Object)this.pillagePlungeRing2Effect)
                        this.mChar.createEffect(this.pillagePlungeRing2Effect, this.transform_0.position,
                            this.transform_0.rotation);
                    else
                        Debug.LogError("Cannot find pillagePlunge_ring2 effect");
                    // Hit check 0.1 seconds into the dash.
                    yield return new WaitForSeconds(0.1f);
                    if (this.mChar.actionState == "attack" &&
                        this.mChar.myCommand == "pillagePlunge")
                    {
                        if (this.mChar.isMine)
                        {
                            // The damage mask drops the caster's layer the same way as in
                            // finishingBlow2, and differs from the pass-through mask above.
                            uint num2 = 130816u - ((uint)1 << this.gameObject.layer);
                            // The search origin is shifted 2 units back along forward: a caster at
                            // z=10 facing +z searches from z=8.
                            UnityScript.Lang.Array hitList = Damage.FindRecTarget(
                                this.transform_0.position - 2f * this.transform_0.forward,
                                this.transform_0.forward, 2f, 2f, 4f, 2f, (int)num2);
                            // Damage is 1.5 times atk plus talAdjust(45), truncated to int. For
                            // example, atk 101 with a talent term of 0 gives 151.5, passed as 151.
                            foreach (GameObject gameObject in hitList)
                                if (this.mChar.hit(434, gameObject,
                                        (int)(1.5f * this.mChar.atk + this.mChar.talAdjust(45)),
                                        0.0f, 0.0f, 0.5f * UnityEngine.Vector3.up) != 0)
                                {
                                    CharacterControl characterControl =
                                        gameObject.GetComponent(typeof(CharacterControl)) as
                                            CharacterControl;
                                    // The pillage status is added only when the target has a
                                    // CharacterControl. Its strength comes from Damage.getDebuff
                                    // with base 30 and the cha values of both sides.
                                    if ((bool)(UnityEngine.Object)characterControl)
                                        characterControl.RPC_AddStatus("pillage", 5,
                                            Damage.getDebuff(30f, this.mChar.cha, characterControl.cha), 0,
                                            this.mChar.ActorNr);
                                    // The hit point is the spot on the target's bounds nearest to
                                    // one unit above the caster.
                                    Vector3 closestPointOnBounds =
                                        gameObject.collider.ClosestPointOnBounds(
                                            this.transform_0.position +
                                            UnityEngine.Vector3.up);
                                    // Applied locally first, then sent through ActionEvent only
                                    // when PhotonClient is initialized, so a session without it
                                    // still shows the hit.
                                    this.RPC_pillagePlunge_hit(closestPointOnBounds,
                                        this.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        this.ActionEvent("RPC_pillagePlunge_hit", closestPointOnBounds, this.transform_0.forward, 0);
                                }
                        }

                        // At the stop stage, speed drops to zero and collisions with the collected
                        // objects are restored, 0.2 seconds after the dash began.
                        yield return new WaitForSeconds(0.1f);
                        if (this.mChar.actionState == "attack" &&
                            this.mChar.myCommand == "pillagePlunge")
                        {
                            this.mChar.moveSpeed = 0.0f;
                            if (!(bool)(UnityEngine.Object)this.gameObject_60)
                                this.gameObject_60 =
                                    (GameObject)Resources.Load(
                                        "GameAssets/Characters/Heroes/Cat/Effects/pillagePlunge_ring3",
                                        typeof(GameObject));
                            if ((bool)(UnityEngine.Object)this.gameObject_60)
                                this.mChar.createEffect(this.gameObject_60, this.transform_0.position,
                                    this.transform_0.rotation);
                            else
                                Debug.LogError("Cannot find pillagePlunge_ring3 effect");
                            foreach (GameObject gameObject in targetList)
                            {
                                // Entries destroyed during the dash are skipped. An interrupt
                                // before this point restores these collisions on exit.
                                if ((bool)(UnityEngine.Object)gameObject &&
                                    (UnityEngine.Object)this.gameObject !=
                                    (UnityEngine.Object)gameObject)
                                    Physics.IgnoreCollision(this.gameObject.collider,
                                        gameObject.collider, false);
                            }

                            // Recovery wait before standby. Speed is zeroed again, so the reset
                            // leaves the character stationary even if its speed was changed during
                            // the wait.
                            yield return new WaitForSeconds(0.3f);
                            if (this.mChar.actionState == "attack" &&
                                this.mChar.myCommand == "pillagePlunge")
                            {
                                this.mChar.moveSpeed = 0.0f;
                                this.mChar.actionState = "standby";
                                this.mChar.actionTime = Time.time;
                                this.mChar.myCommand = "none";
                                if (!this.mChar.isMine)
                                {
                                    this.mChar.nPosition = this.transform_0.position;
                                    this.mChar.oPosition = this.transform_0.position;
                                    this.mChar.nDirection = this.transform_0.forward;
                                }
                            }

                            // Ending here still runs the finally, which walks targetList again;
                            // restoring pairs that were already restored has no further effect.
                            yield break;
                        }
                    }
                    }
                    finally
                    {
                        // Destroyed entries and the caster itself are skipped, as in the two loops
                        // above, so only live pairs are switched back on.
                        foreach (GameObject gameObject in targetList)
                        {
                            if ((bool)(UnityEngine.Object)gameObject &&
                                (UnityEngine.Object)this.gameObject != (UnityEngine.Object)gameObject)
                                Physics.IgnoreCollision(this.gameObject.collider, gameObject.collider,
                                    false);
                        }
                    }
                }
                else
                    yield break;
    }
}
