/*
 * Bat ability coroutines for Paranoia, Shattering Dream and Nefarious Whip, each running as a
 * timed series of stages separated by waits. mChar.actionState and mChar.myCommand act as a shared
 * token: each stage sets or checks the command string, and after every wait the coroutine quits if
 * another action has replaced it, so any new command interrupts the ability. Only the owning
 * client (mChar.isMine) picks targets and deals damage. It runs each hit locally and, when
 * PhotonClient is initialized, sends it through ActionEvent so other clients run the same hit
 * method. Voices, effects and sounds are loaded from Resources on first use and cached in fields.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// Runs only when the character is already in the "attack" state with the "cast" command, then
    /// takes the command as "paranoia". Targets are hit after 0.4 s, movement stops after 0.8 s,
    /// and standby returns after 1.2 s, with each stage depending on the command not having
    /// changed.
    /// </summary>
    IEnumerator RPC_paranoia_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        GameObject tObject;

        // Returning here leaves the character's state untouched, so a late or duplicate call
        // cannot restart the ability from another action.
        if (mChar.actionState != "attack" || mChar.myCommand != "cast")
            yield break;

        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "paranoia";
        PlayAnimation("cast3", 0.2f);
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
        transform.position = mPos;
        // Both values are taken from the arguments so every client that replays this call places
        // and turns the model the same way.
        transform.LookAt(mPos + Math.vFlat(tDir));
        mChar.vMovement = transform.forward;
        // A negative speed along the facing direction, kept only until the reaction-delay stage
        // sets it back to zero.
        mChar.moveSpeed = -0.5f;
        // The voice plays only when the player preference allows it and the caster is the local
        // character or, for game types above 4, on the local team. Random.Range with int bounds
        // excludes the upper bound, so each of the two clips has an even chance.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if ((mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
                if (Random.Range(0, 2) == 0)
                {
                    // The clip is loaded once and kept in the field, so later casts skip
                    // Resources.Load.
                    if (!(paranoiaVoice1))
                        paranoiaVoice1 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/paranoia1", typeof(AudioClip))));
                    // Voices from characters that are not owned locally play at three quarters
                    // volume.
                    if ((paranoiaVoice1))
                        this.audio.PlayOneShot(paranoiaVoice1, (!mChar.isMine) ? 0.75f : 1f);
                    else UnityEngine.Debug.LogError("Cannot find paranoia1 voice");
                }
                else
                {
                    if (!(paranoiaVoice2))
                        paranoiaVoice2 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/paranoia2", typeof(AudioClip))));
                    if ((paranoiaVoice2))
                        this.audio.PlayOneShot(paranoiaVoice2, (!mChar.isMine) ? 0.75f : 1f);
                    else UnityEngine.Debug.LogError("Cannot find paranoia2 voice");
                }

        UnityEngine.Object.Instantiate(castEffect, transform.position + transform.TransformDirection(0f, 1.3f, 1f), transform.rotation);

        yield return new WaitForSeconds(0.4f);

        // If another action replaced "paranoia" during the wait, no target is hit.
        if (mChar.actionState != "attack" || mChar.myCommand != "paranoia")
            yield break;

        tObject = (GameObject)PhotonClient.ActorNrList[tID];
        // Only the owner chooses and hits targets; other clients get each hit through the
        // ActionEvent sent below.
        if ((tObject) && mChar.isMine)
        {
            Array targets;
            int myLayer;
            int nHits = 0;
            int nSkill = 0;

            targets = null;
            // Subtracts this object's own layer bit from the constant mask before it is used for
            // the area search.
            myLayer = 130816 - (1 << gameObject.layer);
            // With skill 431 the massCast status level decides the mode: level 0 keeps the single
            // chosen target, and any other level switches to an area search around that target.
            if (mChar.hasSkill(431))
                nSkill = mChar.getStatusLv("massCast");

            if (nSkill == 0)
                targets = new Array(new object[] { tObject });
            else
                targets = Damage.FindAreaTarget(tObject.transform.position, 18f, 12f, myLayer);
            IEnumerator enumerator1 = UnityRuntimeServices.GetEnumerator(targets);
            while (enumerator1.MoveNext())
            {
                object anObject1 = enumerator1.Current;
                if (!(anObject1 is GameObject))
                    anObject1 = Boo.Lang.Runtime.RuntimeServices.Coerce(anObject1, typeof(GameObject));
                GameObject tFriend = ((GameObject)(anObject1));
                CharacterControl tChar = (CharacterControl)tFriend.GetComponent(typeof(CharacterControl));
                UnityRuntimeServices.Update(enumerator1, tFriend);

                // Targets without a CharacterControl or with no hp left are skipped and not
                // counted, so up to six living targets are hit even if the search returns more.
                if ((tChar) && tChar.hp > 0 && nHits < 6)
                {
                    nHits++;
                    RPC_paranoia_hit(transform.position, transform.forward, tChar.ActorNr);
                    if (PhotonClient.IsInitialized())
                        ActionEvent("RPC_paranoia_hit", transform.position, transform.forward, tChar.ActorNr);
                }
            }
        }

        yield return new WaitForSeconds(0.4f);

        // This second check lets an interruption during the first 0.4 s after the hit keep the
        // character's backward speed from being cleared here.
        if (mChar.actionState != "attack" || mChar.myCommand != "paranoia") /*reaction delay*/
            yield break;
        mChar.moveSpeed = 0f;

        yield return new WaitForSeconds(0.4f);

        // Standby is restored only if no other command has taken over, and nPosition is reset to
        // where the cast ended.
        if (mChar.actionState == "attack" && mChar.myCommand == "paranoia")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }

    /// <summary>
    /// Follows the same timing and guards as Paranoia but plays no voice, does nothing at the hit
    /// stage when tID is 0, and starts a timed hit coroutine for each target.
    /// </summary>
    IEnumerator RPC_shatteringDream_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        GameObject tObject;

        if (mChar.actionState != "attack" || mChar.myCommand != "cast")
            yield break;

        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "shatteringDream";
        PlayAnimation("cast3", 0.2f);
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
        transform.position = mPos;
        transform.LookAt(transform.position + Math.vFlat(tDir));
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = -0.5f;

        UnityEngine.Object.Instantiate(castEffect, transform.position + transform.TransformDirection(0f, 1.3f, 1f), transform.rotation);

        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState != "attack" || mChar.myCommand != "shatteringDream") /*cast*/
            yield break;

        // A tID of 0 means no target, so the cast goes through its animation and stages without
        // hitting anything.
        if (tID != 0)
        {
            if (mChar.isMine)
            {
                Array targets;
                int myLayer;
                int nHits = 0;
                int nSkill = 0;

                tObject = (GameObject)PhotonClient.ActorNrList[tID];
                if ((tObject))
                {

                    targets = null;
                    myLayer = 130816 - (1 << gameObject.layer);
                    if (mChar.hasSkill(431))
                        nSkill = mChar.getStatusLv("massCast");

                    if (nSkill == 0)
                        targets = new Array(new object[] { tObject });
                    else
                        targets = Damage.FindAreaTarget(tObject.transform.position, 18f, 12f, myLayer);
                    IEnumerator enumerator1 = UnityRuntimeServices.GetEnumerator(targets);
                    while (enumerator1.MoveNext())
                    {
                        object anObject1 = enumerator1.Current;
                        if (!(anObject1 is GameObject))
                            anObject1 = Boo.Lang.Runtime.RuntimeServices.Coerce(anObject1, typeof(GameObject));
                        GameObject tFriend = ((GameObject)(anObject1));

                        // Unlike Paranoia, hp is not checked here, so the first six entries
                        // returned are hit whether or not they are alive.
                        if (nHits < 6)
                        {
                            CharacterControl tChar = (CharacterControl)tFriend.GetComponent(typeof(CharacterControl));
                            UnityRuntimeServices.Update(enumerator1, tFriend);
                            // The hit is started as a coroutine here and on remote clients, so its
                            // three timed ticks run on every client.
                            StartCoroutine(RPC_shatteringDream_hit(transform.position, transform.forward, tChar.ActorNr));
                            if (PhotonClient.IsInitialized())
                                ActionEvent("RPC_shatteringDream_hit", transform.position, transform.forward, tChar.ActorNr);
                            nHits += 1;
                        }

                    }
                }

            }
        }
        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState != "attack" || mChar.myCommand != "shatteringDream") /*reaction delay*/
            yield break;
        mChar.moveSpeed = 0f;

        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState == "attack" && mChar.myCommand == "shatteringDream")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }

    /// <summary>
    /// Runs on every client: each one shows the effect and drains the target's mp and sp on its own
    /// copy, and only the owner calls mChar.hit for damage.
    /// </summary>
    IEnumerator RPC_shatteringDream_hit(Vector3 hitPos, Vector3 hitDir, int hitID)
    {
        GameObject hitObject;

        // Returns with no effect if the actor number has no live object or the object has no
        // CharacterControl.
        hitObject = (GameObject)PhotonClient.ActorNrList[hitID];
        if (!(hitObject))
            yield break;

        CharacterControl targetChar = (CharacterControl)hitObject.GetComponent(typeof(CharacterControl));
        if (!(targetChar))
            yield break;

        if (!(shatteringDreamHitEffect))
            shatteringDreamHitEffect = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/shatteringDream_hit", typeof(GameObject))));
        if ((shatteringDreamHitEffect))
        {
            targetChar.createEffect(shatteringDreamHitEffect, hitObject.transform.position, Quaternion.identity);

        }
        else UnityEngine.Debug.LogError("Cannot find shatteringDream_hit Effect");

        // shatteringDreamHitSoundTime limits the hit sound to one per 0.1 seconds, so a mass cast over 6 targets plays
        // it once rather than six times.
        if (shatteringDreamHitSoundTime < Time.time)
        {
            shatteringDreamHitSoundTime = Time.time + 0.1f;
            if (!(shatteringDreamHitSound))
                shatteringDreamHitSound = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Sounds/shatteringDream_hit", typeof(AudioClip))));
            if ((shatteringDreamHitSound))
                mChar.playAudioAtPoint(shatteringDreamHitSound, hitObject.transform.position);

            else UnityEngine.Debug.LogError("Cannot find shatteringDream_hitFX audio");
        }

        // Three ticks 0.2 s apart, so the effect spans 0.6 s and drains 15% of max mp and 45 sp in
        // total.
        for (int k = 0; k < 3; k++)
        {
            yield return new WaitForSeconds(0.2f);

            // Damage stays with the owner so it is dealt once and not once per client.
            if (mChar.isMine)
            {
                // Checked again on each tick because the target can be destroyed during a wait.
                if (hitObject)
                    mChar.hit(443, hitObject, mChar.talAdjust(70), 1, 0, 0.3f * Vector3.up);
            }
            if (targetChar)
            {
                // Each tick removes 5% of mmp, clamped to the range 0 to mmp. For example, with
                // mmp 200 and mp 30, the ticks leave 20, 10 and then 0.
                targetChar.mp = (int)Mathf.Clamp(targetChar.mp - 0.05f * targetChar.mmp, 0f, (float)(targetChar.mmp));
                // sp loses 15 per tick and stays within 0 to 100, so 40 sp becomes 25, 10 and then
                // 0.
                targetChar.sp = Mathf.Clamp(targetChar.sp - 15, 0, 100);
            }
        }
    }

    /// <summary>
    /// Unlike the other casts, this has no precondition and starts by itself from any state, taking
    /// the "nefariousWhip1" command. After 1 s of setup stages it loops every frame, facing the
    /// target, until the charge time ends and the owner starts the release stage.
    /// </summary>
    IEnumerator RPC_nefariousWhip(Vector3 mPos, Vector3 tDir, int tID)
    {
        GameObject tObject;

        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "nefariousWhip1";
        // The timeout is registered at the start, so it still applies if the charge is interrupted
        // later.
        mChar.addTimeOut("nefariousWhip", mChar.agiAdjust(180f));
        transform.position = mPos;
        transform.LookAt(transform.position + Math.vFlat(tDir));
        PlayAnimation("bigCast1", 0.2f);
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if ((mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
            {
                if (!(bigCastVoice))
                    bigCastVoice = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/bigCast", typeof(AudioClip))));
                if ((bigCastVoice))
                    this.audio.PlayOneShot(bigCastVoice, (!mChar.isMine) ? (float)0.75f : (float)1f);
                else UnityEngine.Debug.LogError("Cannot find bigCast voice");
            }

        yield return new WaitForSeconds(0.2f);

        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip1")
            yield break;

        // Any earlier ring is destroyed first, so only one ring instance exists per Bat.
        if ((castRingInstance))
        {
            Destroy(castRingInstance);
        }
        castRingInstance = mChar.createEffect(castRing, transform.position + transform.TransformDirection(0, 0, -0.1f), Quaternion.Euler(270, 90, 0));
        yield return new WaitForSeconds(0.5f);

        //cast ring effect
        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip1")
            yield break;

        if ((castRingInstance))
        {
            castRingInstance.animation.Play("root");
            castRingInstance.animation.wrapMode = WrapMode.Loop;
        }
        yield return new WaitForSeconds(0.3f);

        //start casting and summoning powerful spell
        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip1")
            yield break;

        PlayAnimation("bigCast2", 0);
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        // castRingInstance is used with no null check here, unlike just above.
        castRingInstance.animation.Play("root");
        castRingInstance.animation.wrapMode = WrapMode.Loop;
        if (!(bigCastRingEffect))
            bigCastRingEffect = ((GameObject)(Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject))));
        if ((bigCastRingEffect))
        {
            mChar.createEffect(bigCastRingEffect, transform.position, transform.rotation);
        }
        else UnityEngine.Debug.LogError("Cannot find Bigcast_ring effect");

        // The charge time is magAdjust(7) seconds, measured from the end of the setup stages.
        float mCastTime = Time.time + mChar.magAdjust(7f);
        GameObject aTarget = null;

        // The cast bar appears only when this Bat is the local player's object.
        if ((Game.mPlayer) && ((gameObject) == Game.mPlayer))
            gameGui.DisplayCastBar(mCastTime - Time.time);

        CharacterControl aChar = null;
        Vector3 tTarget = new Vector3();
        // With tID 0 there is no target, so the loop below keeps the current facing.
        if (tID != 0)
        {
            tObject = (GameObject)PhotonClient.ActorNrList[tID];
            aTarget = tObject;
        }
        if ((aTarget))
            aChar = (CharacterControl)aTarget.GetComponent(typeof(CharacterControl));
        // Ends once the command is no longer "nefariousWhip1", whether through an interruption or
        // through the release coroutine.
        while (mChar.actionState == "attack" && mChar.myCommand == "nefariousWhip1")
        {
            // The target's flattened position is raised to this object's own height so the turn
            // stays horizontal.
            if ((aTarget) && (aTarget != ((GameObject)(gameObject))))
            {
                tTarget = Math.vFlat(aTarget.transform.position) + Vector3.up * transform.position.y;
                transform.LookAt(tTarget);
            }
            // StartCoroutine runs RPC_nefariousWhip_cast up to its first wait before returning,
            // and that code changes the command to "nefariousWhip2". The loop condition then fails
            // on the next frame, so the release fires only once. Remote clients keep looping until
            // the event arrives.
            if (mChar.isMine && Time.time >= mCastTime)
            {
                //end summoning and start spawning spell
                StartCoroutine(RPC_nefariousWhip_cast(transform.position, transform.forward, tID));
                if (PhotonClient.IsInitialized())
                    ActionEvent("RPC_nefariousWhip_cast", transform.position, transform.forward, tID);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Accepted only while the charge loop's "nefariousWhip1" command is still active. It then
    /// switches to "nefariousWhip2", hits the target after 0.5 s and returns to standby 0.8 s after
    /// that.
    /// </summary>
    IEnumerator RPC_nefariousWhip_cast(Vector3 mPos, Vector3 tDir, int tID)
    {
        GameObject tObject;

        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip1")
            yield break;

        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "nefariousWhip2";
        PlayAnimation("bigCast3", 0.2f);
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
        transform.position = mPos;
        transform.LookAt(transform.position + Math.vFlat(tDir));
        // Uses the same voice conditions and even chance between two clips as Paranoia.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if ((mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))))
                if (Random.Range(0, 2) == 0)
                {
                    if (!(nefariousWhipVoice1))
                        nefariousWhipVoice1 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nefariousWhip1", typeof(AudioClip))));
                    if ((nefariousWhipVoice1))
                        this.audio.PlayOneShot(nefariousWhipVoice1, (!mChar.isMine) ? (float)0.75f : (float)1f);
                    else UnityEngine.Debug.LogError("Cannot find nefariousWhip1 voice");
                }
                else
                {
                    if (!(nefariousWhipVoice2))
                        nefariousWhipVoice2 = ((AudioClip)(Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/nefariousWhip2", typeof(AudioClip))));
                    if ((nefariousWhipVoice2))
                        this.audio.PlayOneShot(nefariousWhipVoice2, (!mChar.isMine) ? (float)0.75f : (float)1f);
                    else UnityEngine.Debug.LogError("Cannot find nefariousWhip2 voice");
                }

        yield return new WaitForSeconds(0.5f);

        // An interruption during the 0.5 s wind-up cancels the hit.
        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip2") /*cast*/
            yield break;

        UnityEngine.Object.Instantiate(castEffect, transform.position + transform.TransformDirection(0f, 1.8f, 1f), transform.rotation);
        { /*send the hit event*/
            tObject = (GameObject)PhotonClient.ActorNrList[tID];
            // Only the owner sends the hit, and only to a target that still has a CharacterControl
            // and hp above 0.
            if ((tObject) && mChar.isMine)
            {
                CharacterControl targetChar = (CharacterControl)tObject.GetComponent(typeof(CharacterControl));
                if ((targetChar))
                    if (targetChar.hp > 0)
                    {
                        StartCoroutine(RPC_nefariousWhip_hit(transform.position, transform.forward, targetChar.ActorNr));
                        if (PhotonClient.IsInitialized())
                            ActionEvent("RPC_nefariousWhip_hit", transform.position, transform.forward, targetChar.ActorNr);
                    }

            }
        }
        yield return new WaitForSeconds(0.4f);

        if (mChar.actionState != "attack" || mChar.myCommand != "nefariousWhip2") /*reaction delay*/
            yield break;
        mChar.moveSpeed = 0f;

        yield return new WaitForSeconds(0.4f);

        // The command is checked once more so an action that started during the final wait is not
        // overwritten by standby.
        if ((mChar.actionState == "attack" && mChar.myCommand == "nefariousWhip2"))
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.nPosition = transform.position;
        }
    }
}
