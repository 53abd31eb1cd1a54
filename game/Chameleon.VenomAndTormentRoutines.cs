/*
 * Runs the Chameleon hero's timed skill sequences as Boo generator state machines, stepped like
 * Unity coroutines with WaitForSeconds delays. Each routine class stores only the skill's inputs
 * and the owning Chameleon, and its GetEnumerator builds a fresh enumerator whose MoveNext
 * switches on _state. State 0 starts the action, each Yield stores the next state with a wait, and
 * state 1 ends the run. Except in the fire routine, a step after a wait goes on only while the
 * owner's mChar.actionState and myCommand still name its own skill, and the last step resets them
 * to standby only under that same test. Effect prefabs and voice clips are loaded from Resources
 * on first use and cached on the owner; hits and statuses are applied only where mChar.isMine is
 * set.
 */
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;

public partial class Chameleon : UnityEngine.MonoBehaviour
{
    internal sealed partial class VenomShockGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class VenomShockEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Steps the venom shock cast through three timed stages. State 0 plants the hero at
            /// position, starts the cast and hides the weapon; state 2, after 0.2 s, gives the
            /// target its status; state 3, after 0.3 s more, shows the weapon and returns to
            /// standby. Any other _state, including 1 after the last stage, falls through to return
            /// false.
            /// </summary>
            public override bool MoveNext()
            {
                // _state starts at 0 and changes only through Yield and YieldDefault; values 2 and
                // 3 resume the run after the two waits.
                switch (_state)
                {
                    case 0:
                    {
                        // Claims the hero's action slot; later stages compare actionState and
                        // myCommand against these values to tell whether a different action took
                        // over during a wait.
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = UnityEngine.Time.time;
                        owner.mChar.myCommand = "venomShock";
                        // Registers a venomShock timeout whose length is 90 passed through
                        // agiAdjust.
                        owner.mChar.addTimeOut("venomShock", owner.mChar.agiAdjust(90f));
                        // Snaps the hero to the cast position and turns it to look along the vFlat
                        // of direction; moveSpeed is then zeroed so it stays put while vMovement
                        // still points forward.
                        owner.transform.position = position;
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("cast3", 0.2f);
                        owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        // Voice lines play only when the pvoice preference is non-zero; a missing
                        // key reads as 1, so voices are on by default.
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            // Plays for the local player's own hero, or, when Game.mGameType is
                            // above 4, for a hero whose original layer minus 7 equals the local
                            // team; for example, a hero first on layer 8 is heard by team 1.
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                // Random.Range with int bounds excludes the upper bound, so this
                                // picks one of the two clips with equal odds.
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    // The clip is loaded from Resources on first use and cached on
                                    // the owner, so later casts skip the load; if it is still
                                    // missing, the error is logged and the cast goes on without
                                    // sound.
                                    if (!owner.venomShock1Voice)
                                    {
                                        owner.venomShock1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/venomShock1", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.venomShock1Voice)
                                    {
                                        // Full volume for the local player's own hero, 0.75 for a
                                        // teammate's.
                                        owner.audio.PlayOneShot(owner.venomShock1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find venomShock1 voice");
                                    }
                                }
                                else
                                {
                                    if (!owner.venomShock2Voice)
                                    {
                                        owner.venomShock2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/venomShock2", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.venomShock2Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.venomShock2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find venomShock2 voice");
                                    }
                                }
                            }
                        }
                        // Same lazy load and cache as the voice clips; the ring effect is created
                        // at the hero's new position and facing.
                        if (!owner.venomShockRingPrefab)
                        {
                            owner.venomShockRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/venomShock_ring");
                        }
                        if (owner.venomShockRingPrefab)
                        {
                            owner.mChar.createEffect(owner.venomShockRingPrefab, owner.transform.position, owner.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find venomShock_ring Effect");
                        }
                        // Collects every Renderer under mWep2 and disables each one for the cast;
                        // the array stays in weaponRenderers so the later stages turn the same
                        // renderers back on.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(UnityEngine.Renderer));
                        hideIndex = 0;
                        hideRenderers = weaponRenderers;
                        hideCount = hideRenderers.Length;
                        for (; hideIndex < hideCount; hideIndex++)
                        {
                            ((UnityEngine.Renderer)hideRenderers[hideIndex]).enabled = false;
                        }
                        // The venomRamp color ramp is added only when the main camera has a
                        // CameraEffect and this hero's object is Game.mPlayer, so only the casting
                        // player's view is tinted.
                        cameraEffect = (CameraEffect)UnityEngine.Camera.main.gameObject.GetComponent(typeof(CameraEffect));
                        if (cameraEffect && owner.gameObject == Game.mPlayer)
                        {
                            cameraEffect.AddColorRamp("venomRamp", "none", 0f, new UnityEngine.Vector4(0.1f, 0.15f, 0.05f, 0f));
                        }
                        // Hands back a 0.2 s wait and sets the state to 2 for the next MoveNext.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
                    }
                    case 2:
                    {
                        // Abort if another action replaced this one during the wait. The weapon
                        // renderers are shown again first, unless the hero is invisible.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "venomShock")
                        {
                            if (owner.mChar.getStatus("invisible") == null)
                            {
                                for (int i = 0; i < weaponRenderers.Length; i++) ((UnityEngine.Renderer)weaponRenderers[i]).enabled = true;
                            }
                            return false;
                        }
                        // Only the owning client looks up the target by actor number in
                        // PhotonClient.ActorNrList and sends the status; other copies play only
                        // the visuals. A result that is not already a GameObject is coerced
                        // through the Boo runtime, and a null or destroyed object, or one without
                        // CharacterControl, gets nothing.
                        if (owner.mChar.isMine)
                        {
                            object target = PhotonClient.ActorNrList[targetId];
                            if (!(target is UnityEngine.GameObject)) target = RuntimeServices.Coerce(target, typeof(UnityEngine.GameObject));
                            targetObject = (UnityEngine.GameObject)target;
                            if (targetObject)
                            {
                                targetControl = (CharacterControl)targetObject.GetComponent(typeof(CharacterControl));
                                if (targetControl)
                                {
                                    // Adds the status at level skillLevel with fixed arguments 12 and 0,
                                    // credited to this hero's actor number.
                                    targetControl.RPC_AddStatus("venomShock", skillLevel, 12, 0, owner.mChar.ActorNr);
                                }
                            }
                        }
                        // Waits 0.3 s before the recovery stage.
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    }
                    case 3:
                    {
                        // Shows the weapon again, skipping any renderer destroyed in the meantime;
                        // a hero that now has the invisible status keeps the weapon hidden.
                        if (owner.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showRenderers = weaponRenderers;
                            showCount = showRenderers.Length;
                            for (; showIndex < showCount; showIndex++)
                            {
                                if ((UnityEngine.Renderer)showRenderers[showIndex])
                                {
                                    ((UnityEngine.Renderer)showRenderers[showIndex]).enabled = true;
                                }
                            }
                        }
                        // Returns to standby only if venom shock still owns the action slot, so an
                        // action that started during the waits is not cut short.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "venomShock")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = UnityEngine.Time.time;
                            owner.mChar.myCommand = "none";
                            // On copies that are not the owner's, the networked target and
                            // previous positions and the target direction are set to where the
                            // hero now stands and faces.
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        // Sets the state to 1, after which the method returns false, so the
                        // enumeration ends here and any later MoveNext also returns false.
                        YieldDefault(1);
                        break;
                    }
                }
                return false;
            }
        }
    }
    
    /// <summary>
    /// Holds the mass invisibility skill level and the owning Chameleon; each GetEnumerator call
    /// copies them into a new enumerator, so every run starts at state 0 on its own.
    /// </summary>
    [Serializable]
    internal sealed class MassInvisibilityRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int skillLevel;
        
        internal Chameleon owner;
        
        public MassInvisibilityRoutine(int sLv, Chameleon self_)
        {
            skillLevel = sLv;
            owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Chameleon.MassInvisibilityRoutine.MassInvisibilityEnumerator(skillLevel, owner);
        }
        
        [Serializable]
        internal sealed class MassInvisibilityEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Parent of the hero's object; its children are the candidates for the invisible
            /// status.
            /// </summary>
            internal UnityEngine.Transform parentTransform;
            
            internal UnityEngine.Transform childTransform;
            
            internal CharacterControl character;
            
            /// <summary>
            /// Enumerator over parentTransform's children, obtained through the UnityScript
            /// runtime.
            /// </summary>
            internal System.Collections.IEnumerator childEnumerator;
            
            internal int skillLevel;
            
            internal Chameleon owner;
            
            public MassInvisibilityEnumerator(int sLv, Chameleon self_)
            {
                skillLevel = sLv;
                owner = self_;
            }
            
            /// <summary>
            /// Runs the cast in three stages. State 0 checks that the hero is in a pending cast and
            /// relabels it; state 2, after 0.4 s, grants the invisible status; state 3, after 0.3 s
            /// more, returns to standby.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    {
                        // Starts only when the hero is already in the attack state with the
                        // command cast; otherwise the routine ends at once and touches nothing.
                        // The command is then renamed to massInvisibility, which the later stages
                        // check.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
                        {
                            return false;
                        }
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = UnityEngine.Time.time;
                        owner.mChar.myCommand = "massInvisibility";
                        owner.PlayAnimation("cast3", 0.2f);
                        owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!owner.massInvisibility1Voice)
                                    {
                                        owner.massInvisibility1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/massInvisibility1", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.massInvisibility1Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.massInvisibility1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find massInvisibility1 voice");
                                    }
                                }
                                else
                                {
                                    if (!owner.massInvisibility2Voice)
                                    {
                                        owner.massInvisibility2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/massInvisibility2", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.massInvisibility2Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.massInvisibility2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find massInvisibility2 voice");
                                    }
                                }
                            }
                        }
                        // Waits 0.4 s for the cast animation before the effect lands.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
                    }
                    case 2:
                    {
                        // If another action replaced this one during the wait, the routine ends
                        // without granting the status and without resetting the action state.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "massInvisibility")
                        {
                            return false;
                        }
                        // Only the owning client grants the status. It goes to each child of the
                        // hero's parent transform that is tagged Player and carries
                        // CharacterControl; with no parent, nothing is granted.
                        if (owner.mChar.isMine)
                        {
                            parentTransform = owner.gameObject.transform.parent;
                            if (parentTransform)
                            {
                                // Walks the parent's children, coercing each one to Transform when
                                // needed; the Player tag on each child decides who is affected.
                                childEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(parentTransform);
                                while (childEnumerator.MoveNext())
                                {
                                    object child = childEnumerator.Current;
                                    if (!(child is UnityEngine.Transform)) child = RuntimeServices.Coerce(child, typeof(UnityEngine.Transform));
                                    childTransform = (UnityEngine.Transform)child;
                                    if (childTransform.tag == "Player")
                                    {
                                        character = (CharacterControl)childTransform.GetComponent(typeof(CharacterControl));
                                        UnityScript.Lang.UnityRuntimeServices.Update(childEnumerator, childTransform);
                                        if (character)
                                        {
                                            // Status arguments scale with skill level: at level 3
                                            // they are chaAdjust(16) and talAdjust(60), credited
                                            // to this hero's ActorNr.
                                            character.RPC_AddStatus("invisible", skillLevel, owner.mChar.chaAdjust(4 * skillLevel + 4), owner.mChar.talAdjust(20 * skillLevel), owner.mChar.ActorNr);
                                        }
                                    }
                                }
                            }
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    }
                    case 3:
                    {
                        // Resets to standby only while mass invisibility still owns the action
                        // slot; here only nPosition is synced, and on every copy.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "massInvisibility")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = UnityEngine.Time.time;
                            owner.mChar.myCommand = "none";
                            owner.mChar.nPosition = owner.transform.position;
                            YieldDefault(1);
                        }
                        // Whether or not the reset ran, the switch ends and MoveNext returns
                        // false, which finishes the enumeration.
                        break;
                    }
                }
                return false;
            }
        }
        
    }
    
    /// <summary>
    /// Holds the final entrapment target's actor number, the skill level and the owner, and copies
    /// them into a fresh enumerator on each GetEnumerator call.
    /// </summary>
    [Serializable]
    internal sealed class FinalEntrapmentRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int targetId;
        
        internal int skillLevel;
        
        internal Chameleon owner;
        
        public FinalEntrapmentRoutine(int tID, int sLv, Chameleon self_)
        {
            targetId = tID;
            skillLevel = sLv;
            owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Chameleon.FinalEntrapmentRoutine.FinalEntrapmentEnumerator(targetId, skillLevel, owner);
        }
        
        [Serializable]
        internal sealed class FinalEntrapmentEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Resolved target object and the rounded hit value sent with the hit; both are set in
            /// state 2, and only on the owning client.
            /// </summary>
            internal UnityEngine.GameObject target;
            
            internal int hitValue;
            
            internal int targetId;
            
            internal int skillLevel;
            
            internal Chameleon owner;
            
            public FinalEntrapmentEnumerator(int tID, int sLv, Chameleon self_)
            {
                targetId = tID;
                skillLevel = sLv;
                owner = self_;
            }
            
            /// <summary>
            /// Runs the same three-stage cast as mass invisibility: take over a pending cast in
            /// state 0, apply the hit in state 2 after 0.4 s, and return to standby in state 3
            /// after 0.3 s more.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    {
                        // Starts only when the hero is in the attack state with command cast, then
                        // renames the command to finalEntrapment for the later checks.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "cast")
                        {
                            return false;
                        }
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = UnityEngine.Time.time;
                        owner.mChar.myCommand = "finalEntrapment";
                        owner.PlayAnimation("cast3", 0.2f);
                        owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!owner.finalEntrapment1Voice)
                                    {
                                        owner.finalEntrapment1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/finalEntrapment1", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.finalEntrapment1Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.finalEntrapment1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find finalEntrapment1 voice");
                                    }
                                }
                                else
                                {
                                    if (!owner.finalEntrapment2Voice)
                                    {
                                        owner.finalEntrapment2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/finalEntrapment2", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.finalEntrapment2Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.finalEntrapment2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find finalEntrapment2 voice");
                                    }
                                }
                            }
                        }
                        return Yield(2, new UnityEngine.WaitForSeconds(0.4f));
                    }
                    case 2:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "finalEntrapment")
                        {
                            return false;
                        }
                        // The owning client looks up the target by actor number, coercing the
                        // result to a GameObject, and skips the hit if that object is null or
                        // destroyed.
                        if (owner.mChar.isMine)
                        {
                            object found = PhotonClient.ActorNrList[targetId];
                            if (!(found is UnityEngine.GameObject)) found = RuntimeServices.Coerce(found, typeof(UnityEngine.GameObject));
                            target = (UnityEngine.GameObject)found;
                            if (target)
                            {
                                // The hit value is chaAdjust of two per skill level plus three,
                                // rounded down: at level 2 that is chaAdjust(7), and a result of
                                // 7.6 becomes 7.
                                hitValue = UnityEngine.Mathf.FloorToInt(owner.mChar.chaAdjust(2 * skillLevel + 3));
                                // Applies the hit locally first, at the target's current position
                                // with a zero direction. When PhotonClient is initialized, the
                                // same hit also goes out through ActionEvent under a name ending
                                // in the skill level, such as RPC_finalEntrapment_hit2 at level 2.
                                owner.RPC_finalEntrapment_hit(target.transform.position, UnityEngine.Vector3.zero, hitValue, skillLevel);
                                if (PhotonClient.IsInitialized())
                                {
                                    owner.ActionEvent("RPC_finalEntrapment_hit" + skillLevel, target.transform.position, UnityEngine.Vector3.zero, hitValue);
                                }
                            }
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    }
                    case 3:
                    {
                        // Returns to standby only while final entrapment still owns the action
                        // slot.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "finalEntrapment")
                        {
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = UnityEngine.Time.time;
                            owner.mChar.myCommand = "none";
                            owner.mChar.nPosition = owner.transform.position;
                            YieldDefault(1);
                        }
                        break;
                    }
                }
                return false;
            }
        }
        
    }
    
    /// <summary>
    /// Holds the cast position, the facing direction and the owner; GetEnumerator gives each run
    /// its own enumerator with copies of the two vectors.
    /// </summary>
    [Serializable]
    internal sealed class TormentRainRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 position;
        
        internal UnityEngine.Vector3 direction;
        
        internal Chameleon owner;
        
        public TormentRainRoutine(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Chameleon.TormentRainRoutine.TormentRainEnumerator(position, direction, owner);
        }
        
        [Serializable]
        internal sealed class TormentRainEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Point the rain is fired at, read from finalEntrapmentObject when the cast starts and
            /// passed unchanged to the fire step.
            /// </summary>
            internal UnityEngine.Vector3 firePosition;
            
            /// <summary>
            /// Weapon renderers hidden in state 3 and shown again in state 4; the hide and show
            /// index, array and count fields are the loop variables of those two passes.
            /// </summary>
            internal UnityEngine.Component[] weaponRenderers;
            
            internal int hideIndex;
            
            internal UnityEngine.Component[] hideRenderers;
            
            internal int hideCount;
            
            internal int showIndex;
            
            internal UnityEngine.Component[] showRenderers;
            
            internal int showCount;
            
            internal UnityEngine.Vector3 position;
            
            internal UnityEngine.Vector3 direction;
            
            internal Chameleon owner;
            
            public TormentRainEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                owner = self_;
            }
            
            /// <summary>
            /// Steps torment rain through four timed stages: setup and voice in state 0, the ring
            /// effect after 0.9 s, hiding the weapon and firing after 0.3 s more, then, after 0.9 s
            /// more, showing the weapon and returning to standby, about 2.1 s in all.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    {
                        // The fire point is taken before any movement. If finalEntrapmentObject is
                        // missing, it falls back to the world origin.
                        firePosition = default(UnityEngine.Vector3);
                        if (owner.finalEntrapmentObject)
                        {
                            firePosition = owner.finalEntrapmentObject.transform.position;
                        }
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = UnityEngine.Time.time;
                        owner.mChar.myCommand = "tormentRain";
                        // Registers a tormentRain timeout whose length is 3 passed through
                        // agiAdjust.
                        owner.mChar.addTimeOut("tormentRain", owner.mChar.agiAdjust(3f));
                        owner.transform.position = position;
                        owner.transform.LookAt(position + Math.vFlat(direction));
                        // Plays the rainOfArrow clip once with no crossfade, while a moveSpeed of
                        // 0 keeps the hero in place.
                        owner.PlayAnimation("rainOfArrow", 0f);
                        owner.animation.wrapMode = UnityEngine.WrapMode.Once;
                        owner.mChar.vMovement = owner.transform.forward;
                        owner.mChar.moveSpeed = 0f;
                        if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                        {
                            if (owner.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7))
                            {
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (!owner.tormentRain1Voice)
                                    {
                                        owner.tormentRain1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tormentRain1", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.tormentRain1Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.tormentRain1Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find tormentRain1 voice");
                                    }
                                }
                                else
                                {
                                    if (!owner.tormentRain2Voice)
                                    {
                                        owner.tormentRain2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Voices/tormentRain2", typeof(UnityEngine.AudioClip));
                                    }
                                    if (owner.tormentRain2Voice)
                                    {
                                        owner.audio.PlayOneShot(owner.tormentRain2Voice, !owner.mChar.isMine ? 0.75f : 1f);
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogError("Cannot find tormentRain2 voice");
                                    }
                                }
                            }
                        }
                        // Waits 0.9 s before the ring effect appears.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.9f));
                    }
                    case 2:
                    {
                        // Each later stage first checks that torment rain still owns the action
                        // slot and ends the routine if not; the weapon is hidden only in state 3,
                        // so an end here leaves it visible.
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "tormentRain")
                        {
                            return false;
                        }
                        if (!owner.tormentRainRingPrefab)
                        {
                            // The ring effect is loaded and cached on the owner on first use and
                            // placed at the hero's position and rotation.
                            owner.tormentRainRingPrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tormentRain_ring", typeof(UnityEngine.GameObject));
                        }
                        if (owner.tormentRainRingPrefab)
                        {
                            owner.mChar.createEffect(owner.tormentRainRingPrefab, owner.transform.position, owner.transform.rotation);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find tormentRain_ring Effect");
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.3f));
                    }
                    case 3:
                    {
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "tormentRain")
                        {
                            return false;
                        }
                        // Hides the weapon before firing; state 4 turns the same renderers back
                        // on.
                        weaponRenderers = owner.mChar.mWep2.GetComponentsInChildren(typeof(UnityEngine.Renderer));
                        hideIndex = 0;
                        hideRenderers = weaponRenderers;
                        hideCount = hideRenderers.Length;
                        for (; hideIndex < hideCount; hideIndex++)
                        {
                            ((UnityEngine.Renderer)hideRenderers[hideIndex]).enabled = false;
                        }
                        // Only the owning client starts the fire routine locally through
                        // StartCoroutine_Auto, with the stored firePosition and the hero's current
                        // forward. When PhotonClient is initialized, it also sends the same call
                        // through ActionEvent.
                        if (owner.mChar.isMine)
                        {
                            owner.StartCoroutine_Auto(owner.RPC_tormentRain_fire(firePosition, owner.transform.forward, 0));
                            if (PhotonClient.IsInitialized())
                            {
                                owner.ActionEvent("RPC_tormentRain_fire", firePosition, owner.transform.forward, 0);
                            }
                        }
                        // Waits 0.9 s while the rain plays before the weapon is shown again.
                        return Yield(4, new UnityEngine.WaitForSeconds(0.9f));
                    }
                    case 4:
                    {
                        // The weapon comes back only when the hero has no invisible status.
                        if (owner.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showRenderers = weaponRenderers;
                            showCount = showRenderers.Length;
                            for (; showIndex < showCount; showIndex++)
                            {
                                ((UnityEngine.Renderer)showRenderers[showIndex]).enabled = true;
                            }
                        }
                        // Resets to standby only while torment rain still owns the slot, so a
                        // newer action is left running; on copies that are not the owner's,
                        // position and facing are synced to the transform.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "tormentRain")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = UnityEngine.Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform.position;
                                owner.mChar.oPosition = owner.transform.position;
                                owner.mChar.nDirection = owner.transform.forward;
                            }
                        }
                        // Moves to the end state; MoveNext then returns false.
                        YieldDefault(1);
                        break;
                    }
                }
                return false;
            }
        }
        
    }
    
    /// <summary>
    /// Holds where and in which direction the rain lands, plus the owner; unlike the skill
    /// routines, it neither checks nor changes the action state.
    /// </summary>
    [Serializable]
    internal sealed class TormentRainFireRoutine : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal UnityEngine.Vector3 hitPosition;
        
        internal UnityEngine.Vector3 hitDirection;
        
        internal Chameleon owner;
        
        public TormentRainFireRoutine(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, Chameleon self_)
        {
            hitPosition = hitPos;
            hitDirection = hitDir;
            owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Chameleon.TormentRainFireRoutine.TormentRainFireEnumerator(hitPosition, hitDirection, owner);
        }
        
        [Serializable]
        internal sealed class TormentRainFireEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Mask, target list, damage and current target used in the area damage pass of state
            /// 3.
            /// </summary>
            internal int layerMask;
            
            internal UnityScript.Lang.Array targets;
            
            internal int damage;
            
            internal UnityEngine.GameObject target;
            
            internal System.Collections.IEnumerator targetEnumerator;
            
            internal UnityEngine.Vector3 hitPosition;
            
            internal UnityEngine.Vector3 hitDirection;
            
            internal Chameleon owner;
            
            public TormentRainFireEnumerator(UnityEngine.Vector3 hitPos, UnityEngine.Vector3 hitDir, Chameleon self_)
            {
                hitPosition = hitPos;
                hitDirection = hitDir;
                owner = self_;
            }
            
            /// <summary>
            /// Waits 0.8 s, spawns the fire effect, waits 0.2 s more, then deals area damage, so
            /// damage lands 1.0 s after the routine starts.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 0:
                    {
                        // First wait of 0.8 s before anything appears at the landing point.
                        return Yield(2, new UnityEngine.WaitForSeconds(0.8f));
                    }
                    case 2:
                    {
                        // The fire effect is spawned on every copy, loaded and cached on first
                        // use, at hitPosition and turned to face hitDirection.
                        if (!owner.tormentRainFirePrefab)
                        {
                            owner.tormentRainFirePrefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Chameleon/Effects/tormentRain_fire");
                        }
                        if (owner.tormentRainFirePrefab)
                        {
                            UnityEngine.Object.Instantiate(owner.tormentRainFirePrefab, hitPosition, UnityEngine.Quaternion.LookRotation(hitDirection));
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("Cannot find tormentRain_fire Effect");
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(0.2f));
                    }
                    case 3:
                    {
                        // Only the owning client deals damage.
                        if (owner.mChar.isMine)
                        {
                            // 130816 has bits 8 through 16 set, and the hero's own layer bit is
                            // subtracted; for example, on layer 9 the mask is 130816 - 512 =
                            // 130304, so it no longer includes the hero's own layer.
                            layerMask = 130816 - (1 << owner.gameObject.layer);
                            targets = null;
                            // Damage is half of atk plus talAdjust(60), truncated toward zero;
                            // with atk 100 and talAdjust returning 60, that gives 110.
                            damage = (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(60));
                            // Finds targets around hitPosition with the arguments 8 and 10 and the
                            // mask, then applies the same damage to each one in turn.
                            targets = Damage.FindAreaTarget(hitPosition, 8f, 10f, layerMask);
                            targetEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                            while (targetEnumerator.MoveNext())
                            {
                                object current = targetEnumerator.Current;
                                if (!(current is UnityEngine.GameObject)) current = RuntimeServices.Coerce(current, typeof(UnityEngine.GameObject));
                                target = (UnityEngine.GameObject)current;
                                // A target for which hit returns nonzero is also added through
                                // addAllSlainList.
                                if (owner.mChar.hit(273, target, damage, 1, 0, UnityEngine.Vector3.zero) != 0)
                                {
                                    owner.addAllSlainList(target);
                                    UnityScript.Lang.UnityRuntimeServices.Update(targetEnumerator, target);
                                }
                            }
                        }
                        YieldDefault(1);
                        break;
                    }
                }
                return false;
            }
        }
        
    }
    
    [Serializable]
    internal sealed partial class FatalStrikeGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Inputs for the fatal strike: position, direction, skill level and the owning Chameleon;
        /// GetEnumerator copies them into a new FatalStrikeEnumerator for each run.
        /// </summary>
        internal UnityEngine.Vector3 position;
        
        internal UnityEngine.Vector3 direction;
        
        internal int skillLevel;
        
        internal Chameleon owner;
        
        public FatalStrikeGenerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Chameleon self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new Chameleon.FatalStrikeGenerator.FatalStrikeEnumerator(position, direction, skillLevel, owner);
        }
        
        [Serializable]
        internal sealed partial class FatalStrikeEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Per-run copies of the generator's inputs, set by the constructor.
            /// </summary>
            internal UnityEngine.Vector3 position;
            
            internal UnityEngine.Vector3 direction;
            
            internal int skillLevel;
            
            internal Chameleon owner;
            
            public FatalStrikeEnumerator(UnityEngine.Vector3 mPos, UnityEngine.Vector3 tDir, int sLv, Chameleon self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }
        }
    }
}
