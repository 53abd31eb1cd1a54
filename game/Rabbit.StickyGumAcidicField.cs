/*
 * Runs the Rabbit hero's timed casts for two skills that place an effect on the ground ahead, plus
 * a delayed spawn of one of six potion prefabs. The public RPC_*_cast methods return the Usc_
 * coroutines. Each coroutine writes mChar's actionState, actionTime and myCommand, plays "mix4",
 * stands still, lunges briefly and then places the effect. On the owning client it raycasts down
 * for the ground, calls the matching RPC_*_create locally and, when PhotonClient is initialized,
 * sends it through ActionEvent. After every wait the coroutine checks that actionState is still
 * "attack" and myCommand is unchanged, so any action that overwrites those fields cancels the rest
 * of the cast.
 */
using UnityEngine;

public partial class Rabbit : MonoBehaviour
{
    /// <summary>
    /// Waits 0.4 s, spawns castLight at tPosition, then creates the potion prefab chosen by
    /// selectedNumber (1 to 6) at the same spot and initializes its Rabbit_potion.
    /// </summary>
    System.Collections.IEnumerator Usc_CreatePot(UnityEngine.Vector3 tPosition,int tID,int selectedNumber)
    {
        yield return new WaitForSeconds(0.4f);

        UnityEngine.Object.Instantiate(this.castLight, tPosition, UnityEngine.Quaternion.identity);

        UnityEngine.GameObject ins = null;

        switch (selectedNumber)
        {
            case 1:
                // The prefab is loaded from Resources only while the cached field is empty and is
                // instantiated only if that load succeeded; cases 2 to 6 repeat this with their
                // own field and path.
                if (!this.randomPot1Prefab)
                    this.randomPot1Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot1");
                if (this.randomPot1Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot1Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
            case 2:
                if (!this.randomPot2Prefab)
                    this.randomPot2Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot2");
                if (this.randomPot2Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot2Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
            case 3:
                if (!this.randomPot3Prefab)
                    this.randomPot3Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot3");
                if (this.randomPot3Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot3Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
            case 4:
                if (!this.randomPot4Prefab)
                    this.randomPot4Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot4");
                if (this.randomPot4Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot4Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
            case 5:
                if (!this.randomPot5Prefab)
                    this.randomPot5Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot5");
                if (this.randomPot5Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot5Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
            case 6:
                if (!this.randomPot6Prefab)
                    this.randomPot6Prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Effects/randomPot6");
                if (this.randomPot6Prefab)
                    ins = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.randomPot6Prefab, tPosition, UnityEngine.Quaternion.identity);
                break;
        }

        // Every spawned potion is recorded in potions.
        this.potions.Add(ins);

        // Expects the instance to carry a Rabbit_potion component.
        Rabbit_potion script = (Rabbit_potion)ins.GetComponent(typeof(Rabbit_potion));

        // A base value of 60 goes through mChar.chaAdjust before reaching the potion; tID and the
        // caster's ActorNr are passed along unchanged.
        script.Init(this.mChar.chaAdjust(60), tID, this.mChar.ActorNr);
    }

    /// <summary>
    /// Returns the coroutine without starting it, so the caller has to run it.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_stickyGum_cast(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int tID,int sLv) { return Usc_StickyGum(mPos, tDir, sLv); }

    /// <summary>
    /// Timeline if nothing interrupts it: 0.4 s windup at speed 0, 0.1 s lunge at speed 5, then
    /// placement and voice, then 0.3 s recovery before standby, 0.8 s in all.
    /// </summary>
    System.Collections.IEnumerator Usc_StickyGum(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int sLv)
    {
        // These values act as the cast's marker; every later stage compares actionState and
        // myCommand against them.
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "stickyGum";

        this.mTransform.position = mPos;
        // Snaps the caster to the given mPos and faces along tDir after Math.vFlat, so placement
        // below starts from the position passed in.
        this.mTransform.LookAt(mPos + Math.vFlat(tDir));

        // Rewinding first restarts "mix4" from its beginning even if it was already playing;
        // WrapMode.Once lets it play a single pass.
        this.animation.Rewind();
        this.PlayAnimation("mix4", 0.2f);
        this.animation.wrapMode = UnityEngine.WrapMode.Once;

        this.mChar.vMovement = this.mTransform.forward;
        this.mChar.moveSpeed = 0;

        yield return new WaitForSeconds(0.4f);

        // If another action replaced this one during the wait, the coroutine stops here without
        // touching the state or resetting to standby.
        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "stickyGum")
        {
            // Speed 5 holds only for the next 0.1 s wait and is set back to 0 right after.
            this.mChar.moveSpeed = 5f;

            yield return new WaitForSeconds(0.1f);

            if (this.mChar.actionState == "attack" && this.mChar.myCommand == "stickyGum")
            {

                this.mChar.moveSpeed = 0;
                // Only the owning client works out the placement and damage and triggers creation.
                if (this.mChar.isMine)
                {
                    UnityEngine.RaycastHit tHit = new UnityEngine.RaycastHit();
                    // The target is 2 units ahead of mPos along the facing. The ray starts 2 units
                    // above it and goes 4 units down against layer 0 only, so ground from 2 above
                    // to 2 below the target is found. On a miss the raw point and an up normal are
                    // kept.
                    UnityEngine.Vector3 vPos = mPos + ((UnityEngine.Component)this).transform.forward * 2;
                    UnityEngine.Vector3 vNrm = UnityEngine.Vector3.up;

                    int damage = this.mChar.chaAdjust(12);

                    if (UnityEngine.Physics.Raycast(vPos + UnityEngine.Vector3.up * 2, -(UnityEngine.Vector3.up), out tHit, 4, 1 << 0))
                    {
                        vPos = tHit.point;
                        // Vector3.Min caps each axis separately: a normal of (0.5, 0.8, -0.3)
                        // becomes (0.2, 0.8, -0.3), so only positive x and z tilt is limited.
                        vNrm = UnityEngine.Vector3.Min(tHit.normal, new UnityEngine.Vector3(0.2f, 1, 0.2f));
                    }

                    // Creates the effect locally first, then sends it with sLv appended to the
                    // event name, so level 3 gives "RPC_stickyGum_create3".
                    this.RPC_stickyGum_create(vPos, vNrm, damage, sLv);

                    if (PhotonClient.IsInitialized())
                        this.ActionEvent("RPC_stickyGum_create" + sLv, vPos, vNrm, damage);
                }

                // The voice needs the "pvoice" preference to be non-zero, which it is by default
                // when unset. The caster must also be local, or Game.mGameType must be above 4
                // with Game.mTeam equal to mOriginalLayer minus 7.
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7)))
                    {
                        // Integer Random.Range(0, 2) returns 0 or 1, so clip 2 plays half the
                        // time, but never while a "rapidTrance" status is present; otherwise clip
                        // 1 plays.
                        if (UnityEngine.Random.Range(0, 2) != 0 && this.mChar.getStatus("rapidTrance") == null)
                        {
                            if (!this.stickyGum2Voice)
                                this.stickyGum2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/stickyGum2", typeof(UnityEngine.AudioClip));

                            if (this.stickyGum2Voice)
                                ((UnityEngine.Component)this).audio.PlayOneShot(this.stickyGum2Voice, this.mChar.isMine ? 1 : 0.75f);
                            else
                                Debug.LogError("Cannot find stickyGum2 voice");
                        }
                        else
                        {
                            if (!this.stickyGum1Voice)
                                this.stickyGum1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/stickyGum1", typeof(UnityEngine.AudioClip));

                            if (this.stickyGum1Voice)
                                ((UnityEngine.Component)this).audio.PlayOneShot(this.stickyGum1Voice, this.mChar.isMine ? 1 : 0.75f);
                            else
                                Debug.LogError("Cannot find stickyGum1 voice");
                        }
                    }

                // Returns to standby and stores the current position in nPosition only if this
                // cast is still the active action after the recovery wait.
                yield return new WaitForSeconds(0.3f);

                if (this.mChar.actionState == "attack" && this.mChar.myCommand == "stickyGum")
                {
                    this.mChar.actionState = "standby";
                    this.mChar.actionTime = Time.time;
                    this.mChar.myCommand = "none";

                    this.mChar.nPosition = this.mTransform.position;
                }
            }
        }
        yield break;
    }

