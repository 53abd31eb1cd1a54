/*
 * Runs three of the Cat hero's skills as timed coroutines: a dagger throw, a multi-step forward
 * lunge and a reverse thrust. Each generator only stores its arguments, and each GetEnumerator
 * call builds a fresh enumerator whose MoveNext is a state machine. The default state sets up the
 * action, and each Yield records the next state and a WaitForSeconds delay before that state runs.
 * After each wait, the dagger and lunge steps check that the character's actionState is still
 * "attack" with their own myCommand, and they stop or skip ahead when it is not. Damage and the
 * network hit events come only from the client whose character isMine, while movement, animation
 * and dust effects run everywhere.
 */
using System;
using UnityEngine;
public partial class Cat : MonoBehaviour
{
    internal sealed partial class FlyingDaggerGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Arguments of the throw are kept so that every GetEnumerator call can hand them to a new
        /// enumerator; tID is later used as the index into PhotonClient.ActorNrList to find the
        /// target.
        /// </summary>
        internal Vector3 mPos;
        internal Vector3 tDir;
        internal int tID;
        internal int sLv;
        internal Cat self_;
        public FlyingDaggerGenerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
        {
            this.mPos = mPos;
            this.tDir = tDir;
            this.tID = tID;
            this.sLv = sLv;
            this.self_ = self_;
        }
        /// <summary>
        /// Starting from a new enumerator means each iteration replays the whole throw from its
        /// default state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new FlyingDaggerEnumerator(mPos, tDir, tID, sLv, self_);
        }
        internal sealed partial class FlyingDaggerEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// All working values are fields so that they survive between MoveNext calls; target is
            /// set in the default state and read again in step 3 to aim at the target's collider.
            /// </summary>
            internal GameObject target;
            internal Vector3 targetPoint;
            internal Component[] weaponRenderers;
            /// <summary>
            /// Origin, direction and rotation are computed once in step 3 and reused in step 4, so
            /// the raycasts follow the same line as the fire effects spawned earlier.
            /// </summary>
            internal Vector3 origin;
            internal Vector3 direction;
            internal Quaternion rotation;
            internal int layerMask;
            internal RaycastHit rayHit;
            internal GameObject hitObject;
            internal int hideIndex;
            internal Component[] hideList;
            internal int hideCount;
            internal int showIndex;
            internal Component[] showList;
            internal int showCount;
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int tID;
            internal int sLv;
            internal Cat self_;
            public FlyingDaggerEnumerator(Vector3 mPos, Vector3 tDir, int tID, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.tID = tID;
                this.sLv = sLv;
                this.self_ = self_;
            }
            /// <summary>
            /// Each case is one step. Yield(n, wait) stores n as the next state along with the
            /// delay, so the caller waits that long before calling MoveNext again. The entry is the
            /// default branch, followed by states 2, 3, 4, 5 and 6, and state 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // This state is reached only after step 6 has run YieldDefault(1), so any
                    // further MoveNext reports the end.
                    case 1:
                        return false;
                    case 2:
                        // If another action has replaced the throw during the first 0.2 s wait,
                        // stop here; the weapon is still visible at this point, so nothing needs
                        // to be restored.
                        if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "flyingDagger")
                            return false;
                        // Speed goes from 2 to 6 for the 0.3 s before the release.
                        self_.mChar.moveSpeed = 6f;
                        return Yield(3, new WaitForSeconds(0.3f));
                    case 3:
                        // An interruption here stops the throw before the weapon is hidden or any
                        // effect is spawned.
                        if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "flyingDagger")
                            return false;
                        // The weapon meshes are hidden while the dagger is in flight. They are
                        // stored in weaponRenderers so that step 6 can show the same renderers again.
                        weaponRenderers = self_.mChar.mWep1.GetComponentsInChildren(typeof(MeshRenderer));
                        hideIndex = 0;
                        hideList = weaponRenderers;
                        hideCount = hideList.Length;
                        for (; hideIndex < hideCount; hideIndex++)
                            ((MeshRenderer)hideList[hideIndex]).enabled = false;
                        // Daggers start 1.2 units above the given position and aim along tDir
                        // lowered by the same 1.2 units. An example: a flat tDir of (0,0,5) gives
                        // an aim of (0,-1.2,5).
                        origin = mPos + 1.2f * Vector3.up;
                        direction = tDir - 1.2f * Vector3.up;
                        // When the target still exists, the aim becomes the vector from origin to
                        // the centre of its collider bounds, because mPos + 1.2 up is the origin;
                        // tDir then only sets the facing chosen in the default state.
                        if (target != null)
                            direction = target.collider.bounds.center - mPos - 1.2f * Vector3.up;
                        // The rotation turns forward onto the aim, and it is used by the fire
                        // effects spawned below.
                        rotation = Quaternion.FromToRotation(Vector3.forward, direction);
                        // The effect prefab is loaded from Resources on first use and cached on
                        // the Cat, so later throws skip the load; if loading fails, an error is
                        // logged and neither effect nor voice plays.
                        if (self_.flyingDaggerFireEffect == null)
                            self_.flyingDaggerFireEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/flyingDagger_fire", typeof(GameObject));
                        if (self_.flyingDaggerFireEffect != null)
                            if (self_.mChar.hasSkill(403))
                            {
                                UnityEngine.Object.Instantiate(self_.flyingDaggerFireEffect, origin, rotation);
                                UnityEngine.Object.Instantiate(self_.flyingDaggerFireEffect, origin + self_.transform_0.TransformDirection(-0.6f, 0f, -0.3f), rotation);
                                UnityEngine.Object.Instantiate(self_.flyingDaggerFireEffect, origin + self_.transform_0.TransformDirection(0.6f, 0f, -0.3f), rotation);
                                // A voice plays only when the pvoice preference is not 0 (the
                                // default is 1), and only for the player's own character or when
                                // Game.mGameType is above 4 and Game.mTeam equals the character's
                                // mOriginalLayer minus 7.
                                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                    if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (self_.threeKnivesVoice1 == null)
                                            self_.threeKnivesVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/threeKnives1", typeof(AudioClip));
                                        if (self_.threeKnivesVoice1 != null)
                                            self_.audio.PlayOneShot(self_.threeKnivesVoice1, !self_.mChar.isMine ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find threeKnives1 voice");
                                    }
                                    else
                                    {
                                        if (self_.threeKnivesVoice2 == null)
                                            self_.threeKnivesVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/threeKnives2", typeof(AudioClip));
                                        if (self_.threeKnivesVoice2 != null)
                                            self_.audio.PlayOneShot(self_.threeKnivesVoice2, !self_.mChar.isMine ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find threeKnives2 voice");
                                    }
                            }
                            else
                            {
                                UnityEngine.Object.Instantiate(self_.flyingDaggerFireEffect, origin, rotation);
                                if (PlayerPrefs.GetInt("pvoice", 1) != 0 && (self_.mChar.isMine || Game.mGameType > 4 && Game.mTeam == self_.mChar.mOriginalLayer - 7))
                                    if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        if (self_.flyingDaggerVoice1 == null)
                                            self_.flyingDaggerVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/flyingDagger1", typeof(AudioClip));
                                        if (self_.flyingDaggerVoice1 != null)
                                            self_.audio.PlayOneShot(self_.flyingDaggerVoice1, !self_.mChar.isMine ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find flyingDagger1 voice");
                                    }
                                    else
                                    {
                                        if (self_.flyingDaggerVoice2 == null)
                                            self_.flyingDaggerVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/flyingDagger2", typeof(AudioClip));
                                        if (self_.flyingDaggerVoice2 != null)
                                            self_.audio.PlayOneShot(self_.flyingDaggerVoice2, !self_.mChar.isMine ? 0.75f : 1f);
                                        else
                                            Debug.LogError("Cannot find flyingDagger2 voice");
                                    }
                            }
                        else
                            Debug.LogError("Cannot find flyingDagger_fire Effect");
                        // The hit is resolved in step 4, 0.1 s after the release.
                        return Yield(4, new WaitForSeconds(0.1f));
                    case 4:
                        // If the throw was interrupted after the weapon was hidden, jump straight
                        // to step 6 so the renderers are shown again; without this the weapon
                        // would stay invisible.
                        if (self_.mChar.actionState != "attack" || self_.mChar.myCommand != "flyingDagger")
                            return Yield(6, new WaitForSeconds(0.15f));
                        // The character stands still while the daggers hit and during the 0.2 s
                        // that follows.
                        self_.mChar.moveSpeed = 0f;
                        // Only the owning client tests for hits and deals damage; other clients
                        // learn of a hit through the RPC_flyingDagger_hit event it sends.
                        if (self_.mChar.isMine)
                        {
                            // The mask clears the bit of the caster's own layer and the bits of
                            // value 2 and 4. For example, on layer 8 the sum is 256 + 6 = 262, and
                            // ~262 keeps every other bit set.
                            layerMask = ~((1 << self_.gameObject.layer) + 2 + 4);
                            rayHit = default(RaycastHit);
                            hitObject = null;
                            // Each ray reaches at most 20 units. The hit effect is played locally
                            // first and sent to other clients only when PhotonClient is
                            // initialized.
                            if (Physics.Raycast(origin, direction, out rayHit, 20f, layerMask))
                            {
                                self_.RPC_flyingDagger_hit(rayHit.point, self_.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    self_.ActionEvent("RPC_flyingDagger_hit", rayHit.point, self_.transform_0.forward, 0);
                                hitObject = rayHit.collider.gameObject;
                                // Damage is (int)(0.5 * atk + talAdjust(6 * sLv)), with 6 more
                                // inside talAdjust when skill 403 is known, so only the centre
                                // dagger gets the bonus. With atk 100 and sLv 2, talAdjust
                                // receives 12 (or 18 with the skill) and its result is added to
                                // 50. A non-zero result from hit gives one sp and calls OpenWound
                                // on the hit object.
                                if (self_.mChar.hit(300 + sLv, hitObject, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(6 * sLv + (!self_.mChar.hasSkill(403) ? 0 : 6))), 1, 0, self_.transform_0.forward) != 0)
                                {
                                    self_.mChar.sp = self_.mChar.sp + 1;
                                    self_.OpenWound(hitObject);
                                }
                            }
                            // The two side rays start from the same offsets as the side effects
                            // and run parallel to the centre ray, so one target can be struck up
                            // to three times.
                            if (self_.mChar.hasSkill(403))
                            {
                                if (Physics.Raycast(origin + self_.transform_0.TransformDirection(-0.6f, 0f, -0.3f), direction, out rayHit, 20f, layerMask))
                                {
                                    self_.RPC_flyingDagger_hit(rayHit.point, self_.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        self_.ActionEvent("RPC_flyingDagger_hit", rayHit.point, self_.transform_0.forward, 0);
                                    hitObject = rayHit.collider.gameObject;
                                    if (self_.mChar.hit(300 + sLv, hitObject, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(6 * sLv)), 1, 0, self_.transform_0.forward) != 0)
                                    {
                                        self_.mChar.sp = self_.mChar.sp + 1;
                                        self_.OpenWound(hitObject);
                                    }
                                }
                                if (Physics.Raycast(origin + self_.transform_0.TransformDirection(0.6f, 0f, -0.3f), direction, out rayHit, 20f, layerMask))
                                {
                                    self_.RPC_flyingDagger_hit(rayHit.point, self_.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        self_.ActionEvent("RPC_flyingDagger_hit", rayHit.point, self_.transform_0.forward, 0);
                                    hitObject = rayHit.collider.gameObject;
                                    if (self_.mChar.hit(300 + sLv, hitObject, (int)(0.5f * self_.mChar.atk + self_.mChar.talAdjust(6 * sLv)), 1, 0, self_.transform_0.forward) != 0)
                                    {
                                        self_.mChar.sp = self_.mChar.sp + 1;
                                        self_.OpenWound(hitObject);
                                    }
                                }
                            }
                        }
                        // After 0.2 s, the throw ends in step 5.
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        // The action is ended only if it is still this throw; if another command
                        // has taken over, its state is left alone.
                        if (self_.mChar.actionState == "attack" && self_.mChar.myCommand == "flyingDagger")
                        {
                            self_.mChar.moveSpeed = 0f;
                            self_.mChar.actionState = "standby";
                            self_.mChar.actionTime = Time.time;
                            self_.mChar.myCommand = "none";
                            // For a character owned by another client, the stored positions and
                            // direction are set to where it now stands, so they match its pose
                            // after the throw.
                            if (!self_.mChar.isMine)
                            {
                                self_.mChar.nPosition = self_.transform_0.position;
                                self_.mChar.oPosition = self_.transform_0.position;
                                self_.mChar.nDirection = self_.transform_0.forward;
                            }
                        }
                        // The weapon comes back 0.15 s later in step 6.
                        return Yield(6, new WaitForSeconds(0.15f));
                    case 6:
                        // While the invisible status is present, the weapon stays hidden. This
                        // relies on weaponRenderers having been filled in step 3, which every path
                        // to step 6 passes through.
                        if (self_.mChar.getStatus("invisible") == null)
                        {
                            showIndex = 0;
                            showList = weaponRenderers;
                            showCount = showList.Length;
                            for (; showIndex < showCount; showIndex++)
                                ((MeshRenderer)showList[showIndex]).enabled = true;
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        // In the entry step, the target is looked up by tID and converted to
                        // GameObject through the Boo runtime when the stored value has another
                        // type. The skill is dropped if no target comes back, before any state is
                        // changed.
                        object actor = PhotonClient.ActorNrList[tID];
                        if (!(actor is GameObject))
                            actor = Boo.Lang.Runtime.RuntimeServices.Coerce(actor, typeof(GameObject));
                        target = (GameObject)actor;
                        if (target == null)
                            return false;
                        targetPoint = default(Vector3);
                        self_.mChar.actionState = "attack";
                        self_.mChar.actionTime = Time.time;
                        self_.mChar.myCommand = "flyingDagger";
                        // The timeout value passed to agiAdjust is 12 + 3 * sLv, for example 18 at
                        // sLv 2.
                        self_.mChar.addTimeOut("flyingDagger", self_.mChar.agiAdjust(12f + sLv * 3));
                        // The character is snapped to the sent position and turned toward the
                        // flattened tDir, so every client starts the throw from the same pose.
                        self_.transform_0.position = mPos;
                        self_.transform_0.LookAt(mPos + Math.vFlat(tDir));
                        // Rewind restarts throw2 even if it is already playing, and wrapMode Once
                        // lets it run a single time.
                        self_.animation.Rewind();
                        self_.PlayAnimation("throw2", 0f);
                        self_.animation.wrapMode = WrapMode.Once;
                        // The character drifts slowly at speed 2 along the new facing for the
                        // first 0.2 s.
                        self_.mChar.vMovement = self_.transform_0.forward;
                        self_.mChar.moveSpeed = 2f;
                        return Yield(2, new WaitForSeconds(0.2f));
                }
            }
        }
    }
    /// <summary>
    /// The lunge arguments are stored here; each GetEnumerator call starts a new LungeEnumerator
    /// that replays the skill from its default state.
    /// </summary>
    [Serializable]
    internal sealed class ForwardLungeGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Cat owner;
        public ForwardLungeGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.ForwardLungeGenerator.LungeEnumerator(position, direction, skillLevel, owner);
        }
        /// <summary>
        /// The lunge proceeds as setup and voice, a 0.3 s wind-up, four light strikes 0.1 s apart,
        /// a finishing strike, 0.2 s at speed 6, and finally the return to standby.
        /// </summary>
        [Serializable]
        internal sealed class LungeEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int targetMask;
            internal UnityScript.Lang.Array targets;
            internal int damage;
            internal Vector3 hitPoint;
            internal CharacterControl targetControl;
            internal bool backStab;
            /// <summary>
            /// The step counter is set to 0 by state 2, and state 3 adds 1 before each further
            /// Strike, so Strike sees the values 0, 1, 2, 3 and then 4.
            /// </summary>
            internal int step;
            internal GameObject stepTarget;
            internal System.Collections.IEnumerator stepTargets;
            internal GameObject finalTarget;
            internal System.Collections.IEnumerator finalTargets;
            internal Vector3 position;
            internal Vector3 direction;
            internal int skillLevel;
            internal Cat owner;
            public LungeEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
            {
                position = mPos;
                direction = tDir;
                skillLevel = sLv;
                owner = self_;
            }
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "forwardLunge")
                            return false;
                        owner.mChar.moveSpeed = 9f;
                        // This mask selects the layers searched for targets, with the owner's own
                        // layer bit subtracted.
                        targetMask = 130816 - (1 << owner.gameObject.layer);
                        // The working fields are reset before the first strike because this
                        // enumerator holds them across every step.
                        targets = null;
                        damage = default(int);
                        hitPoint = default(Vector3);
                        targetControl = null;
                        backStab = default(bool);
                        step = 0;
                        // Strike performs the hit for the current step and returns the Yield for
                        // the next state.
                        return Strike();
                    case 3:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "forwardLunge")
                            return false;
                        // Each return to state 3 adds one more strike; once step reaches 4, Strike
                        // performs the finisher and moves on to state 4 instead.
                        step++;
                        return Strike();
                    case 4:
                        if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "forwardLunge")
                            return false;
                        // After the finisher, the lunge slows from 12 to 6 for 0.2 s.
                        owner.mChar.moveSpeed = 6f;
                        return Yield(5, new WaitForSeconds(0.2f));
                    case 5:
                        // The character returns to standby only if no other command has taken
                        // over; there is no weapon to show again, so the routine ends here.
                        if (owner.mChar.actionState == "attack" && owner.mChar.myCommand == "forwardLunge")
                        {
                            owner.mChar.moveSpeed = 0f;
                            owner.mChar.actionState = "standby";
                            owner.mChar.actionTime = Time.time;
                            owner.mChar.myCommand = "none";
                            if (!owner.mChar.isMine)
                            {
                                owner.mChar.nPosition = owner.transform_0.position;
                                owner.mChar.oPosition = owner.transform_0.position;
                                owner.mChar.nDirection = owner.transform_0.forward;
                            }
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        owner.mChar.actionState = "attack";
                        owner.mChar.actionTime = Time.time;
                        owner.mChar.myCommand = "forwardLunge";
                        // The timeout input is a fixed 30 passed through agiAdjust, with no
                        // skill-level term.
                        owner.mChar.addTimeOut("forwardLunge", owner.mChar.agiAdjust(30f));
                        owner.transform_0.position = position;
                        owner.transform_0.LookAt(position + Math.vFlat(direction));
                        owner.PlayAnimation("forwardLunge", 0f);
                        owner.animation.wrapMode = WrapMode.Once;
                        owner.mChar.vMovement = owner.transform_0.forward;
                        // The character stays put during the 0.3 s wind-up, and motion starts at
                        // speed 9 in state 2.
                        owner.mChar.moveSpeed = 0f;
                        // The voice rules match those of the dagger throw, but with the
                        // forwardLunge clips.
                        if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                            if (owner.mChar.isMine || Game.mGameType > 4 && Game.mTeam == owner.mChar.mOriginalLayer - 7)
                                if (UnityEngine.Random.Range(0, 2) == 0)
                                {
                                    if (owner.forwardLungeVoice1 == null)
                                        owner.forwardLungeVoice1 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/forwardLunge1", typeof(AudioClip));
                                    if (owner.forwardLungeVoice1 != null)
                                        owner.audio.PlayOneShot(owner.forwardLungeVoice1, !owner.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  forwardLunge1 voice");
                                }
                                else
                                {
                                    if (owner.forwardLungeVoice2 == null)
                                        owner.forwardLungeVoice2 = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Cat/Voices/forwardLunge2", typeof(AudioClip));
                                    if (owner.forwardLungeVoice2 != null)
                                        owner.audio.PlayOneShot(owner.forwardLungeVoice2, !owner.mChar.isMine ? 0.75f : 1f);
                                    else
                                        Debug.LogError("Cannot find  forwardLunge2 voice");
                                }
                        return Yield(2, new WaitForSeconds(0.3f));
                }
            }
            /// <summary>
            /// Runs one strike of the lunge: steps 0 to 3 are light strikes, and step 4 or above is
            /// the finisher. Both search a box in front of the owner with Damage.FindRecTarget,
            /// using range values scaled by rangeMod, hit each returned target, and spawn dust on
            /// every client.
            /// </summary>
            private bool Strike()
            {
                if (step >= 4)
                {
                    if (owner.mChar.actionState != "attack" || owner.mChar.myCommand != "forwardLunge")
                        return false;
                    // The finisher pushes forward at speed 12, and its search length is 4 *
                    // rangeMod where light strikes use 3 * rangeMod.
                    owner.mChar.moveSpeed = 12f;
                    if (owner.mChar.isMine)
                    {
                        // FindRecTarget returns a UnityScript Array, which is walked with the
                        // UnityScript runtime enumerator; each element is coerced to GameObject
                        // when needed.
                        targets = Damage.FindRecTarget(owner.transform_0.position, owner.transform_0.forward, 1f * owner.mChar.rangeMod, 1f * owner.mChar.rangeMod, 4f * owner.mChar.rangeMod, 2f * owner.mChar.rangeMod, targetMask);
                        finalTargets = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                        while (finalTargets.MoveNext())
                        {
                            object current = finalTargets.Current;
                            if (!(current is GameObject))
                                current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                            finalTarget = (GameObject)current;
                            // Finisher damage is (int)(0.5 * atk + talAdjust(5 * skillLevel)); for
                            // example, atk 100 and skillLevel 3 give 50 plus talAdjust(15).
                            damage = (int)(0.5f * owner.mChar.atk + owner.mChar.talAdjust(5 * skillLevel));
                            backStab = false;
                            // A back stab needs skill 413 and rotations that differ by less than
                            // 45 degrees, so the owner faces nearly the same way as the target.
                            // The target must also have a CharacterControl that is not a structure
                            // or one of the listed Type names, and the damage is then doubled
                            // after the int cast.
                            if (owner.mChar.hasSkill(413) && !(Quaternion.Angle(owner.transform_0.rotation, finalTarget.transform.rotation) >= 45f))
                            {
                                targetControl = (CharacterControl)finalTarget.GetComponent(typeof(CharacterControl));
                                UnityScript.Lang.UnityRuntimeServices.Update(finalTargets, finalTarget);
                                if (targetControl != null && targetControl.Race != eRace.Structure && targetControl.Type != "Buiten1" && targetControl.Type != "Buiten2" && targetControl.Type != "Buiten3" && targetControl.Type != "Buiten4" && targetControl.Type != "ManaVortex")
                                {
                                    damage *= 2;
                                    backStab = true;
                                }
                            }
                            // A non-zero result from hit means the strike landed: the matching
                            // effect is played locally and sent on when PhotonClient is
                            // initialized, the owner gains one sp, and OpenWound is applied.
                            if (owner.mChar.hit(99, finalTarget, damage, 3, 0, owner.transform_0.forward) != 0)
                            {
                                // The effect point is the point on the target's bounds nearest to
                                // one unit above the owner.
                                hitPoint = finalTarget.collider.ClosestPointOnBounds(owner.transform_0.position + Vector3.up);
                                UnityScript.Lang.UnityRuntimeServices.Update(finalTargets, finalTarget);
                                if (backStab)
                                {
                                    owner.RPC_backStab_hit(hitPoint, owner.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        owner.ActionEvent("RPC_backStab_hit", hitPoint, owner.transform_0.forward, 0);
                                    // The BackStab! message goes to this client's main camera
                                    // only, since this code runs only when isMine is set.
                                    Camera.main.SendMessage("newGameMessage", "BackStab!");
                                }
                                else
                                {
                                    owner.RPC_forwardLunge_hit(hitPoint, owner.transform_0.forward, 0);
                                    if (PhotonClient.IsInitialized())
                                        owner.ActionEvent("RPC_forwardLunge_hit", hitPoint, owner.transform_0.forward, 0);
                                }
                                owner.mChar.sp = owner.mChar.sp + 1;
                                owner.OpenWound(finalTarget);
                                UnityScript.Lang.UnityRuntimeServices.Update(finalTargets, finalTarget);
                            }
                        }
                    }
                    // The finisher spawns only the nAttack dust at the owner's position, without
                    // forwardLunge_dust.
                    if (owner.nAttackDustEffect == null)
                        owner.nAttackDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                    if (owner.nAttackDustEffect != null)
                        UnityEngine.Object.Instantiate(owner.nAttackDustEffect, owner.transform_0.position, owner.transform_0.rotation);
                    else
                        Debug.LogError("Cannot find nAttack_dust Effect");
                    // 0.1 s later, state 4 slows the owner down.
                    return Yield(4, new WaitForSeconds(0.1f));
                }
                if (owner.mChar.isMine)
                {
                    targets = Damage.FindRecTarget(owner.transform_0.position, owner.transform_0.forward, 1f * owner.mChar.rangeMod, 1f * owner.mChar.rangeMod, 3f * owner.mChar.rangeMod, 2f * owner.mChar.rangeMod, targetMask);
                    stepTargets = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(targets);
                    while (stepTargets.MoveNext())
                    {
                        object current = stepTargets.Current;
                        if (!(current is GameObject))
                            current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(GameObject));
                        stepTarget = (GameObject)current;
                        // Light strike damage is (int)(0.3 * atk + talAdjust(4 * skillLevel)); for
                        // example, atk 100 and skillLevel 3 give 30 plus talAdjust(12), doubled on
                        // a back stab.
                        damage = (int)(0.3f * owner.mChar.atk + owner.mChar.talAdjust(4 * skillLevel));
                        backStab = false;
                        if (owner.mChar.hasSkill(413) && !(Quaternion.Angle(owner.transform_0.rotation, stepTarget.transform.rotation) >= 45f))
                        {
                            targetControl = (CharacterControl)stepTarget.GetComponent(typeof(CharacterControl));
                            UnityScript.Lang.UnityRuntimeServices.Update(stepTargets, stepTarget);
                            if (targetControl != null && targetControl.Race != eRace.Structure && targetControl.Type != "Buiten1" && targetControl.Type != "Buiten2" && targetControl.Type != "Buiten3" && targetControl.Type != "Buiten4" && targetControl.Type != "ManaVortex")
                            {
                                damage *= 2;
                                backStab = true;
                            }
                        }
                        // Light strikes pass 309 + 2 * skillLevel as the first argument of hit and
                        // half the forward vector as the last, whereas the finisher passes 99 and
                        // the full forward vector. A target still in the box is struck again on
                        // each step.
                        if (owner.mChar.hit(309 + skillLevel * 2, stepTarget, damage, 1, 0, 0.5f * owner.transform.forward) != 0)
                        {
                            hitPoint = stepTarget.collider.ClosestPointOnBounds(owner.transform_0.position + Vector3.up);
                            UnityScript.Lang.UnityRuntimeServices.Update(stepTargets, stepTarget);
                            if (backStab)
                            {
                                owner.RPC_backStab_hit(hitPoint, owner.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    owner.ActionEvent("RPC_backStab_hit", hitPoint, owner.transform_0.forward, 0);
                                Camera.main.SendMessage("newGameMessage", "BackStab!");
                            }
                            else
                            {
                                owner.RPC_forwardLunge_hit(hitPoint, owner.transform_0.forward, 0);
                                if (PhotonClient.IsInitialized())
                                    owner.ActionEvent("RPC_forwardLunge_hit", hitPoint, owner.transform_0.forward, 0);
                            }
                            owner.mChar.sp = owner.mChar.sp + 1;
                            owner.OpenWound(stepTarget);
                            UnityScript.Lang.UnityRuntimeServices.Update(stepTargets, stepTarget);
                        }
                    }
                }
                // Every client spawns the lunge dust for each light strike. forwardLunge_dust is
                // used without loading or a null check, so it must already be set on the Cat.
                UnityEngine.Object.Instantiate(owner.forwardLunge_dust, owner.transform_0.position, owner.transform_0.rotation);
                if (owner.nAttackDustEffect == null)
                    owner.nAttackDustEffect = (GameObject)Resources.Load("GameAssets/Characters/Heroes/Cat/Effects/nAttack_dust", typeof(GameObject));
                if (owner.nAttackDustEffect != null)
                    if (Math.isOdd(step))
                        UnityEngine.Object.Instantiate(owner.nAttackDustEffect, owner.transform_0.position + owner.transform_0.TransformDirection(0.2f, 0f, 0f), owner.transform_0.rotation);
                    else
                        UnityEngine.Object.Instantiate(owner.nAttackDustEffect, owner.transform_0.position + owner.transform_0.TransformDirection(-0.2f, 0f, 0f), owner.transform_0.rotation);
                else
                    Debug.LogError("Cannot find nAttack_dust Effect");
                // State 3 runs the next strike after 0.1 s.
                return Yield(3, new WaitForSeconds(0.1f));
            }
        }
    }
    [Serializable]
    internal sealed partial class ReverseThrustGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The reverse thrust arguments are stored here and handed to a new ReverseThrustEnumerator
        /// on each GetEnumerator call.
        /// </summary>
        internal Vector3 position;
        internal Vector3 direction;
        internal int skillLevel;
        internal Cat owner;
        public ReverseThrustGenerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
        {
            position = mPos;
            direction = tDir;
            skillLevel = sLv;
            owner = self_;
        }
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Cat.ReverseThrustGenerator.ReverseThrustEnumerator(position, direction, skillLevel, owner);
        }
        [Serializable]
        internal sealed partial class ReverseThrustEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int tdq;
            internal UnityScript.Lang.Array tdr;
            internal int tds;
            internal CharacterControl tdt;
            internal bool tdu;
            internal GameObject tdv;
            internal Vector3 tdw;
            internal System.Collections.IEnumerator tdx;
            internal GameObject tdy;
            internal System.Collections.IEnumerator tdz;
            /// <summary>
            /// These copies of the constructor arguments are passed to reverseThrust on the first
            /// MoveNext.
            /// </summary>
            internal Vector3 mPos;
            internal Vector3 tDir;
            internal int sLv;
            internal Cat self_;
            public ReverseThrustEnumerator(Vector3 mPos, Vector3 tDir, int sLv, Cat self_)
            {
                this.mPos = mPos;
                this.tDir = tDir;
                this.sLv = sLv;
                this.self_ = self_;
            }
            // The body of this coroutine is Cat.reverseThrust (Cat.HeartRipperAndThrust.cs); this runs it step by step.
            private System.Collections.IEnumerator routine;
            public override bool MoveNext()
            {
                // The inner routine is created lazily on the first MoveNext, so reverseThrust does
                // not start until the enumerator is first advanced.
                if (routine == null) routine = self_.reverseThrust(mPos, tDir, sLv);
                // Each step forwards the inner routine's current value, and the as cast passes
                // null when that value is not a WaitForSeconds. The result is false once
                // reverseThrust has no more steps, and the state stays 2 throughout.
                return routine.MoveNext() && Yield(2, routine.Current as WaitForSeconds);
            }
        }
    }
}
