/*
 * Runs one character's fourth normal attack as a timed coroutine: it sets the attack state, waits
 * out the previous action, plays the animation and voice, then deals damage in two swings before
 * returning to standby. Before each stage it checks again that actionState is still "attack", so
 * any other code that changes the state in the meantime skips the remaining stages. Damage,
 * healing and bonus damage are only computed where mChar.isMine is true. Other clients only see
 * the animation and the hit effects that ActionEvent passes on. maxAtk, m and layer are shared by
 * both swings.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(CharacterController))]
[RequireComponent(typeof(CharacterControl))]
public partial class Bison : MonoBehaviour
{
    /// <summary>
    /// Ends at the cleanup below, which resets the state only if this attack still owns it.
    /// </summary>
    public IEnumerator onSp2()
    {
        mChar.actionState = "attack";
        mChar.myCommand = "nAttack4";
        // Waits until 1.4 s after mChar.actionTime, so the attack starts only after the previous
        // action's time has passed.
        yield return new WaitForSeconds(mChar.actionTime - Time.time + 1.4f);
        if (mChar.actionState == "attack")
        {
            PlayAnimation("nAttack4", 0f);
            animation.wrapMode = WrapMode.Once;
            mChar.addTimeOut("nAttack", 1.5f);

            yield return new WaitForSeconds(0.3f);
            if (mChar.actionState == "attack")
            {
                // A voice setting of 0 turns this off, and an unset one counts as on. Outside the
                // owner, it plays only when Game.mGameType > 4 and Game.mTeam equals
                // mOriginalLayer - 7.
                if (PlayerPrefs.GetInt("pvoice", 1) != 0)
                    if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7))
                    {
                        // The clip is loaded once and kept in the field for later calls.
                        if (!nAttack4Voice)
                            nAttack4Voice = (AudioClip)Resources.Load("GameAssets/Characters/Heroes/Bison/Voices/nAttack4", typeof(AudioClip));
                        // The owner hears it at full volume and others at 0.75.
                        if (nAttack4Voice)
                            audio.PlayOneShot(nAttack4Voice, ((mChar.isMine)) ? 1f : 0.75f);
                        else Debug.LogError("Cannot find nAttack4 voice");
                    }

                yield return new WaitForSeconds(0.2f);
                if (mChar.actionState == "attack")
                {
                    if (mChar.isMine)
                    {
                        // With this weapon, each target in the 6 by 3 area first takes 1 damage
                        // with a force of 5 pointing from the target toward this character.
                        if (mChar.weapon == "w_bsn59")
                        {
                            // The mask is the constant minus the bit for this object's own layer.
                            foreach (GameObject m in Damage.FindAreaTarget(transform.position, 6, 3, 130816 - (1 << gameObject.layer)))
                            {
                                CharacterControl ch = (CharacterControl)m.GetComponent(typeof(CharacterControl));
                                ch.RPC_AddDamage(1, -1, 0, 0, 5 * (transform.position - m.transform.position).normalized, mChar.ActorNr);
                            }
                        }
                    }

                    yield return new WaitForSeconds(0.2f);
                    if (mChar.actionState == "attack")
                    {
                        // The character moves at speed 5 during the first swing and is stopped at
                        // the second.
                        mChar.moveSpeed = 5;
                        int maxAtk = 0;
                        int bs = getBruteStrengthLv();
                        int override_ = getOverPride();
                        int scfs = mChar.getStatusLv("berserkerRush");
                        int cws = getColossalWeaponLv();
                        UnityScript.Lang.Array hitTarget = null;
                        int dmg = 0;
                        int layer = 0;
                        UnityScript.Lang.Array m = null;
                        if (mChar.isMine)
                        {
                            // normal attack
                            layer = 130816 - (1 << gameObject.layer);
                            m = Damage.FindAreaTarget(transform.position, 5 * mChar.rangeMod, 3 * mChar.rangeMod, layer);
                            // Example: with bs = 5 and atk = 100, (0.4 + 0.1) * 100 = 50 before
                            // getCritPlus. The weapon check then takes 75% of that result, rounded
                            // down.
                            int atk = getCritPlus(Mathf.FloorToInt((0.4f + bs * 0.02f) * mChar.atk));
                            if (mChar.weapon == "w_bsn59") atk = Mathf.FloorToInt(0.75f * atk);
                            foreach (GameObject j in m)
                            {
                                dmg = mChar.hit(4, j, atk, override_, override_ * 10, 0.5f * (j.transform.position - transform.position).normalized);
                                if (dmg > 0)
                                {
                                    // The hit effect is played here and also passed to ActionEvent
                                    // with the same arguments.
                                    RPC_nAttack_hit(j.transform.position + 1.5f * Vector3.up, transform.forward, 0);
                                    ActionEvent("RPC_nAttack_hit", j.transform.position + 1.5f * Vector3.up, transform.forward, 0);

                                    StartCoroutine(onNormalAttackHit(j));

                                    if (dmg > maxAtk) maxAtk = dmg;
                                }
                            }

                            if (maxAtk > 0)
                            {
                                // In this swing sp rises by one per swing that hits anything. In
                                // the second swing it rises by one per target hit.
                                mChar.sp++;
                                if (override_ != 0) onOverPride();

                                if (scfs > 0)
                                {
                                    // The heal is the smaller of (0.04·scfs + 0.04)·maxAtk and
                                    // 8·scfs, rounded up. Example: scfs = 2 and maxAtk = 200 gives
                                    // min(24, 16) = 16.
                                    int rHp = Mathf.CeilToInt(Mathf.Min((0.04f * scfs + 0.04f) * maxAtk, 8 * scfs));
                                    mChar.RPC_AddHeal(250 + scfs, rHp, 0, 0, 0, 0, mChar.ActorNr);
                                }

                                if (cws > 0)
                                {
                                    // Bonus damage goes to a larger area one unit ahead. Targets
                                    // already found by this swing's search in m are skipped. Each
                                    // other target with hp above 0 takes ceil(0.2·cws·maxAtk).
                                    // Example: cws = 2 and maxAtk = 50 gives 20.
                                    hitTarget = Damage.FindAreaTarget(transform.position + transform.forward, 8, 6, layer);
                                    foreach (GameObject k in hitTarget)
                                    {
                                        bool overlap = false;
                                        foreach (GameObject l in m)
                                        {
                                            if (l == k) overlap = true;
                                        }
                                        if (overlap == false)
                                        {
                                            CharacterControl ch = (CharacterControl)k.GetComponent(typeof(CharacterControl));
                                            if ((bool)ch)
                                                if (ch.hp > 0)
                                                    ch.RPC_AddEffectDamage(1, Mathf.CeilToInt(0.2f * cws * maxAtk), 0, 0, Vector3.zero, 0);
                                        }
                                    }

                                }
                            }
                        }

                        // maxAtk is not reset here. The second swing's checks therefore use the
                        // largest damage from both swings and still run if only the first swing
                        // hit.
                        yield return new WaitForSeconds(0.3f);
                        if (mChar.actionState == "attack")
                        {
                            mChar.moveSpeed = 0;
                            if (mChar.isMine)
                            {
                                // This uses the same mask as the first swing plus the bits with
                                // values 2 and 4, so the search also returns objects on those
                                // layers.
                                layer = 130816 - (1 << gameObject.layer) + 2 + 4;
                                m = Damage.FindAreaTarget(transform.position, 6 * mChar.rangeMod, 3 * mChar.rangeMod, layer);
                                // Example: bs = 4 and atk = 100 give (0.5 + 0.1) * 100 = 60. With
                                // the weapon check that becomes floor(0.75 * 60) = 45, and
                                // getCritPlus is applied per target.
                                int atk2 = Mathf.FloorToInt((0.5f + bs * 0.025f) * mChar.atk);
                                if (mChar.weapon == "w_bsn59") atk2 = Mathf.FloorToInt(0.75f * atk2);
                                foreach (GameObject j in m)
                                {

                                    // Compared with the first swing, this swing uses hit type 99
                                    // and one more in the third argument.
                                    dmg = mChar.hit(99, j, getCritPlus(atk2), 1 + override_, override_ * 10, 0.5f * (j.transform.position - transform.position).normalized);
                                    if (dmg > 0)
                                    {
                                        RPC_nAttack_hit(j.transform.position + 1.5f * Vector3.up, transform.forward, 0);
                                        ActionEvent("RPC_nAttack_hit", j.transform.position + 1.5f * Vector3.up, transform.forward, 0);

                                        StartCoroutine(onNormalAttackHit(j));
                                        mChar.sp++;
                                        if (dmg > maxAtk) maxAtk = dmg;
                                    }
                                }

                                if (maxAtk > 0)
                                {
                                    if (override_ != 0) onOverPride();
                                    if (scfs > 0)
                                    {
                                        int rHp = Mathf.CeilToInt(Mathf.Min((0.04f * scfs + 0.04f) * maxAtk, 8 * scfs));
                                        mChar.RPC_AddHeal(250 + scfs, rHp, 0, 0, 0, 0, mChar.ActorNr);
                                    }

                                    if (cws > 0)
                                    {
                                        hitTarget = Damage.FindAreaTarget(transform.position + transform.forward, 8, 6, layer);
                                        foreach (GameObject k in hitTarget)
                                        {
                                            bool overlap = false;
                                            foreach (GameObject l in m)
                                            {
                                                if (l == k) overlap = true;
                                            }
                                            if (overlap == false)
                                            {
                                                CharacterControl ch = (CharacterControl)k.GetComponent(typeof(CharacterControl));
                                                if ((bool)ch)
                                                    if (ch.hp > 0)
                                                        ch.RPC_AddEffectDamage(1, Mathf.CeilToInt(0.2f * cws * maxAtk), 0, 0, Vector3.zero, 0);
                                            }
                                        }

                                    }

                                    // The hit sound plays only after this second swing, choosing
                                    // between two clips by isHammer().
                                    if (isHammer())
                                        audio.PlayOneShot(hammer_hitFx1, 1f);
                                    else
                                        audio.PlayOneShot(axe_hitFx1, 1f);
                                }
                            }

                            // Recovery time before the state is released.
                            yield return new WaitForSeconds(0.5f);
                        }
                    }
                }
            }
        }

        // The command check keeps this from overwriting another action that took over while this
        // coroutine was waiting.
        if (mChar.actionState == "attack" && mChar.myCommand == "nAttack4")
        {
            mChar.actionState = "standby";
            mChar.actionTime = Time.time;
            mChar.myCommand = "none";
            // On non-owned copies, the stored positions and direction are set to the current
            // transform.
            if (!mChar.isMine)
            {
                mChar.nPosition = transform.position;
                mChar.oPosition = transform.position;
                mChar.nDirection = transform.forward;
            }
        }
    }
}
