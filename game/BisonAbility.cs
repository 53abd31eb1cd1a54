/*
 * Coroutines for this hero's three timed casts, its knockdown and its pet's hit effects. Each cast
 * moves the character to the given position, faces it along the flattened direction, loops the
 * "battle" animation and sets mChar's actionState to "attack" with a command string. It then polls
 * once per physics step until its timer runs out or something else changes that state or command.
 * When the timer ends, the owner (or, for the coin, every copy) returns to standby, and the owner
 * triggers the mount, summon or icon action. executeSPattack knocks the character down and later
 * lets it get up; doEffect spawns a pet effect by id, and two ids also deal damage.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

 
public partial class Bison : UnityEngine.MonoBehaviour
{
    //IEnumerator abilityA(Vector3 mPos, Vector3 tDir, int tID):
    public IEnumerator abilityA(Vector3 mPos, Vector3 tDir, int tID) 
    {
        // The while loop below runs only while actionState stays "attack" and myCommand stays
        // "mount", so changing either one from elsewhere cancels the cast before any mount
        // happens.
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "mount";
        mChar.addTimeOut("mount", 12.0f);
        
        // Rooting the character with moveSpeed 0 while vMovement keeps the new facing holds it in
        // place for the whole cast.
        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = this.transform.forward;
        mChar.moveSpeed = 0f;
        
        // The voice plays only when the pvoice preference is not 0 (it defaults to 1). It also
        // plays only for the owner, or in game types above 4 for a character whose original layer
        // minus 7 equals the local team. For example, layer 8 matches team 1. The && binds tighter
        // than the ||.
        if(PlayerPrefs.GetInt("pvoice", 1) != 0)
        if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))
        {
            // The clip is loaded on first use and cached in the field, so later casts skip
            // Resources.Load. Allies who do not own the character hear it at 0.75 volume.
            if(!audioClip_72)
                audioClip_72 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/cast", typeof(AudioClip)) as AudioClip;
            if(audioClip_72)
                audio.PlayOneShot(audioClip_72, mChar.isMine ? 1f : 0.75f);
            else
                Debug.LogError("Cannot find cast voice");
        }
        
        // The base 6 seconds passes through magAdjust before it becomes an absolute end time. The
        // cast bar is shown only on the local player's own object.
        var duration = 6f;
        duration = mChar.magAdjust(duration);
        var length = Time.time + duration;
        if(gameObject == Game.mPlayer)
            gameGui_0.DisplayCastBar(duration);
        
        while(mChar.actionState == "attack" && mChar.myCommand == "mount") 
        {
            // Only the owning client checks the timer. Other copies keep looping until their state
            // or command is changed by something else.
            if(mChar.isMine)
            if(Time.time >= length)
            {
                // Resetting to standby with command "none" makes the loop condition false, so the
                // mount fires once and the coroutine ends after the next physics step.
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                
                // Random.Range on ints excludes the upper bound, so it returns 0 or 1 and each
                // mount voice plays about half the time.
                if(PlayerPrefs.GetInt("pvoice", 1) != 0)
                if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))
                if(UnityEngine.Random.Range(0, 2) == 0)
                {
                    if(!audioClip_73)
                        audioClip_73 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/mount1", typeof(AudioClip)) as AudioClip;
                    if(audioClip_73)
                        audio.PlayOneShot(audioClip_73, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find mount1 voice");
                }
                else
                {
                    if(!audioClip_74)
                        audioClip_74 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/mount2", typeof(AudioClip)) as AudioClip;
                    if(audioClip_74)
                        audio.PlayOneShot(audioClip_74, mChar.isMine ? 1f : 0.75f);
                    else
                        Debug.LogError("Cannot find mount2 voice");
                }
                
                // MountData.getCode turns the id into a mount code. "none" marks an unknown id,
                // which is logged instead of mounted. The mount uses the character's position and
                // facing at the moment the cast completes.
                var code = MountData.getCode(tID);
                if(code != "none")
                    mChar.MountEvent(code, transform.position, transform.forward);
                else
                    Debug.LogError("Unknown mount id:" + tID);
            }
            // Waiting for a fixed update checks the timer once per physics step rather than once
            // per frame.
            yield return new WaitForFixedUpdate();
        }
    }
    
    //IEnumerator abilityB(Vector3 mPos, Vector3 tDir, int tID):
    public IEnumerator abilityB(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "coin";
        
        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = this.transform.forward;
        mChar.moveSpeed = 0f;
        
        // The coin type comes from tID by way of its command. The owner only sets Game.useCoin,
        // while every other client appends the type to Game.useCoinList.
        var type = CoinData.getType(CoinData.getCommand(tID));
        if(mChar.isMine)
            Game.useCoin = true;
        else
            Game.useCoinList.Add(type);
        
        // The coin cast lasts a fixed 3 seconds and, unlike the other two casts, is not passed
        // through magAdjust.
        var duration = 3f;
        var length = Time.time + duration;
        if(gameObject == Game.mPlayer)
            gameGui_0.DisplayCastBar(duration);
        
        while(mChar.actionState == "attack" && mChar.myCommand == "coin") 
        {
            // The timer here is checked on every client, so all copies return to standby after
            // about 3 seconds, but only the owner summons.
            if(Time.time >= length)
            {
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                
                if(mChar.isMine)
                {
                    // The spawn point is requested from one unit above the character along a local
                    // direction 3 forward and 1 down. A zero vector counts as no result, and the
                    // summon then falls back to the character's own position.
                    var origin = Math.getSpawnVector(transform.position + Vector3.up, transform.TransformDirection(0f, -1f, 3f));
                    if(origin == Vector3.zero)
                        origin = transform.position;
                    mChar.SummonEvent(type, origin, transform.forward);
                }
            }
            yield return new WaitForFixedUpdate();
        }
    }

    // IEnumerator abilityC(Vector3 mPos, Vector3 tDir, int tID):
    public IEnumerator abilityC(Vector3 mPos, Vector3 tDir, int tID)
    {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "activateIcon";

        this.transform.position = mPos;
        this.transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("battle", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = this.transform.forward;
        mChar.moveSpeed = 0f;
        
        if(PlayerPrefs.GetInt("pvoice", 1) != 0)
            if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))
        {
            if(!audioClip_75)
                audioClip_75 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/activate1", typeof(AudioClip)) as AudioClip;
            if(audioClip_75)
                audio.PlayOneShot(audioClip_75, mChar.isMine ? 1f : 0.75f);
            else
                Debug.LogError("Cannot find activate1 voice");
        }
        
        // Ids of 100 or more pack a duration in their hundreds. The duration comes from
        // Math.div(tID, 100f), and tID keeps only its last two digits. For example, 1507 keeps 7.
        // Either value then goes through magAdjust.
        var duration = 12f;
        if(tID >= 100)
        {
            duration = Math.div(tID, 100f);
            tID %= 100;
        }
        duration = mChar.magAdjust(duration);
        var length = Time.time + duration;
        if(gameObject == Game.mPlayer)
            gameGui_0.DisplayCastBar(duration);
        
        while(mChar.actionState == "attack" && mChar.myCommand == "activateIcon") 
        {
            // On completion the owner runs RPC_activateIcon2 locally first and broadcasts it
            // through ActionEvent only when PhotonClient is initialized, so offline play still
            // activates the icon. This loop does not reset the state itself; it keeps running
            // until something changes actionState or myCommand.
            if(mChar.isMine)
            if(Time.time >= length)
            {
                RPC_activateIcon2(transform.position, transform.forward, tID);
                if(PhotonClient.IsInitialized())
                    ActionEvent("RPC_activateIcon2", transform.position, transform.forward, tID);
            }
            yield return new WaitForFixedUpdate();
        }
    }
    
    /// <summary>
    /// The knockdown is ignored if the character is already "ko" or "dead". Otherwise nArray must
    /// hold a Vector3 at index 0 and index 1, or the casts throw. mChar.ko is zeroed for the
    /// knockdown and restored to mChar.mko only if the character gets up normally.
    /// </summary>
    public IEnumerator executeSPattack(UnityScript.Lang.Array nArray)
    {
        var oPos = Vector3.zero;
        var oDir = Vector3.zero;
        if(mChar.actionState != "ko" && mChar.actionState != "dead")
        {
            oPos = (Vector3) nArray[0];
            oDir = (Vector3) nArray[1];
            mChar.ko = 0;
            mChar.actionState = "ko";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            mChar.vMovement = Vector3.zero;
            mChar.moveSpeed = 0f;
            PlayAnimation("ko", 0f);
            animation.wrapMode = WrapMode.Once;
            
            if(PlayerPrefs.GetInt("pvoice", 1) != 0)
            if(mChar.isMine || Game.mGameType > 4 && Game.mTeam == (mChar.mOriginalLayer - 7))
            if(UnityEngine.Random.Range(0, 2) == 0)
            {
                if(!audioClip_77)
                    audioClip_77 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/ko1", typeof(AudioClip)) as AudioClip;
                if(audioClip_77)
                    audio.PlayOneShot(audioClip_77, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find ko1 voice");
            }
            else
            {
                if(!audioClip_78)
                    audioClip_78 = Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/ko2", typeof(AudioClip)) as AudioClip;
                if(audioClip_78)
                    audio.PlayOneShot(audioClip_78, mChar.isMine ? 1f : 0.75f);
                else
                    Debug.LogError("Cannot find ko2 voice");
            }

            // After 3 seconds the state is checked again, so death or any other state set during
            // the knockdown is not overwritten by the get-up. A full knockdown lasts 4 seconds.
            yield return new WaitForSeconds(3f);
            if(mChar.actionState == "ko")
            {
                PlayAnimation("getUp", 0f);
                animation.wrapMode = WrapMode.Once;
                yield return new WaitForSeconds(1f);
                
                // The check repeats after the get-up animation because the state can change during
                // that second as well.
                if(mChar.actionState == "ko")
                {
                    mChar.actionState = "standby";
                    mChar.actionTime = Time.time;
                    mChar.myCommand = "none";
                    mChar.ko = mChar.mko;
                }
            }
            yield break;
        }
    }
    
    /// <summary>
    /// The id picks a prefab, which is loaded from Resources on every call rather than cached. An
    /// id with no case falls through to the final yield break and does nothing.
    /// </summary>
    IEnumerator doEffect(Vector3 mPos, int tID)
    {
        var hEffect = null as GameObject;
        var tempList = null as UnityScript.Lang.Array;
        var cScript = null as CharacterControl;
        
        switch(tID)
        {
            case 311:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniPunch_hit", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniPunch_hit effect");
                break;
        
            case 312:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniFan_hit", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniFan_hit effect");
                break;
        
            case 313:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniBubble_hit", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniFan_hit effect");
                break;
        
            case 411:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/smallIceField", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mSmallIceField effect");
                break;
        
            case 451:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/smallAwareness", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find smallAwareness effect");
                break;
                
            case 641:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniLightning", typeof(GameObject)) as GameObject;
                // This lightning prefab is spawned 12 units above the target point rather than at
                // it.
                if(hEffect)
                    Instantiate(hEffect, mPos + ( 12f * Vector3.up ), Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniLightning effect");
                break;
        
            case 642:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniCrystalDrop", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniCrystalDrop effect");
                break;
        
            case 643:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniThornStrike", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniThornStrike effect");
                break;
        
            case 644:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniMeteora", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniMeteora effect");
                // The one-second wait lets the meteor effect land before damage is applied.
                yield return new WaitForSeconds(1f /* needed to delay damage */);
                if(mChar.isMine && Game.mGameType > 4)
                {
                    // This subtracts the bit of the character's own layer from mask 130816, so
                    // that layer is excluded when its bit is part of the mask.
                    var ground = 130816 - (1 << gameObject.layer);
                    // Only the owner in game types above 4 applies damage, so each hit is sent
                    // once. Each character found within radius 6 of mPos takes 40 + 20 * int_0,
                    // for example 80 when int_0 is 2. The third argument is 3 scaled by rangeMod.
                    tempList = Damage.FindAreaTarget(mPos, 6f, 3f * mChar.rangeMod, ground);
                    foreach(GameObject mComponent in tempList)
                    {
                        cScript = mComponent.GetComponent(typeof(CharacterControl)) as CharacterControl;
                        if(cScript)
                            cScript.RPC_AddDamage(644, 40 + ( 20 * int_0 ), 0, 0, Vector3.zero, mChar.ActorNr);
                    }
                }
                break;
        
            case 645:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniEarthQuake", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniEarthQuake effect");
                break;
        
            case 646:
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniMultiStrike", typeof(GameObject)) as GameObject;
                if(hEffect)
                    Instantiate(hEffect, mPos, Quaternion.identity);
                else
                    Debug.LogError("Cannot find mMiniMultiStrike effect");
                break;
        
            case 647:
            {
                hEffect = Resources.Load("GameAssets/Characters/Pet/Effects/miniChaosRay", typeof(GameObject)) as GameObject;
                if(hEffect)
                {
                    // The bolt starts at the pet, not at mPos. It aims at the closest non-dead
                    // target within 6 units of mPos, using the same mask with the own layer
                    // removed.
                    var mBullet = Instantiate(hEffect, mChar.mPet.transform.position, Quaternion.identity) as GameObject;
                    var cTarget = Damage.FindClosestNonDeadTarget(mPos, 6f, 130816 - (1 << gameObject.layer));
                    var nextSplashTime = Time.time + 0.4f;
                    
                    if(mBullet && cTarget)
                    {
                        var mEmitter = mBullet.GetComponent(typeof(BoltEmitter)) as BoltEmitter;
                        if(mEmitter)
                            mEmitter.TargetObject = cTarget;
                    }
                    
                    // Each physics step the bolt follows the pet one unit up, until the pet, the
                    // bolt or the target is destroyed. Damage ticks every 0.4 seconds: 15 + 5 *
                    // int_0, for example 30 when int_0 is 3, applied only by the owner.
                    while(mChar.mPet && mBullet && cTarget)
                    {
                        mBullet.transform.position = mChar.mPet.transform.position + Vector3.up;
                        if(Time.time > nextSplashTime)
                        {
                            nextSplashTime = Time.time + 0.4f;
                            if(mChar.isMine)
                            {
                                cScript = cTarget.GetComponent(typeof(CharacterControl)) as CharacterControl;
                                if(cScript)
                                    cScript.RPC_AddDamage(647, 15 + ( 5 * int_0 ), 0, 0, Vector3.zero, mChar.ActorNr);
                            }
                        }
                        yield return new WaitForFixedUpdate();
                    }
                }
                else
                    Debug.LogError("Cannot find miniChaosRay effect");
                break;
            }
        }
        yield break;
    }
}
