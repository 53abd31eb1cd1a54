/*
 * Coroutines that run the Panda hero's timed channels (mount, coin, icon activation), its pet
 * ability effects, and its knock-out and death sequences. Each channel sets mChar.actionState to
 * "attack" and mChar.myCommand to its own command, stops movement, and then polls once per fixed
 * update until its timer runs out. Any other code that changes either field cancels the channel,
 * because the loop condition then fails and nothing is sent. Only the owning client (mChar.isMine)
 * fires the resulting network event or deals damage, while every client plays the animations and
 * effects. The KO and death coroutines check actionState again after each wait, so a later state
 * such as "dead" overrides a KO still in progress.
 */
using System.Collections;
using UnityEngine;

public partial class Panda : MonoBehaviour
{
    /// <summary>
    /// Channels a mount for 6 seconds scaled by magAdjust, then asks MountEvent for the mount whose
    /// code MountData.getCode returns for tID.
    /// </summary>
    IEnumerator MountAction(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "mount";
        mChar.addTimeOut("mount", 12.0f);

        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0.0f;

        float tTime = 6.0f;
        // The scaled time drives both the end timer and the cast bar, so the bar and the actual
        // channel length stay in step.
        tTime = mChar.magAdjust(tTime);

        float mTimer = Time.time + tTime;

        if (gameObject == Game.mPlayer) gameGui.DisplayCastBar(tTime);

        while (mChar.actionState == "attack" && mChar.myCommand == "mount")
        {
            // Only the owner finishes the channel. On other clients the loop keeps running until
            // actionState or myCommand is changed from elsewhere.
            if (mChar.isMine && Time.time >= mTimer )
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                string pMount = MountData.getCode(tID);

                // A code of "none" from getCode marks an unknown id. It is logged, but the state
                // has already been reset to standby, so the channel still ends.
                if (pMount != "none") mChar.MountEvent(pMount, transform.position, transform.forward);
                else Debug.LogError("Unknown mount id:" + tID);
            }

            yield return(new WaitForFixedUpdate());
        }
    }

    /// <summary>
    /// Channels a coin for a fixed 3 seconds, which is not scaled by magAdjust. The owner sets
    /// Game.useCoin, while other clients append the coin's type to Game.useCoinList. Unlike
    /// MountAction, every client resets to standby when the timer expires, but only the owner
    /// summons.
    /// </summary>
    IEnumerator CoinAction(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "coin";
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0.0f;

        // The summon type is resolved in two steps: tID to a command, then the command to a type.
        string pType = CoinData.getType(CoinData.getCommand(tID));
        if (mChar.isMine) Game.useCoin = true;
        else Game.useCoinList.Add(pType);

        float mTimer = Time.time + 3.0f;

        if (gameObject == Game.mPlayer) gameGui.DisplayCastBar(3);

        while (mChar.actionState == "attack" && mChar.myCommand == "coin")
        {
            if (Time.time >= mTimer)
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";

                if (mChar.isMine)
                {
                    // The spawn search starts one unit above the panda and points along local (0,
                    // -1, 3), which is three units forward and one down in the panda's own frame.
                    Vector3 mPos1 = Math.getSpawnVector(transform.position + Vector3.up, transform.TransformDirection(0, -1, 3));
                    // A zero vector counts as "no spawn point found", so the summon falls back to
                    // the panda's own position.
                    if (mPos1 == Vector3.zero) mPos1 = transform.position;
                    mChar.SummonEvent(pType, mPos1, transform.forward);
                }
            }
            yield return(new WaitForFixedUpdate());
        }
    }

    /// <summary>
    /// Plays the pet effect selected by tID at mPos, and does nothing for an id not listed. Most
    /// cases only instantiate a prefab. Case 641 spawns 12 units above mPos, and cases 644 and 647
    /// also deal damage from the owning client.
    /// </summary>
    IEnumerator RPC_petEffect(Vector3 mPos, Vector3 tDir, int tID)
    {
        int mask = 0;
        UnityScript.Lang.Array target = null;
        CharacterControl cControl = null;
        GameObject lEffect;

        switch (tID)
        {
            case 311:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniPunch_hit effect");
                break;

            case 312:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniFan_hit effect");
                break;

            case 313:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniBubble_hit effect");
                break;

            case 411:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mSmallIceField effect");
                break;

            case 451:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find smallAwareness effect");
                break;

            case 641:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos + 12.0f * Vector3.up, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniLightning effect");
                break;

            case 642:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniCrystalDrop effect");
                break;

            case 643:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniThornStrike effect");
                break;

            case 644:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniMeteora effect");
                // Damage is held back one second after the meteor effect spawns, on every client,
                // before the owner applies it.
                yield return(new WaitForSeconds(1.0f));

                // Area damage is applied only by the owner, and only when Game.mGameType is above
                // 4.
                if (mChar.isMine && Game.mGameType > 4)
                {
                    // Subtracts the bit for this object's layer from the fixed mask, so the area
                    // search leaves out the caster's own layer.
                    mask = 130816 - (1 << gameObject.layer);
                    target = Damage.FindAreaTarget(mPos, 6.0f, 3.0f * mChar.rangeMod, mask);
                    foreach (GameObject attacker in target)
                    {
                        cControl = (CharacterControl)attacker.GetComponent(typeof(CharacterControl));
                        // Each target found takes 40 + 20 × petLevel; for example, petLevel 3
                        // gives 40 + 60 = 100.
                        if (cControl) cControl.RPC_AddDamage(644, 40 + 20 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                    }
                }
                break;

            case 645:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniEarthQuake effect");
                break;

            case 646:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject));
                if (lEffect) Instantiate(lEffect, mPos, Quaternion.identity);
                else Debug.LogError("Cannot find mMiniMultiStrike effect");
                break;

            case 647:
                lEffect = (GameObject)Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject));
                if (lEffect)
                {
                    // The ray starts at the pet rather than at mPos, and the loop below keeps it
                    // attached there.
                    GameObject mRay = (GameObject)Instantiate(lEffect, mChar.mPet.transform.position, Quaternion.identity);
                    // The target is chosen once, as the closest non-dead object within 6 units of
                    // mPos, and is not searched again while the ray lasts.
                    GameObject mTarget = Damage.FindClosestNonDeadTarget(mPos, 6.0f, 130816 - (1 << gameObject.layer));
                    float mTimer = Time.time + 0.4f;

                    if (mRay && mTarget)
                    {
                        BoltEmitter emitter = (BoltEmitter)mRay.GetComponent(typeof(BoltEmitter));
                        if (emitter) emitter.TargetObject = mTarget;
                    }

                    // The ray lasts until the pet, the ray or the target is destroyed. Each fixed
                    // update moves it to one unit above the pet.
                    while (mChar.mPet && mRay && mTarget)
                    {
                        mRay.transform.position = mChar.mPet.transform.position + Vector3.up;
                        if (Time.time > mTimer)
                        {
                            // The timer is reset before the owner check, so every client keeps the
                            // same 0.4-second tick even though only the owner applies damage.
                            mTimer = Time.time + 0.4f;
                            if (mChar.isMine)
                            {
                                cControl = (CharacterControl)mTarget.GetComponent(typeof(CharacterControl));
                                // Each tick deals 15 + 5 × petLevel; for example, petLevel 2 gives
                                // 25 every 0.4 seconds.
                                if (cControl) cControl.RPC_AddDamage(647, 15 + 5 * petLevel, 0, 0, Vector3.zero, mChar.ActorNr);
                            }
                        }
                        yield return(new WaitForFixedUpdate());
                    }
                }
                else
                {
                    Debug.LogError("Cannot find miniChaosRay effect");
                }
                break;
        }
    }


    /// <summary>
    /// Channels an icon activation, by default for 12 seconds before magAdjust, and then hands off
    /// to RPC_activateIcon2.
    /// </summary>
    IEnumerator RPC_activateIcon1(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "activateIcon";
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0.0f;

        float tTime = 12;
        // A tID of 100 or more carries a duration as well as the icon id. The duration comes from
        // Math.div(tID, 100.0f), and the remainder mod 100 is kept as the id; for example, 845
        // leaves id 45.
        if (tID >= 100)
        {
            tTime = Math.div(tID, 100.0f);
            tID = tID % 100;
        }

        tTime = mChar.magAdjust(tTime);

        float mTimer = Time.time + tTime;

        if (gameObject == Game.mPlayer) gameGui.DisplayCastBar(tTime);

        while (mChar.actionState == "attack" && mChar.myCommand == "activateIcon")
        {
            if (mChar.isMine && Time.time >= mTimer)
            {
                // The owner runs the second stage locally first, then broadcasts it through
                // ActionEvent only when PhotonClient is initialized, so offline play still
                // completes the activation.
                RPC_activateIcon2(transform.position, transform.forward, tID);
                if (PhotonClient.IsInitialized()) ActionEvent("RPC_activateIcon2", transform.position, transform.forward, tID);
            }
            yield return(new WaitForFixedUpdate());
        }
    }

    /// <summary>
    /// Knocks the panda down for 3 seconds, then plays a 1-second get-up. A call made while already
    /// in "ko" or "dead" is ignored.
    /// </summary>
    IEnumerator RPC_ko(UnityScript.Lang.Array nArray)
    {
        Vector3 mPos;
        Vector3 mDir;

        if (mChar.actionState == "ko" || mChar.actionState == "dead") yield break;

        mPos = (Vector3)nArray[0];
        mDir = (Vector3)nArray[1];
        // ko is zeroed for the duration of the knock-down and restored to mko only if the get-up
        // finishes while still in "ko".
        mChar.ko = 0;

        mChar.actionState = "ko";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0.0f;

        PlayAnimation("ko", 0.0f);
        animation.wrapMode = WrapMode.Once;

        // A voice plays only when the "pvoice" preference is non-zero (it defaults to 1). It also
        // requires that the character be the local one, or that the game type be above 4 with the
        // local team equal to mOriginalLayer - 7.
        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    // Each clip is loaded on first use and cached in its field for later
                    // knock-downs.
                    if (!mKoVoice1) mKoVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ko1", typeof(AudioClip));
                    // Remote characters play at 0.75 volume and the local one at full volume.
                    if (mKoVoice1) audio.PlayOneShot(mKoVoice1, (mChar.isMine ? 1.0f : 0.75f));
                    else Debug.LogError("Cannot find ko1 voice");
                }
                else
                {
                    if (!mKoVoice2) mKoVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/ko2", typeof(AudioClip));
                    if (mKoVoice2) audio.PlayOneShot(mKoVoice2, (mChar.isMine ? 1.0f : 0.75f));
                    else Debug.LogError("Cannot find ko2 voice");
                }

        yield return(new WaitForSeconds(3.0f));

        // If anything changed the state during the knock-down, such as death, the get-up is
        // skipped and the new state is left alone.
        if (mChar.actionState != "ko") yield break;

        PlayAnimation("getUp", 0.0f);
        animation.wrapMode = WrapMode.Once;
        yield return(new WaitForSeconds(1.0f));

        // This check repeats after the get-up, so a state set during that second is not
        // overwritten with standby.
        if (mChar.actionState == "ko")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";

            mChar.ko = mChar.mko;
            yield break;
        }
    }

    /// <summary>
    /// Puts the panda into the dead state at the given position and facing, with hp set to 0. After
    /// 3 seconds it removes a non-player character, or notifies the camera for the local player.
    /// Repeated calls while dead are ignored.
    /// </summary>
    IEnumerator RPC_dead(UnityScript.Lang.Array nArray)
    {
        if (mChar.actionState == "dead") yield break;

        Vector3 mPos = (Vector3)nArray[0];
        Vector3 mDir = (Vector3)nArray[1];
        transform.position = mPos;
        transform.LookAt(mPos + mDir);
        mChar.hp = 0;
        mChar.actionState = "dead";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        mChar.vMovement = Vector3.zero;
        mChar.moveSpeed = 0.0f;
        // Rewinding restarts the "ko" clip from its first frame, even when death interrupts a
        // knock-down that was already playing it.
        animation.Rewind();
        PlayAnimation("ko", 0.0f);
        animation.wrapMode = WrapMode.Once;

        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
            if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                if (Random.Range(0, 2) == 0)
                {
                    if (!mDeadVoice1) mDeadVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/dead1", typeof(AudioClip));
                    if (mDeadVoice1) audio.PlayOneShot(mDeadVoice1, (mChar.isMine ? 1.0f : 0.75f));
                    else Debug.LogError("Cannot find dead1 voice");
                }
                else
                {
                    if (!mDeadVoice2) mDeadVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Panda/Voices/dead2", typeof(AudioClip));
                    if (mDeadVoice2) audio.PlayOneShot(mDeadVoice2, (mChar.isMine ? 1.0f : 0.75f));
                    else Debug.LogError("Cannot find dead2 voice");
                }

        // The death effect prefab is loaded once and cached, then spawned at the panda's current
        // pose.
        if (!mDeadEffect) mDeadEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Panda/Effects/deadEffect");
        if (mDeadEffect) Instantiate(mDeadEffect, transform.position, transform.rotation);
        else Debug.LogError("Effect deadEffect not found");

        yield return(new WaitForSeconds(3.0f));

        // This loop runs at most once because it always hits yield break. If the state has left
        // "dead" during the 3-second wait, nothing happens.
        while (mChar.actionState == "dead")
        {
            // Non-player characters are destroyed, the local player's camera receives
            // "onDeadPlayer", and remote players are left as they are.
            if (!mChar.isPlayer) Destroy(gameObject);
            else if (mChar.isMine) Camera.main.SendMessage("onDeadPlayer", gameObject);

            yield break;
        }
    }
}
