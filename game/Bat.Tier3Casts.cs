/*
 * Runs four timed spell casts for the Bat hero as Unity coroutines: a guardian summon, a fired
 * orb, a pair of illusions and a blinding debuff. Each cast starts only when the shared mChar
 * action state matches its expected command, then claims that state, faces the target direction
 * and plays a cast animation, a possible voice line and effects. After every wait it checks that
 * state again, so any other action that overwrites actionState or myCommand silently ends the
 * cast. Gameplay results such as firing, spawning and status changes run only on the owning client
 * (mChar.isMine) and are then sent to others through ActionEvent when PhotonClient is initialized.
 */
using UnityEngine;
using System.Collections;

public partial class Bat : MonoBehaviour
{
    /// <summary>
    /// Entry requires myCommand "guardianOfTheNight1", not "cast" like the other three casts, and
    /// the command is then moved to "guardianOfTheNight2" for every later check. The full sequence
    /// takes about 2 seconds: 0.5 s to the cast effect, another 0.5 s to the summon, then 1 s
    /// before returning to standby.
    /// </summary>
    IEnumerator t3_guardianOfTheNight(Vector3 mPos, Vector3 tDir, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "guardianOfTheNight1")
        {
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "guardianOfTheNight2";
            PlayAnimation("bigCast3", 0.2f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            myTransform.position = mPos;
            myTransform.LookAt(mPos + Math.vFlat(tDir));
            // The voice plays only if the "pvoice" preference is nonzero (default 1), and only for
            // the caster's own client or, when Game.mGameType is above 4, for a viewer on the
            // caster's team. Random.Range(0, 2) on ints returns 0 or 1, so each clip has an even
            // chance. Clips load once from Resources and are cached in fields; other players hear
            // them at 0.75 volume.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        if (!guardianOfTheNightVoice1)
                        {
                            guardianOfTheNightVoice1 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/guardianOfTheNight1", typeof(AudioClip)) as AudioClip;
                        }
                        if (guardianOfTheNightVoice1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(guardianOfTheNightVoice1, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find guardianOfTheNight1 voice");
                        }
                    }
                    else
                    {
                        if (!guardianOfTheNightVoice2)
                        {
                            guardianOfTheNightVoice2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/guardianOfTheNight2", typeof(AudioClip)) as AudioClip;
                        }
                        if (guardianOfTheNightVoice2)
                        {
                            GetComponent<AudioSource>().PlayOneShot(guardianOfTheNightVoice2, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find guardianOfTheNight2 voice");
                        }
                    }
                }
            }
            yield return new WaitForSeconds(0.5f);
            if (mChar.actionState == "attack" && mChar.myCommand == "guardianOfTheNight2")
            {
                // The cast effect spawns 1.8 units up and 1 unit ahead in the caster's local
                // space, higher than the 1.3 used by the shorter casts.
                Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0, 1.8f, 1), myTransform.rotation);
                yield return new WaitForSeconds(0.5f);
                if (mChar.actionState == "attack" && mChar.myCommand == "guardianOfTheNight2")
                {
                    // Any guardian left from an earlier cast is destroyed first, so this Bat never
                    // has more than one guardian object in the field at a time.
                    if ((bool) guardianObject)
                    {
                        Destroy(guardianObject);
                    }
                    if (!guardianPrefab)
                    {
                        guardianPrefab = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/guardian", typeof(GameObject)) as GameObject;
                    }
                    if (guardianPrefab)
                    {
                        // The guardian spawns 4 units behind the caster and faces the same way.
                        guardianObject = Object.Instantiate(guardianPrefab, myTransform.position - 4f * transform.forward, myTransform.rotation) as GameObject;
                    }
                    else
                    {
                        Debug.LogError("Cannot find guardianOfTheNight effect");
                    }
                    // This runs on every client, not only the owner, so each client builds and
                    // initializes its own guardian. If the prefab failed to load and no guardian
                    // object exists, this step is skipped, but the status and timers below are
                    // still set.
                    if ((bool) guardianObject)
                    {
                        Bat_guardianOfTheNight script;
                        script = (Bat_guardianOfTheNight) guardianObject.GetComponent(typeof(Bat_guardianOfTheNight));
                        script.StartCoroutine_Auto(script.Init(gameObject, sLv));
                    }
                    int dTime;
                    // The duration scales with skill level before chaAdjust is applied: sLv 1
                    // passes 30 and sLv 3 passes 90.
                    dTime = mChar.chaAdjust(30 * sLv);
                    if (mChar.isMine)
                    {
                        // Only the owner adds the status, tagged with its own ActorNr as the
                        // source, so the status is not applied again on each client that runs this
                        // coroutine.
                        mChar.RPC_AddStatus("guardianOfTheNight", sLv, dTime, 0, mChar.ActorNr);
                    }
                    guardianEndTime = Time.time + dTime;
                    // guardianNextActTime is set 4 seconds after the spawn. guardianEndTime tracks
                    // the adjusted duration.
                    guardianNextActTime = Time.time + 4f;
                    yield return new WaitForSeconds(1f);
                    if (mChar.actionState == "attack" && mChar.myCommand == "guardianOfTheNight2")
                    {
                        mChar.actionState = "standby";
                        mChar.actionTime = Time.time;
                        mChar.myCommand = "none";
                        mChar.nPosition = myTransform.position;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fires a single orb about 0.4 s into an 0.8 s cast. Damage is chaAdjust(30) and does not
    /// depend on sLv; the level travels with the fire call instead.
    /// </summary>
    IEnumerator t3_mirageOrb(Vector3 mPos, Vector3 tDir, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            Vector3 fPos;
            Vector3 fDir;
            int fDamage;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "mirageOrb";
            PlayAnimation("cast3", 0.2f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            myTransform.position = mPos;
            myTransform.LookAt(mPos + Math.vFlat(tDir));
            // Sets a negative speed along the new facing direction for the first 0.4 s of the
            // cast, and it is reset to 0 afterwards.
            mChar.vMovement = myTransform.forward;
            mChar.moveSpeed = -0.5f;
            Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0, 1.3f, 1), myTransform.rotation);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        if (!mirageOrbVoice1)
                        {
                            mirageOrbVoice1 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/mirageOrb1", typeof(AudioClip)) as AudioClip;
                        }
                        if (mirageOrbVoice1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(mirageOrbVoice1, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find mirageOrb1 voice");
                        }
                    }
                    else
                    {
                        if (!mirageOrbVoice2)
                        {
                            mirageOrbVoice2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/mirageOrb2", typeof(AudioClip)) as AudioClip;
                        }
                        if (mirageOrbVoice2)
                        {
                            GetComponent<AudioSource>().PlayOneShot(mirageOrbVoice2, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find mirageOrb2 voice");
                        }
                    }
                }
            }
            // Only the owner works out the firing point and direction, so every client receives
            // the same values through the RPC rather than computing its own.
            if (mChar.isMine)
            {
                // The default start point is 1 unit up and 1 unit ahead of the cast position.
                fPos = mPos + myTransform.TransformDirection(0, 1, 1);
                fDir = myTransform.forward;
                
                // With skill 403 and a stored mirageOrbOrigin, the orb starts from that point
                // instead of in front of the caster. Vector3.zero means no point is stored, so a
                // real point exactly at the world origin would be ignored.
                if (mChar.hasSkill(403))
                {
                    if (mirageOrbOrigin != Vector3.zero)
                    {
                        
                        // Sends a "DistantOrb" notice to the main camera when the stored origin is
                        // used.
                        Camera.main.SendMessage("newGameMessage", "DistantOrb");
                        fPos = mirageOrbOrigin;
                    }
                }
                fDamage = mChar.chaAdjust(30);
                // The fire runs locally first and is then broadcast under a level-suffixed event
                // name; for example, sLv 2 gives "RPC_mirageOrb_fire2".
                RPC_mirageOrb_fire(fPos, fDir, fDamage, sLv);
                if (PhotonClient.IsInitialized())
                {
                    ActionEvent("RPC_mirageOrb_fire" + sLv, fPos, fDir, fDamage);
                }
            }
            yield return new WaitForSeconds(0.4f);
            if (mChar.actionState == "attack" && mChar.myCommand == "mirageOrb")
            {
                mChar.moveSpeed = 0;
                yield return new WaitForSeconds(0.4f);
                if (mChar.actionState == "attack" && mChar.myCommand == "mirageOrb")
                {
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    mChar.nPosition = myTransform.position;
                }
            }
        }
    }

    /// <summary>
    /// Dismisses any existing illusions, then after 0.4 s the owner creates one new illusion
    /// ahead-left of the caster, and a second one ahead-right when sLv is above 1. The cast returns
    /// to standby after a further 0.7 s.
    /// </summary>
    IEnumerator t3_shadowIllusion(Vector3 mPos, Vector3 tDir, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            Bat_illusion eScript;
            Bat_illusion eScript2;
            
            Vector3 fPos;
            Vector3 fPos2;
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "shadowIllusion";
            PlayAnimation("cast3", 0.2f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            myTransform.position = mPos;
            myTransform.LookAt(mPos + Math.vFlat(tDir));
            mChar.vMovement = myTransform.forward;
            mChar.moveSpeed = -0.5f;
            Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0, 1.3f, 1), myTransform.rotation);
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        if (!shadowIllusionVoice1)
                        {
                            shadowIllusionVoice1 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowIllusion1", typeof(AudioClip)) as AudioClip;
                        }
                        if (shadowIllusionVoice1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(shadowIllusionVoice1, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find shadowIllusion1 voice");
                        }
                    }
                    else
                    {
                        if (!shadowIllusionVoice2)
                        {
                            shadowIllusionVoice2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/shadowIllusion2", typeof(AudioClip)) as AudioClip;
                        }
                        if (shadowIllusionVoice2)
                        {
                            GetComponent<AudioSource>().PlayOneShot(shadowIllusionVoice2, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find shadowIllusion2 voice");
                        }
                    }
                }
            }
            // Each illusion left from an earlier cast is told to disappear both locally and over
            // the network. This happens on every client running the cast, before the new illusions
            // appear.
            if ((bool) firstIllusion)
            {
                eScript = null;
                eScript = (Bat_illusion) firstIllusion.GetComponent(typeof(Bat_illusion));
                eScript.RPC_disappear(myTransform.position, myTransform.forward, 0);
                if (PhotonClient.IsInitialized())
                {
                    eScript.ActionEvent("RPC_disappear", myTransform.position, myTransform.forward, 0);
                }
            }
            if ((bool) secondIllusion)
            {
                eScript2 = null;
                eScript2 = (Bat_illusion) secondIllusion.GetComponent(typeof(Bat_illusion));
                eScript2.RPC_disappear(myTransform.position, myTransform.forward, 0);
                if (PhotonClient.IsInitialized())
                {
                    eScript2.ActionEvent("RPC_disappear", myTransform.position, myTransform.forward, 0);
                }
            }
            yield return new WaitForSeconds(0.4f);
            if (mChar.actionState == "attack" && mChar.myCommand == "shadowIllusion")
            {
                if (mChar.isMine)
                {
                    // The spawn point starts at 1 unit above the caster and uses the local offset
                    // (-1.5, -1, 2.6), which is left and forward; the second illusion mirrors this
                    // with +1.5 on x.
                    fPos = Math.getSpawnVector(myTransform.position + Vector3.up, myTransform.TransformDirection(-1.5f, -1f, 2.6f));
                    fPos = Math.getExpandPos(fPos, 1f, 0.5f);
                    if (PhotonClient.IsInitialized())
                    {
                        RPC_shadowIllusion_create(fPos, transform.forward, 1, sLv);
                        // The event name's suffix is derived from sLv, not sent as a separate
                        // argument. For the first illusion it is Mathf.Max(1, sLv - 1), so sLv 1
                        // and sLv 2 both give 1 and sLv 3 gives 2. For the second illusion below
                        // it is sLv + 2, which gives 5 for sLv 3.
                        ActionEvent("RPC_shadowIllusion_create" + Mathf.Max(1, sLv - 1), fPos, myTransform.forward, 0);
                    }
                    if (sLv > 1)
                    {
                        fPos2 = Math.getSpawnVector(myTransform.position + Vector3.up, myTransform.TransformDirection(1.5f, -1f, 2.6f));
                        fPos2 = Math.getExpandPos(fPos2, 1f, 0.5f);
                        if (PhotonClient.IsInitialized())
                        {
                            RPC_shadowIllusion_create(fPos2, transform.forward, 1, sLv);
                            ActionEvent("RPC_shadowIllusion_create" + (sLv + 2), fPos2, myTransform.forward, 0);
                        }
                    }
                }
                yield return new WaitForSeconds(0.3f);
                if (mChar.actionState == "attack" && mChar.myCommand == "shadowIllusion")
                {
                    mChar.moveSpeed = 0;
                    yield return new WaitForSeconds(0.4f);
                    if (mChar.actionState == "attack" && mChar.myCommand == "shadowIllusion")
                    {
                        mChar.actionState = "standby";
                        mChar.actionTime = Time.time;
                        mChar.myCommand = "none";
                        mChar.nPosition = myTransform.position;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies a "blind" status to the target actor tID, or to targets in an area around it when
    /// the caster has the massCast status. The effect lands 0.4 s into the cast, and the cast
    /// returns to standby 0.6 s after that.
    /// </summary>
    IEnumerator t3_blind(Vector3 mPos, Vector3 tDir, int tID, int sLv)
    {
        if (mChar.actionState == "attack" && mChar.myCommand == "cast")
        {
            GameObject tObj;
            UnityScript.Lang.Array nArray;
            int nDMask;
            int nCount;
            int sLvMc;
            GameObject tObj2;
            CharacterControl tScr;
            int dTime;
            
            mChar.actionState = "attack";
            mChar.actionTime = Time.time;
            mChar.myCommand = "blind";
            PlayAnimation("cast3", 0.2f);
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            myTransform.position = mPos;
            myTransform.LookAt(mPos + Math.vFlat(tDir));
            mChar.vMovement = myTransform.forward;
            mChar.moveSpeed = -0.5f;
            if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            {
                if (mChar.isMine || Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        if (!blindVoice1)
                        {
                            blindVoice1 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/blind1", typeof(AudioClip)) as AudioClip;
                        }
                        if (blindVoice1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(blindVoice1, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find blind1 voice");
                        }
                    }
                    else
                    {
                        if (!blindVoice2)
                        {
                            blindVoice2 = Resources.Load("GameAssets/Characters/Heroes/Bat/Voices/blind2", typeof(AudioClip)) as AudioClip;
                        }
                        if (blindVoice2)
                        {
                            GetComponent<AudioSource>().PlayOneShot(blindVoice2, !mChar.isMine ? 0.75f : 1);
                        }
                        else
                        {
                            Debug.LogError("Cannot find blind2 voice");
                        }
                    }
                }
            }
            Object.Instantiate(castEffect, myTransform.position + myTransform.TransformDirection(0, 1.3f, 1), myTransform.rotation);
            yield return new WaitForSeconds(0.4f);
            if (mChar.actionState == "attack" && mChar.myCommand == "blind")
            {
                if (mChar.isMine)
                {
                    // tID indexes PhotonClient.ActorNrList; if that entry is not a live
                    // GameObject, nothing is blinded, but the cast still runs to its end.
                    tObj = PhotonClient.ActorNrList[tID] as GameObject;
                    if ((bool) tObj)
                    {
                        nArray = null;
                        // Builds the search mask from a fixed layer mask with the caster's own
                        // layer bit subtracted, and it is used only for the mass-cast area search.
                        nDMask = 130816 - (1 << gameObject.layer);
                        nCount = 0;
                        sLvMc = mChar.getStatusLv("massCast");
                        // A massCast level of 0 limits the effect to the chosen target. Any higher
                        // level gathers targets through Damage.FindAreaTarget around the target's
                        // position with the arguments 18 and 12.
                        if (sLvMc == 0)
                        {
                            nArray = new UnityScript.Lang.Array(new object[] {tObj});
                        }
                        else
                        {
                            nArray = Damage.FindAreaTarget(tObj.transform.position, 18, 12, nDMask);
                        }
                        IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(nArray);
                        while (enumerator.MoveNext())
                        {
                            tObj2 = enumerator.Current as GameObject;
                            tScr = (CharacterControl) tObj2.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, tObj2);
                            // Objects without a CharacterControl, or with hp 0 or below, are
                            // skipped and do not count toward the limit. At most 6 living targets
                            // are blinded, taken in the order the list gives them.
                            if ((bool) tScr && tScr.hp > 0 && nCount < 6)
                            {
                                nCount++;
                                // The duration comes from a base of 15, compared between the
                                // caster's cha and the target's cha.
                                dTime = Damage.getDebuff(15, mChar.cha, tScr.cha);
                                // A target that already has "shame" gets the blind one level
                                // higher; for example, sLv 2 becomes level 3.
                                tScr.RPC_AddStatus("blind", sLv + (!tScr.hasStatus("shame") ? 0 : 1), dTime, 0, mChar.ActorNr);
                            }
                        }
                    }
                }
                yield return new WaitForSeconds(0.2f);
                if (mChar.actionState == "attack" && mChar.myCommand == "blind")
                {
                    mChar.moveSpeed = 0;
                    yield return new WaitForSeconds(0.4f);
                    if (mChar.actionState == "attack" && mChar.myCommand == "blind")
                    {
                        mChar.actionState = "standby";
                        mChar.actionTime = Time.time;
                        mChar.myCommand = "none";
                        mChar.nPosition = myTransform.position;
                    }
                }
            }
        }
    }
}
