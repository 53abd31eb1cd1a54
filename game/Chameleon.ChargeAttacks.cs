/*
 * Coroutine state machines drive the Chameleon hero's normal shot, charge windup, charged volley,
 * charge cancel and cast setup. Each MoveNext runs its default branch first, and that branch
 * writes "attack", the command name and actionTime into owner.mChar. Every later state checks that
 * actionState and myCommand still hold those values and stops early if they don't, which is how a
 * newer action cuts one short. Sounds, voices and effect prefabs are loaded from Resources on
 * first use and cached in fields on the owner, so all runs share them. Damage and projectile RPCs
 * run only where mChar.isMine holds, while animations, sounds and effects run on every copy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Chameleon : MonoBehaviour
{
    internal sealed partial class NAttack1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class NAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Runs default (start, wait 0.2 s), then state 2 (fire, wait 0.1 s), then state 3
            /// (back to standby, wait 1.5 s), then state 4 (show weapon, finish). Yield stores the
            /// next state number and the wait, so each later MoveNext enters the next case.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is the finished state set by YieldDefault(1), so any later call
                    // reports no more items.
                    case 1:
                        return false;
                    case 2:
                        // If another command replaced nAttack1 during the 0.2 s wait, nothing
                        // fires and the coroutine stops here.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "nAttack1")
                            return false;
                        // The renderer list is kept in a field so state 4 can turn the same set
                        // back on after the pauses.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        for (hideIndex = 0, hideRenderers = weaponRenderers, hideCount = hideRenderers.Length; hideIndex < hideCount; ++hideIndex)
                            ((Renderer)hideRenderers[hideIndex]).enabled = false;
                        // The firing sound plays for the local owner, or for every copy when
                        // mGameType is above 4. Weapon w_chm15 uses the plunger clip, which is
                        // loaded once and cached on the owner, and other weapons use
                        // nAttack_bowFx1 if it is set.
                        if (owner.mChar.isMine || Game.mGameType > 4)
                        {
                            if (owner.mChar.weapon == "w_chm15")
                            {
                                if (!owner.plungerSound)
                                    owner.plungerSound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Sounds/plunger", typeof(AudioClip));
                                if (owner.plungerSound)
                                    ((Component)owner).audio.PlayOneShot(owner.plungerSound);
                                else
                                    Debug.LogError("Cannot find plunger sound effect");
                            }
                            else if ((bool)owner.nAttack_bowFx1)
                                ((Component)owner).audio.PlayOneShot(owner.nAttack_bowFx1);
                        }
                        // Only the owning client spawns the projectile, and only in game types
                        // above 4. It runs the RPC locally first and then, if Photon is
                        // initialized, sends the same call to the others.
                        if (owner.mChar.isMine && Game.mGameType > 4)
                        {
                            // Worked example: position (0,0,0) facing (0,0,1) gives firePosition
                            // (0,1.5,1). A direction of (10,0,10) then gives fireDirection
                            // (10,-1.5,9), because the same offsets are subtracted.
                            firePosition = position + new Vector3(0f, 1.5f, 0f) + ((Component)owner).transform.forward;
                            fireDirection = direction - new Vector3(0f, 1.5f, 0f) - ((Component)owner).transform.forward;
                            // getClearArrow picks which fire RPC is used, and both paths pass
                            // identical arguments with a trailing 0.
                            if (owner.getClearArrow())
                            {
                                owner.RPC_clearArrow_fire(firePosition, fireDirection, 0);
                                if (PhotonClient.IsInitialized())
                                    owner.ActionEvent("RPC_clearArrow_fire", firePosition, fireDirection, 0);
                            }
                            else
                            {
                                owner.RPC_nAttack_fire(firePosition, fireDirection, 0);
                                if (PhotonClient.IsInitialized())
                                    owner.ActionEvent("RPC_nAttack_fire", firePosition, fireDirection, 0);
                            }
                        }
                        return Yield(3, new WaitForSeconds(0.1f));
                    case 3:
                        // The reset only happens if this attack is still current, so an action
                        // started during the 0.1 s wait is not overwritten.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "nAttack1")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            // On remote copies the stored next and old positions and the direction
                            // are set to where the hero now stands and faces.
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = ((Component)owner).transform.position;
                                owner.mChar.oPosition = ((Component)owner).transform.position;
                                owner.mChar.nDirection = ((Component)owner).transform.forward;
                            }
                        }
                        // The weapon stays hidden for another 1.5 s before state 4 runs.
                        return Yield(4, new WaitForSeconds(1.5f));
                    case 4:
                        // The weapon is shown again only if no new attack is running and the hero
                        // has no invisible status. The null check skips renderers destroyed in the
                        // meantime.
                        if (owner.mChar.actionState != "attack" && owner.mChar.myCommand != "nAttack1" && owner.mChar.getStatus("invisible") == null)
                        {
                            for (showIndex = 0, showRenderers = weaponRenderers, showCount = showRenderers.Length; showIndex < showCount; ++showIndex)
                            {
                                if ((UnityEngine.Object)showRenderers[showIndex] != null)
                                    ((Renderer)showRenderers[showIndex]).enabled = true;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // Voices need the pvoice preference, which defaults to 1 (on). They are
                        // heard by the owner, or in game types above 4 by players whose Game.mTeam
                        // equals the hero's mOriginalLayer minus 7.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                        {
                            // If more than 0.5 s have passed since the last action, the nAttack1
                            // voice plays. On quicker repeats, Random.Range(0, 2) returns 0 or 1,
                            // so the nAttack2 voice plays about half the time and the other half
                            // is silent.
                            if (Time.time > owner.mChar.actionTime + 0.5f)
                            {
                                if (!owner.nAttack1Voice)
                                    owner.nAttack1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/nAttack1", typeof(AudioClip));
                                if (owner.nAttack1Voice)
                                {
                                    // Remote copies play the voice at 0.75 volume and the owner at
                                    // full volume.
                                    float volume = !owner.mChar.isMine ? 0.75f : 1.0f;
                                    ((Component)owner).audio.PlayOneShot(owner.nAttack1Voice, volume);
                                }
                                else
                                    Debug.LogError("Cannot find nAttack1 voice");
                            }
                            else if (UnityEngine.Random.Range(0, 2) == 0)
                            {
                                if (!owner.nAttack2Voice)
                                    owner.nAttack2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/nAttack2", typeof(AudioClip));
                                if (owner.nAttack2Voice)
                                {
                                    float volume = !owner.mChar.isMine ? 0.75f : 1.0f;
                                    ((Component)owner).audio.PlayOneShot(owner.nAttack2Voice, volume);
                                }
                                else
                                    Debug.LogError("Cannot find nAttack2 voice");
                            }
                        }
                        // These three values are what states 2 to 4 compare against to detect that
                        // another action took over.
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "nAttack1";
                        // The cooldown is picked by checking the highest skill id first, so if
                        // several are owned the shortest timeout wins: 104 gives 0.3 s, 103 gives
                        // 0.6 s, 102 gives 0.9 s, 101 gives 1.2 s, and none gives 1.5 s.
                        if (owner.mChar.hasSkill(104))
                            owner.mChar.addTimeOut("nAttack", 0.3f);
                        else if (owner.mChar.hasSkill(103))
                            owner.mChar.addTimeOut("nAttack", 0.6f);
                        else if (owner.mChar.hasSkill(102))
                            owner.mChar.addTimeOut("nAttack", 0.9f);
                        else if (owner.mChar.hasSkill(101))
                            owner.mChar.addTimeOut("nAttack", 1.2f);
                        else
                            owner.mChar.addTimeOut("nAttack", 1.5f);
                        ((Component)owner).transform.position = position;
                        ((Component)owner).transform.LookAt(position + Math.vFlat(direction));
                        ((Component)owner).animation.Rewind();
                        ((Component)owner).animation.Play("nAttack1");
                        ((Component)owner).animation.wrapMode = WrapMode.Once;
                        // Movement is zeroed so the hero stands still through the shot.
                        owner.mChar.vMovement = Vector3.zero;
                        owner.mChar.moveSpeed = 0f;
                        // Waits 0.2 s, then state 2 checks the command and fires.
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }
        }
    }

    [Serializable]
    internal sealed class CAttack1Generator : Boo.Lang.GenericGenerator<YieldInstruction>
    {
        /// <summary>
        /// These store the start position, the aim direction and the hero. GetEnumerator copies
        /// them into each new enumerator.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal Chameleon owner;

        public CAttack1Generator(Vector3 mPos, Vector3 tDir, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            owner = self_;
        }

        /// <summary>
        /// Each call builds a fresh enumerator from the stored arguments, so every run starts at
        /// the default state.
        /// </summary>
        public override IEnumerator<YieldInstruction> GetEnumerator() => new CAttack1Enumerator(position, direction, owner);

        [Serializable]
        internal sealed class CAttack1Enumerator : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
        {
            /// <summary>
            /// chargeLv is read in state 3 and sets how many ring effects Charge shows. tick counts
            /// whole seconds of charging after the first 0.8 s.
            /// </summary>
            internal int chargeLv;
            internal int tick;
            internal Vector3 position;
            internal Vector3 direction;
            internal Chameleon owner;

            public CAttack1Enumerator(Vector3 mPos, Vector3 tDir, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                owner = self_;
            }

            /// <summary>
            /// Runs default (pose, 1 s cAttack timeout, voice, wait 0.2 s), then state 2 (bow
            /// sound, wait 0.6 s), then state 3 (blend, loop the cAttack2 animation). After that it
            /// enters state 4, which calls Charge on every fixed update until the command changes.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // If another action replaced cAttack1 during the wait, the coroutine ends
                        // without playing the bow sound.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cAttack1")
                            return false;
                        if (!owner.cAttackBowSound)
                            owner.cAttackBowSound = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Sounds/cAttack_bow", typeof(AudioClip));
                        if (owner.cAttackBowSound)
                            ((Component)owner).audio.PlayOneShot(owner.cAttackBowSound);
                        else
                            Debug.LogError("Cannot find cAttack bow sound Effect");
                        return Yield(3, new WaitForSeconds(0.6f));
                    case 3:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cAttack1")
                            return false;
                        // Blend is only applied in game types above 4. The effect is spawned only
                        // while isBlend is false, and only the owner adds the status. For example,
                        // chargeLv 2 passes 3*2+3 = 9 to chaAdjust for the status value.
                        if (Game.mGameType > 4)
                        {
                            chargeLv = owner.getChargeAttackLv();
                            if (!owner.isBlend)
                            {
                                if (!owner.blendPrefab)
                                    owner.blendPrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/blend");
                                if (owner.blendPrefab)
                                    owner.mChar.createEffect(owner.blendPrefab, ((Component)owner).transform.position + 0.6f * Vector3.up, ((Component)owner).transform.rotation);
                                else
                                    Debug.LogError("Cannot find blend Effect");
                            }
                            if (owner.mChar.isMine)
                                owner.mChar.RPC_AddStatus("blend", 4, owner.mChar.chaAdjust(3 * chargeLv + 3), 0, owner.mChar.ActorNr);
                            // isBlend is set on every copy, so a repeated charge does not spawn
                            // the blend effect again.
                            owner.isBlend = true;
                        }
                        owner.PlayAnimation("cAttack2", 0f);
                        ((Component)owner).animation.wrapMode = WrapMode.Loop;
                        // In game types 4 and below the charge loop is skipped, and the coroutine
                        // ends with the looping animation still playing.
                        if (Game.mGameType <= 4)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // tick restarts at zero so ring timing counts from this charge's
                        // actionTime.
                        tick = 0;
                        return Charge();
                    case 4:
                        return Charge();
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "cAttack1";
                        owner.mChar.addTimeOut("cAttack", 1f);
                        ((Component)owner).transform.position = position;
                        ((Component)owner).transform.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("cAttack1", 0f);
                        ((Component)owner).animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = Vector3.zero;
                        owner.mChar.moveSpeed = 0f;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                        {
                            if (!owner.cAttack1Voice)
                                owner.cAttack1Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cAttack1", typeof(AudioClip));
                            if (owner.cAttack1Voice)
                            {
                                float volume = !owner.mChar.isMine ? 0.75f : 1.0f;
                                ((Component)owner).audio.PlayOneShot(owner.cAttack1Voice, volume);
                            }
                            else
                                Debug.LogError("Cannot find cAttack1 voice");
                        }
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }

            private bool Charge()
            {
                // Once another action replaces cAttack1, Charge marks the coroutine finished and
                // stops the per-frame loop.
                if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cAttack1")
                {
                    YieldDefault(1);
                    return false;
                }
                // tick rises by at most one per call, each time elapsed time minus 0.8 s passes
                // the next whole number. With actionTime 10, the first tick happens after time
                // 10.8 and the second after 11.8.
                if (tick < Time.time - owner.mChar.actionTime - 0.8f)
                {
                    ++tick;
                    // Rings are only spawned on copies whose layer matches the local player's
                    // layer, and only if Game.mPlayer exists.
                    if ((bool)Game.mPlayer && owner.gameObject.layer == Game.mPlayer.layer)
                    {
                        // With chargeLv 2, ticks 1 to 5 each spawn ring1, tick 6 spawns ring2, and
                        // later ticks spawn nothing. With chargeLv 0 no ring ever appears, since
                        // tick starts at 1.
                        if (tick < chargeLv * 3)
                        {
                            if (!owner.cAttackRing1Prefab)
                                owner.cAttackRing1Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/cAttack_ring1");
                            if (owner.cAttackRing1Prefab)
                                owner.mChar.createEffect(owner.cAttackRing1Prefab, ((Component)owner).transform.position, ((Component)owner).transform.rotation);
                            else
                                Debug.LogError("Cannot find cAttack_ring1 effect");
                        }
                        else if (tick == chargeLv * 3)
                        {
                            if (!owner.cAttackRing2Prefab)
                                owner.cAttackRing2Prefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/cAttack_ring2");
                            if (owner.cAttackRing2Prefab)
                                owner.mChar.createEffect(owner.cAttackRing2Prefab, ((Component)owner).transform.position, ((Component)owner).transform.rotation);
                            else
                                Debug.LogError("Cannot find cAttack_ring2 effect");
                        }
                    }
                }
                // With skill 411 the hero can walk while charging. Otherwise it stays in place.
                if (owner.mChar.hasSkill(411))
                {
                    if (owner.mChar.isMine)
                    {
                        // The camera's forward is flattened and normalized, and (z,0,-x) is its
                        // right-hand side. A camera facing (0,0,1) gives right (1,0,0), so W plus
                        // D gives (1,0,1) normalized.
                        Vector3 vector = Math.vFlat(((Component)UnityEngine.Camera.main).transform.TransformDirection(Vector3.forward)).normalized;
                        Vector3 velocity = (Input.GetAxisRaw("Vertical") * vector + Input.GetAxisRaw("Horizontal") * new Vector3(vector.z, 0f, -vector.x)).normalized;
                        // Input is ignored unless the game state is Normal, chat is closed and
                        // LeftAlt is not held. In that case speed eases back toward 0.
                        if (Game.mGameState == global::eGameState.Normal && velocity != Vector3.zero && !Chat.ChatActive && !Input.GetKey(KeyCode.LeftAlt))
                        {
                            owner.mChar.vMovement = velocity;
                            // Speed moves a fraction of the way toward 2 each step. From 0 with
                            // deltaTime 0.02, the factor is 0.08 and the result is 0.16.
                            owner.mChar.moveSpeed = Mathf.Lerp(owner.mChar.moveSpeed, 2f, 4f * Time.deltaTime);
                            owner.PlayAnimation("silentWalk", 0.2f);
                            ((Component)owner).transform.LookAt(((Component)owner).transform.position + velocity);
                        }
                        else
                        {
                            owner.mChar.moveSpeed = Mathf.Lerp(owner.mChar.moveSpeed, 0f, 4f * Time.deltaTime);
                            owner.PlayAnimation("cAttack2", 0.2f);
                        }
                    }
                    else
                    {
                        // Remote copies walk toward the networked nPosition, aiming for a speed of
                        // twice the flat distance. A gap of 1.5 units aims for speed 3, and the
                        // walk animation plays once speed passes 1.
                        Vector3 estimated = Math.vFlat(owner.mChar.nPosition - ((Component)owner).transform.position);
                        owner.mChar.vMovement = estimated.normalized;
                        owner.mChar.moveSpeed = Mathf.Lerp(owner.mChar.moveSpeed, 2f * estimated.magnitude, 4f * Time.deltaTime);
                        if (owner.mChar.moveSpeed > 1f)
                        {
                            owner.PlayAnimation("silentWalk", 0.2f);
                            ((Component)owner).transform.LookAt(owner.mChar.nPosition);
                        }
                        else
                        {
                            owner.PlayAnimation("cAttack2", 0.2f);
                        }
                    }
                }
                // Returns to state 4 after the next fixed update, so Charge runs once per physics
                // step.
                return Yield(4, new WaitForFixedUpdate());
            }
        }
    }

    [Serializable]
    internal sealed class CAttack2Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int chargeLv;
        internal Chameleon owner;

        public CAttack2Generator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            chargeLv = sLv;
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator() => new CAttack2Enumerator(position, direction, chargeLv, owner);

        [Serializable]
        internal sealed class CAttack2Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Filled in the default state, then turned back on in state 3 or in ShowWeapon.
            /// </summary>
            internal Component[] weaponRenderers;
            /// <summary>
            /// Counts the shots already resolved. The volley has 2 * chargeLv shots.
            /// </summary>
            internal int shot;
            internal Vector3 position;
            internal Vector3 direction;
            internal int chargeLv;
            internal Chameleon owner;

            public CAttack2Enumerator(Vector3 mPos, Vector3 tDir, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                chargeLv = sLv;
                owner = self_;
            }

            /// <summary>
            /// Runs default (pose, hide weapon, shot = 0) and then NextShot. NextShot spawns the
            /// fire effect and waits 0.2 s, state 2 deals damage and calls NextShot again, and
            /// after the last shot a 0.3 s wait leads to state 3, which restores the weapon and
            /// standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // Only the owning client finds targets and applies damage.
                        if (owner.mChar.isMine)
                        {
                            // Layer mask for the target search, minus the bit for the hero's own
                            // layer.
                            int range = 130816 - (1 << ((Component)owner).gameObject.layer);
                            var rec_tg = Damage.FindRecTarget(((Component)owner).transform.position, ((Component)owner).transform.forward, 1f, 8f, 12f, 4f, range);
                            // Worked example: atk 100 gives 30. Skill 411 at Lv 25 adds floor(2.5)
                            // = 2 for 32. With venomLv 2 and a target poison level 3, each hit
                            // adds 6*2*3 = 36, so that target takes 68.
                            int fDmg = (int)(0.3f * owner.mChar.atk);
                            if (owner.mChar.hasSkill(411))
                                fDmg += Mathf.FloorToInt(0.1f * owner.mChar.Lv);
                            int venomLv = owner.getPiercingVenomLv();
                            foreach (object o in rec_tg)
                            {
                                GameObject objGo = (GameObject)o;
                                CharacterControl pTg = (CharacterControl) objGo.GetComponent(typeof(CharacterControl));
                                // The last argument is the unit vector from the hero to the target
                                // scaled to 0.2. A nonzero result from hit adds the target to the
                                // owner's slain list.
                                if (owner.mChar.hit(111, objGo, fDmg + 6 * venomLv * pTg.getStatusLv("poison"), 1, 0, 0.2f * (objGo.transform.position - ((Component)owner).transform.position).normalized) != 0)
                                    owner.addAllSlainList(objGo);
                            }
                        }
                        // Counting happens after damage, so NextShot sees how many shots have
                        // landed.
                        ++shot;
                        return NextShot();
                    case 3:
                        // If the volley was interrupted during the final wait, only the weapon is
                        // restored.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cAttack2")
                            return ShowWeapon();
                        if (owner.mChar.getStatus("invisible") == null)
                        {
                            for (int i = 0, n = weaponRenderers.Length; i < n; ++i)
                            {
                                if (weaponRenderers[i])
                                    ((Renderer)weaponRenderers[i]).enabled = true;
                            }
                        }
                        // Standby is written only if cAttack2 is still current. Remote copies also
                        // snap their stored position and direction to the transform.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "cAttack2")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = ((Component)owner).transform.position;
                                owner.mChar.oPosition = ((Component)owner).transform.position;
                                owner.mChar.nDirection = ((Component)owner).transform.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // Logs the charge level this volley uses.
                        Debug.Log("Using Charge Attack Lv." + chargeLv);
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "cAttack2";
                        ((Component)owner).transform.position = position;
                        ((Component)owner).transform.LookAt(position + Math.vFlat(direction));
                        // Movement is aimed forward but speed is zero. myForce gets half the
                        // forward vector subtracted, pushing the hero backward.
                        owner.mChar.vMovement = ((Component)owner).transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        owner.mChar.myForce = owner.mChar.myForce - 0.5f * ((Component)owner).transform.forward;
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                        {
                            if (!owner.cAttack2Voice)
                                owner.cAttack2Voice = (AudioClip) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/cAttack2", typeof(AudioClip));
                            if (owner.cAttack2Voice)
                            {
                                float volume = !owner.mChar.isMine ? 0.75f : 1.0f;
                                ((Component)owner).audio.PlayOneShot(owner.cAttack2Voice, volume);
                            }
                            else
                                Debug.LogError("Cannot find cAttack2 voice");
                        }
                        // At level 1 the cAttack3 animation is not started, but the loop wrap mode
                        // is set either way.
                        if (chargeLv != 1)
                            owner.PlayAnimation("cAttack3", 0f);
                        ((Component)owner).animation.wrapMode = WrapMode.Loop;
                        // The weapon is hidden for the whole volley, and the list is kept so state
                        // 3 and ShowWeapon can re-enable the same renderers.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(Renderer));
                        for (int i = 0, n = weaponRenderers.Length; i < n; ++i)
                            ((Renderer)weaponRenderers[i]).enabled = false;
                        // shot restarts at zero, and the first NextShot fires at once with no
                        // wait.
                        shot = 0;
                        return NextShot();
                }
            }

            // Shows the weapon again when the volley is cut short; it stays hidden while the hero
            // is invisible.
            private bool ShowWeapon()
            {
                if (owner.mChar.getStatus("invisible") == null)
                {
                    for (int i = 0, n = weaponRenderers.Length; i < n; ++i)
                    {
                        if (weaponRenderers[i])
                            ((Renderer)weaponRenderers[i]).enabled = true;
                    }
                }
                return false;
            }

            /// <summary>
            /// With chargeLv 2, shots 0 to 3 fire and shot 3 plays cAttack4 once. At shot 4 the
            /// volley finishes after 0.3 s. With chargeLv 0 it finishes straight away.
            /// </summary>
            private bool NextShot()
            {
                // The end check comes first, so the finish wait is scheduled even if the command
                // changed during the last shot.
                if (shot >= 2 * chargeLv)
                    return Yield(3, new WaitForSeconds(0.3f));
                if (shot >= 2 * chargeLv - 1)
                {
                    owner.PlayAnimation("cAttack4", 0f);
                    ((Component)owner).animation.wrapMode = WrapMode.Once;
                }
                // If another action replaced cAttack2, the volley stops here and the weapon
                // renderers are shown again.
                if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cAttack2")
                    return ShowWeapon();
                // The fire effect prefab is loaded once and cached on the owner, then spawned at
                // the hero's position and rotation for each shot.
                if (!owner.cAttackFirePrefab)
                    owner.cAttackFirePrefab = (GameObject) Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/cAttack_fire");
                if (owner.cAttackFirePrefab)
                    owner.mChar.createEffect(owner.cAttackFirePrefab, ((Component)owner).transform.position, ((Component)owner).transform.rotation);
                else
                    Debug.LogError("Cannot find cAttack_fire effect");
                // After 0.2 s, state 2 applies this shot's damage.
                return Yield(2, new WaitForSeconds(0.2f));
            }
        }
    }

    [Serializable]
    internal sealed class CAttack0Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Chameleon owner;

        /// <summary>
        /// Stores the hero and the position it is pinned to during the short cancel pose.
        /// </summary>
        public CAttack0Generator(Vector3 mPos, Chameleon self_)
        {
            position = mPos;
            owner = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator() => new CAttack0Enumerator(position, owner);

        [Serializable]
        internal sealed class CAttack0Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Vector3 position;
            internal Chameleon owner;

            public CAttack0Enumerator(Vector3 mPos, Chameleon self_)
            {
                position = mPos;
                owner = self_;
            }

            /// <summary>
            /// Pins the hero at position, clears movement and crossfades to the root pose. After
            /// 0.2 s it returns to standby if cAttack0 is still current. myCommand is left as
            /// cAttack0.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "cAttack0")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            // nPosition is set to the current position, so the stored target
                            // matches where the hero stands.
                            owner.mChar.nPosition = ((Component)owner).transform.position;
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "cAttack0";
                        owner.mChar.vMovement = Vector3.zero;
                        ((Component)owner).transform.position = position;
                        ((Component)owner).animation.CrossFade("root", 0.2f);
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class Cast1Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal string skillName;
        internal Vector3 position;
        internal Vector3 direction;
        internal int targetId;
        internal int skillLevel;
        internal Chameleon owner;

        /// <summary>
        /// Stores the cast arguments. GetEnumerator passes them to each new Cast1Enumerator.
        /// </summary>
        public Cast1Generator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
        {
            skillName = sType;
            position = mPos;
            direction = tDir;
            targetId = tID;
            skillLevel = sLv;
            owner = self_;
        }

        /// <summary>
        /// Every call starts a new enumerator from the same stored skill name, position, direction,
        /// target id and level.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator() => new Cast1Enumerator(skillName, position, direction, targetId, skillLevel, owner);

        [Serializable]
        internal sealed partial class Cast1Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal float castTime;
            internal int timeout;
            internal string tyl;
            internal Component[] weaponRenderers;
            internal Renderer tyn;
            internal GameObject castRingObject;
            internal float fireTime;
            internal GameObject targetObject;
            internal CharacterControl targetControl;
            internal Vector3 lookPosition;
            internal string tyt;
            internal int hideIndex;
            internal Component[] hideRenderers;
            internal int hideCount;
            internal string skillName;
            internal Vector3 position;
            internal Vector3 direction;
            internal int targetId;
            internal int skillLevel;
            internal Chameleon owner;

            /// <summary>
            /// The enumerator keeps its own copies, so reassigning the generator's fields does not
            /// change a run already in progress.
            /// </summary>
            public Cast1Enumerator(string sType, Vector3 mPos, Vector3 tDir, int tID, int sLv, Chameleon self_)
            {
                skillName = sType;
                position = mPos;
                direction = tDir;
                targetId = tID;
                skillLevel = sLv;
                owner = self_;
            }
        }
    }
}