    /// <summary>
    /// Returns the acidicField coroutine unstarted, like the stickyGum wrapper.
    /// </summary>
    public virtual System.Collections.IEnumerator RPC_acidicField_cast(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int tID,int sLv) { return Usc_AcidicField(mPos, tDir, sLv); }

    /// <summary>
    /// Follows the same stages and timing as Usc_StickyGum under the command "acidicField", but it
    /// passes the caster's forward to the create call and not a surface normal.
    /// </summary>
    System.Collections.IEnumerator Usc_AcidicField(UnityEngine.Vector3 mPos,UnityEngine.Vector3 tDir,int sLv)
    {
        this.mChar.actionState = "attack";
        this.mChar.actionTime = Time.time;
        this.mChar.myCommand = "acidicField";

        this.mTransform.position = mPos;
        this.mTransform.LookAt(mPos + Math.vFlat(tDir));

        this.animation.Rewind();
        this.PlayAnimation("mix4", 0.2f);
        this.animation.wrapMode = UnityEngine.WrapMode.Once;

        this.mChar.vMovement = this.mTransform.forward;
        this.mChar.moveSpeed = 0;

        yield return new WaitForSeconds(0.4f);

        if (this.mChar.actionState == "attack" && this.mChar.myCommand == "acidicField")
        {
            this.mChar.moveSpeed = 5f;

            yield return new WaitForSeconds(0.1f);

            if (this.mChar.actionState == "attack" && this.mChar.myCommand == "acidicField")
            {

                this.mChar.moveSpeed = 0;
                if (this.mChar.isMine)
                {
                    UnityEngine.RaycastHit tHit = new UnityEngine.RaycastHit();
                    UnityEngine.Vector3 vPos = mPos + ((UnityEngine.Component)this).transform.forward * 2;

                    var damage = this.mChar.chaAdjust(12);

                    // Only the hit point is taken; on a miss the point stays 2 units ahead at mPos
                    // height.
                    if (UnityEngine.Physics.Raycast(vPos + UnityEngine.Vector3.up * 2, -(UnityEngine.Vector3.up), out tHit, 4, 1 << 0))
                        vPos = tHit.point;

                    // The field's direction is the caster's facing, so it is the same whatever the
                    // slope of the ground.
                    this.RPC_acidicField_create(vPos, this.mTransform.forward, damage, sLv);

                    if (PhotonClient.IsInitialized())
                        this.ActionEvent("RPC_acidicField_create" + sLv, vPos, this.mTransform.forward, damage);
                }

                // Uses the same voice rules as the sticky gum cast: preference, ownership or team
                // match, and the 50/50 choice blocked by "rapidTrance".
                if (UnityEngine.PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (this.mChar.isMine || (Game.mGameType > 4 && Game.mTeam == (this.mChar.mOriginalLayer - 7)))
                    {
                        if (UnityEngine.Random.Range(0, 2) != 0 && this.mChar.getStatus("rapidTrance") == null)
                        {
                            if (!this.acidicField2Voice)
                                this.acidicField2Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/acidicField2", typeof(UnityEngine.AudioClip));

                            if (this.acidicField2Voice)
                                ((UnityEngine.Component)this).audio.PlayOneShot(this.acidicField2Voice, this.mChar.isMine ? 1 : 0.75f);
                            else
                                Debug.LogError("Cannot find acidicField2 voice");
                        }
                        else
                        {
                            if (!this.acidicField1Voice)
                                this.acidicField1Voice = (UnityEngine.AudioClip)UnityEngine.Resources.Load("GameAssets/Characters/Heroes/Rabbit/Voices/acidicField1", typeof(UnityEngine.AudioClip));

                            if (this.acidicField1Voice)
                                ((UnityEngine.Component)this).audio.PlayOneShot(this.acidicField1Voice, this.mChar.isMine ? 1 : 0.75f);
                            else
                                Debug.LogError("Cannot find acidicField1 voice");
                        }
                    }

                yield return new WaitForSeconds(0.3f);

                // Reset happens only if no other action took over during the 0.3 s recovery.
                if (this.mChar.actionState == "attack" && this.mChar.myCommand == "acidicField")
                {
                    this.mChar.actionState = "standby";
                    this.mChar.actionTime = Time.time;
                    this.mChar.myCommand = "none";

                    this.mChar.nPosition = this.mTransform.position;
                }
            }
        }
        yield break;
    }

}
