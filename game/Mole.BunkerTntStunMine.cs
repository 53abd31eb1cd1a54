/*
 * Runs three of the Mole hero's skills as coroutines: bunker, TNT and stun mine, plus the spawning
 * of a placed stun mine. Each action sets the character's action state, command and timeout, snaps
 * position and facing, plays an animation and an optional voice line, then waits in timed steps.
 * After every wait it checks that actionState and myCommand still match the action, and stops
 * early if something else replaced them. Only the owning client (mChar.isMine) deals TNT damage,
 * reads movement input, or numbers and broadcasts new mines; other clients only replay the
 * visuals. Effects and clips are loaded from Resources on first use and cached in fields.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

// [Serializable] is declared once, on Mole.cs
[RequireComponent(typeof(CharacterControl))]
[RequireComponent(typeof(CharacterController))]
public partial class Mole : MonoBehaviour
{
    /// <summary>
    /// Public entry point that forwards to the private overload and drops tID, which the bunker
    /// logic does not use.
    /// </summary>
    public virtual IEnumerator RPC_bunker(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return RPC_bunker(mPos, tDir, sLv); }

    /// <summary>
    /// The command string includes the skill level, such as "bunker2", so the interruption checks
    /// below match only this exact cast.
    /// </summary>
    IEnumerator RPC_bunker(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        string command = "bunker" + sLv;
        mChar.myCommand = command;
        // The cooldown key is "bunker" with no level, so every bunker level shares one timeout of
        // 30 before agility adjustment.
        mChar.addTimeOut("bunker", mChar.agiAdjust(30f));
        transform.position = mPos;
        // The direction is flattened before LookAt, so the hero turns only around the vertical
        // axis and stays upright.
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("bunker", 0f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            // A voice plays for the owner, or when the game type is above 4 and the local team
            // equals the hero's original layer minus 7. The owner hears it at volume 1 and
            // teammates at 0.75.
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                // Range(0,2) with integers returns 0 or 1, so each of the two voice lines is
                // picked half the time.
                if (UnityEngine.Random.Range(0,2) == 0)
                {
                    if (!bunker1Voice)
                    {
                        bunker1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bunker1", typeof(AudioClip));
                    }
                    if (bunker1Voice)
                    {
                        audio.PlayOneShot(bunker1Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find bunker1 voice");
                    }
                }
                else
                {
                    if (!bunker2Voice)
                    {
                        bunker2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/bunker2", typeof(AudioClip));
                    }
                    if (bunker2Voice)
                    {
                        audio.PlayOneShot(bunker2Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find bunker2 voice");
                    }
                }
            }
        }
        // The hole effect spawns at once. The bunker effect below waits 0.2 s and appears only if
        // the action was not interrupted.
        if (!bunkerHoleEffect)
        {
            bunkerHoleEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bunker_hole", typeof(GameObject));
        }
        if (bunkerHoleEffect)
        {
            mChar.createEffect(bunkerHoleEffect, transform.position, transform.rotation);
        }
        else
        {
            Debug.LogError("Cannot find bunker_hole effect");
        }
        yield return new WaitForSeconds(0.2f);
        // If another action overwrote the state or command during the wait, the whole bunker phase
        // is skipped and Race keeps its current value.
        if (mChar.actionState == "attack" && mChar.myCommand == command)
        {
            if (!bunkerEffect)
            {
                bunkerEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/bunker");
            }
            if (bunkerEffect)
            {
                mChar.createEffect(bunkerEffect, transform.position, transform.rotation);
            }
            else
            {
                Debug.LogError("Cannot find bunker effect");
            }
            // While bunkered the character counts as a Structure. The value goes back to Tails at
            // the end of the loop, but the input exit below leaves the coroutine before that line
            // runs.
            mChar.Race = eRace.Structure;
            yield return new WaitForSeconds(0.3f);
            // Holds the bunker each physics step until the action is replaced or, on the owner,
            // movement input arrives.
            while (mChar.actionState == "attack" && mChar.myCommand == command)
            {
                // Any non-zero raw axis on the owner ends the bunker with level 0. It runs locally
                // first and is then sent to other clients when Photon is initialized.
                if (mChar.isMine && (Input.GetAxisRaw("Vertical") != 0f || Input.GetAxisRaw("Horizontal") != 0f))
                {
                    RPC_bunker0(transform.position, transform.forward, 0);
                    if (PhotonClient.IsInitialized())
                    {
                        this.ActionEvent("RPC_bunker0", transform.position, transform.forward, 0);
                    }
                    yield break;
                }
                else
                {
                    yield return new WaitForFixedUpdate();
                }
            }
            mChar.Race = eRace.Tails;
            // Returns to standby only if the bunker still owned the action. If an interrupt came
            // from elsewhere, that state is left untouched.
            if (mChar.actionState == "attack" && mChar.myCommand == command)
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                mChar.nPosition = transform.position;
            }
        }
    }

    IEnumerator RPC_tnt(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "tnt";
        // Unlike bunker, the TNT timeout key carries the level ("tnt1", "tnt2", and so on) and
        // lasts 90 before agility adjustment.
        mChar.addTimeOut("tnt" + sLv, mChar.agiAdjust(90f));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("tnt", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0,2) == 0)
                {
                    if (!tnt1Voice)
                    {
                        tnt1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/tnt1", typeof(AudioClip));
                    }
                    if (tnt1Voice)
                    {
                        audio.PlayOneShot(tnt1Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find tnt1 voice");
                    }
                }
                else
                {
                    if (!tnt2Voice)
                    {
                        tnt2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/tnt2", typeof(AudioClip));
                    }
                    if (tnt2Voice)
                    {
                        audio.PlayOneShot(tnt2Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find tnt2 voice");
                    }
                }
            }
        }
        yield return new WaitForSeconds(0.2f);
        // This is the first of two interruption checks. Each one ends the coroutine before the
        // next visual or damage step.
        if (mChar.actionState != "attack" || mChar.myCommand != "tnt")
        {
            yield break;
        }
        if (!tntEffect)
        {
            tntEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/tnt", typeof(GameObject));
        }
        if (tntEffect)
        {
            mChar.createEffect(tntEffect, transform.position, transform.rotation);
        }
        else
        {
            Debug.LogError("Cannot find tnt effect");
        }
        yield return new WaitForSeconds(0.3f);
        if (mChar.actionState != "attack" || mChar.myCommand != "tnt")
        {
            yield break;
        }
        // Skill 422 switches on the super variant, which changes both the hit effect and the
        // damage formula below.
        bool hasSuper = mChar.hasSkill(422);
        // The target point lies 8 * sLv units ahead. For example, sLv 2 gives 16 units. If
        // getSpawnPos returns Vector3.zero, the raw point ahead is used instead.
        var spot = Math.getSpawnPos(mPos + (float)(8 * sLv) * transform.forward);
        if (spot == Vector3.zero)
            spot = mPos + (float)(8 * sLv) * transform.forward;
        if (spot != Vector3.zero)
        {
            if (hasSuper)
            {
                if (!superTNTHitEffect)
                {
                    superTNTHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/superTNT_hit", typeof(GameObject));
                }
                if (superTNTHitEffect)
                {
                    // Hit effects are created with Instantiate, not mChar.createEffect, and with
                    // no rotation.
                    Instantiate(superTNTHitEffect, spot, Quaternion.identity);
                }
                else
                {
                    Debug.LogError("Cannot find superTNT_hit effect");
                }
            }
            else
            {
                if (!tntHitEffect)
                {
                    tntHitEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/tnt_hit", typeof(GameObject));
                }
                if (tntHitEffect)
                {
                    Instantiate(tntHitEffect, spot, Quaternion.identity);
                }
                else
                {
                    Debug.LogError("Cannot find tnt_hit effect");
                }
            }
        }
        // Damage is dealt only on the owning client. Other clients see the effects but apply no
        // hits.
        if (mChar.isMine)
        {
            if (!tntSound)
            {
                tntSound = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/tnt", typeof(AudioClip));
            }
            if (tntSound)
            {
                audio.PlayOneShot(tntSound);
            }
            else
            {
                Debug.LogError("Cannot find mineFx sound");
            }
            // mineFx starts at 1 and gains one for each of skills 222, 223 and 224, so it ranges
            // from 1 to 4. It scales damage and picks the hit id 220 + mineFx.
            int mineFx = 1;
            if (mChar.hasSkill(222))
            {
                ++mineFx;
            }
            if (mChar.hasSkill(223))
            {
                ++mineFx;
            }
            if (mChar.hasSkill(224))
            {
                ++mineFx;
            }
            if (spot != Vector3.zero)
            {
                // The base radius is 4 plus the extra powder level. The target search scales both
                // radius and height by rangeMod, but the falloff below uses the unscaled radius.
                float radius = 4 + getExtraPowderLv();
                // Takes the caster's own layer bit out of the fixed mask, so objects on the hero's
                // own layer are not collected.
                int layerMask = 130816 - (1 << gameObject.layer);
                var targets = Damage.FindAreaTarget(spot, radius * mChar.rangeMod, 3f * mChar.rangeMod, layerMask);
                // Before talAdjust, damage is 20 + 10 * mineFx, plus (0.1 * sLv + 0.1) * Lv with
                // the super skill. For example, mineFx 2, sLv 2 and Lv 10 with super gives 20 + 20
                // + 3 = 43.
                int damage = mChar.talAdjust((int)(20 + mineFx * 10 + (hasSuper == false ? 0f : (0.1f * sLv + 0.1f) * mChar.Lv)));
                foreach (GameObject s in targets)
                {
                    // Falloff uses horizontal distance only: 1 at the center and 0.5 at the
                    // radius. For example, a distance of 3 with a radius of 6 gives 1 - 0.5 * 0.5
                    // = 0.75.
                    float pct = 1f - 0.5f * ((Math.vFlat(s.transform.position - spot)).magnitude / radius);
                    // Knockback is 2 units along the full 3D direction from the blast. Each hit
                    // that returns non-zero adds one sp.
                    if (mChar.hit(220 + mineFx, s, (int)(pct * damage), 5, 0, 2f * (s.transform.position - spot).normalized) != 0)
                    {
                        mChar.sp = mChar.sp + 1;
                    }
                }
            }
        }
        yield return new WaitForSeconds(0.3f);
        // Non-owner copies also snap their network target position, previous position and
        // direction to the current transform, so interpolation does not pull the hero back after
        // the skill.
        if (mChar.actionState == "attack" && mChar.myCommand == "tnt")
        {
            mChar.moveSpeed = 0f;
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

    public virtual IEnumerator RPC_stunMine(Vector3 mPos, Vector3 tDir, int tID, int sLv) { return RPC_stunMine(mPos, tDir, sLv); }

    IEnumerator RPC_stunMine(Vector3 mPos, Vector3 tDir, int sLv)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "stunMine";
        // Skill 402 shortens the stun mine cooldown from 45 to 23 before agility adjustment.
        if (mChar.hasSkill(402))
        {
            mChar.addTimeOut("stunMine", mChar.agiAdjust(23f));
        }
        else
        {
            mChar.addTimeOut("stunMine", mChar.agiAdjust(45f));
        }
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("mine", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0f;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
        {
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
            {
                if (UnityEngine.Random.Range(0,2) == 0)
                {
                    if (!stunMine1Voice)
                    {
                        stunMine1Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/stunMine1", typeof(AudioClip));
                    }
                    if (stunMine1Voice)
                    {
                        audio.PlayOneShot(stunMine1Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find stunMine1 voice");
                    }
                }
                else
                {
                    if (!stunMine2Voice)
                    {
                        stunMine2Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/stunMine2", typeof(AudioClip));
                    }
                    if (stunMine2Voice)
                    {
                        audio.PlayOneShot(stunMine2Voice, ((mChar.isMine == true) ? 1f : 0.75f));
                    }
                    else
                    {
                        Debug.LogError("Cannot find stunMine2 voice");
                    }
                }
            }
        }
        yield return new WaitForSeconds(0.3f);
        // The check runs after 0.3 s. If the action was replaced, no mine is created and no sound
        // plays.
        if (mChar.actionState != "attack" || mChar.myCommand != "stunMine")
        {
            yield break;
        }
        if (mChar.isMine)
        {
            // stunMineCount is incremented before use, so every mine this hero places gets a new id. The
            // same id goes to the local copy and the broadcast, so all players can refer to the
            // same mine.
            stunMineCount++;
            // The mine is placed half a unit along the unflattened tDir from mPos, and faces the
            // hero's flattened forward.
            StartCoroutine_Auto(RPC_stunMine_create(mPos + 0.5f * tDir, transform.forward, stunMineCount, sLv));
            if (PhotonClient.IsInitialized())
            {
                // The level is added to the event name instead of being passed as an argument, so
                // receivers get sLv from the method name and tID from stunMineCount.
                this.ActionEvent("RPC_stunMine_create" + sLv, mPos + 0.5f * tDir, transform.forward, stunMineCount);
            }
        }
        if (!audioClip_10)
        {
            audioClip_10 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Mole/Sounds/mine", typeof(AudioClip));
        }
        if (audioClip_10)
        {
            audio.PlayOneShot(audioClip_10);
        }
        else
        {
            Debug.LogError("Cannot find mineFx sound");
        }
        yield return new WaitForSeconds(0.5f);
        // Standby cleanup runs the same way as in TNT, and only if the stun mine still owns the
        // action after the final 0.5 s.
        if (mChar.actionState == "attack" && mChar.myCommand == "stunMine")
        {
            mChar.moveSpeed = 0f;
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

    /// <summary>
    /// Only levels 1 and 2 have a prefab. Any other sLv, or a failed load, leaves gObj null, and
    /// the coroutine ends without registering anything.
    /// </summary>
    IEnumerator RPC_stunMine_create(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        GameObject gObj = null;
        if (sLv == 1)
        {
            if (!stunMine1Effect)
            {
                stunMine1Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/stunMine1", typeof(GameObject));
            }
            if (stunMine1Effect)
            {
                // Both mine levels spawn with a fixed Euler rotation of (270, 90, 0), whatever the
                // value of tDir.
                gObj = (GameObject)Instantiate(stunMine1Effect, mPos, Quaternion.Euler(270f, 90f, 0f));
            }
            else
            {
                Debug.LogError("Cannot find stunMine1");
            }
        }
        else
        {
            if (sLv == 2)
            {
                if (!stunMine2Effect)
                {
                    stunMine2Effect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/stunMine2", typeof(GameObject));
                }
                if (stunMine2Effect)
                {
                    gObj = (GameObject)Instantiate(stunMine2Effect, mPos, Quaternion.Euler(270f, 90f, 0f));
                }
                else
                {
                    Debug.LogError("Cannot find stunMine2");
                }
            }
        }
        if (!gObj)
        {
            yield break;
        }
        // The mine is added to placedStunMines and initialised only after 0.3 s, so for that short
        // time it exists in the scene without an id.
        yield return new WaitForSeconds(0.3f);
        // The list is created lazily on the first mine placed and then reused for every later
        // mine.
        if (placedStunMines == null)
        placedStunMines = new UnityScript.Lang.Array();
        placedStunMines.Add(gObj);
        Mole_stunMine c = (Mole_stunMine)gObj.GetComponent(typeof(Mole_stunMine));
        // Passes the shared mine id and the owner's actor number, so copies on every client carry
        // the same identity for this mine.
        c.Init(tID, mChar.ActorNr);
    }
}
