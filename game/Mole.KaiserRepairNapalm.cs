/*
 * Runs three networked Mole abilities as coroutine RPCs: turning into a summoned robot, a
 * channelled heal on one target, and a mortar volley whose shells burn an area. Each ability
 * writes actionState and myCommand on mChar, and after every yield it checks that pair again, so
 * any other action that takes over stops the rest of the sequence. Only the owning client
 * (mChar.isMine) decides cancels, spawns shells and deals damage. It sends follow-up RPCs to the
 * others through ActionEvent. Prefabs and voice clips are loaded on first use and cached in
 * fields, and actors are looked up by number in PhotonClient.ActorNrList.
 */
using System.Collections;
using UnityEngine;

public partial class Mole : MonoBehaviour {
    [RPC]
    public IEnumerator RPC_kingKaiser(Vector3 sPos, Vector3 sDir, int tarID) {
        // Only the owner who is also the local player spends the item and refreshes the menu;
        // every other client running this RPC just spawns the robot.
        if (mChar.isMine && gameObject == Game.mPlayer) { CharacterData.current.removeInventory("m_kbt1", 1); if (gameGui) gameGui.ResetItemMenu(); }
        // The prefab is cached after the first load, so the colour is picked once per Mole. The
        // value Math.div returns for Skin and 100 picks the variant, and anything other than 1 to
        // 5 loads the _t prefab.
        if (!kingKaiserPrefab) { int kSkin = Math.div(mChar.Skin, 100f); if (kSkin == 1) kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_r", typeof(GameObject)) as GameObject; else if (kSkin == 2) kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_g", typeof(GameObject)) as GameObject; else if (kSkin == 3) kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_b", typeof(GameObject)) as GameObject; else if (kSkin == 4) kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_k", typeof(GameObject)) as GameObject; else if (kSkin == 5) kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_w", typeof(GameObject)) as GameObject; else kingKaiserPrefab = Resources.Load("GameAssets/Characters/Robots/KingKaiser/KingKaiser_t", typeof(GameObject)) as GameObject; }
        GameObject kInst = null;
        if (kingKaiserPrefab) {
            // hlv is passed as the same third argument to the transform status on the robot and
            // the hide status on the Mole, so the two statuses match.
            int hlv = mChar.chaAdjust(240);
            kInst = Instantiate(kingKaiserPrefab, sPos, Quaternion.LookRotation(sDir)) as GameObject;
            // The robot takes the Mole's name, tag and layer, so it counts as the same player and
            // team.
            kInst.name = gameObject.name;
            kInst.tag = "Player";
            kInst.layer = gameObject.layer;
            CharacterControl kChar = kInst.GetComponent(typeof(CharacterControl)) as CharacterControl;
            if (kChar != null) {
                // The robot is a separate network actor registered under tarID, not under the
                // Mole's ActorNr.
                kChar.ActorNr = tarID;
                kChar.Name = mChar.Name;
                kChar.ownerName = mChar.ownerName;
                kChar.ownerID = mChar.ownerID;
                kChar.ownerGuild = mChar.ownerGuild;
                kChar.mGuildIcon = mChar.mGuildIcon;
                kChar.mGuildRankIcon = mChar.mGuildRankIcon;
                kChar.isPlayer = true;
                kChar.isControlled = true;
                kChar.isSummon = false;
                // Ownership comes from comparing the owner UID with the local player, not from the
                // Mole's own isMine.
                if (kChar.ownerID == PlayerData.UID) kChar.isMine = true; else kChar.isMine = false;
                kChar.isTransform = true;
                kChar.mTransformer = gameObject;
                kChar.mOriginalLayer = mChar.mOriginalLayer;
                kChar.Skin = mChar.Skin;
                kChar.nPosition = sPos;
                kChar.nSpeed = 0;
                int heavyLv = getHeavyBuiltLv();
                // Heavy-built level scales max hp and refills hp. For example, level 2 gives 1 +
                // 0.5 * 2 = 2, so an mhp of 1000 becomes 2000.
                if (heavyLv > 0)kChar.hp = kChar.mhp = Mathf.CeilToInt(kChar.mhp * (1 + 0.5f * (heavyLv)));
            }
            // An ID already in the table has its old object destroyed and replaced, so each actor
            // number keeps a single object; otherwise the ID is added.
            if (PhotonClient.ActorNrList[tarID] != null) {
                Debug.LogError("ActorNr: " + tarID + " already existed");
                GameObject tInst = PhotonClient.ActorNrList[tarID] as GameObject;
                Destroy(tInst);
                PhotonClient.ActorNrList[tarID] = kInst;
            }
            else PhotonClient.ActorNrList.Add(tarID, kInst);
            KingKaiser kKaiser = kInst.GetComponent(typeof(KingKaiser)) as KingKaiser;
            // The summon coroutine runs on the robot's own component, so its lifetime follows the
            // robot.
            if (kKaiser) kKaiser.StartCoroutine(kKaiser.summon(getKaiserLv()));
            // Camera colour ramp and motion blur are applied only on the machine whose player this
            // Mole is.
            if (gameObject == Game.mPlayer) {
                CameraEffect camEffect = Camera.main.GetComponent(typeof(CameraEffect)) as CameraEffect;
                camEffect.AddColorRamp("kaiserRamp", "none", 0, new Vector4(0, 0.5f, 0.2f, 0.1f));
                camEffect.AddMotionBlur(9, 3, 3, new Vector4(0.5f, 0.5f, 0, 0), "speedMask", new Vector4(2f, 0.3f, 0.3f, 0.1f));
            }
            kChar.StartCoroutine(kChar.addStatus("transform", 1, hlv, 0, mChar.ActorNr));
            // A voice plays only when voices are enabled and the caster is the owner, or a
            // teammate in game types above 4. Each of the two clips has a 50/50 chance, and others
            // hear it at 0.75 volume.
            if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) if (Random.Range(0, 2) == 0) { if (!kingKaiser1Voice) kingKaiser1Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/kingKaiser1", typeof(AudioClip)) as AudioClip; if (kingKaiser1Voice) audio.PlayOneShot(kingKaiser1Voice, !mChar.isMine ? 0.75f : 1); else Debug.LogError("Cannot find kingKaiser1 voice"); }
                    else { if (!kingKaiser2Voice) kingKaiser2Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/kingKaiser2", typeof(AudioClip)) as AudioClip; if (kingKaiser2Voice) audio.PlayOneShot(kingKaiser2Voice, !mChar.isMine ? 0.75f : 1); else Debug.LogError("Cannot find kingKaiser2 voice"); }
            mChar.actionState = "kingKaiser";
            mChar.mTransformChar = kChar;
            // The Mole is hidden while the robot acts for it, and mTransformChar points at the
            // robot.
            mChar.StartCoroutine(mChar.addStatus("hide", 1, hlv, 0, mChar.ActorNr));
        }
        else { Debug.LogError("cannot find kingKaiser"); yield break; }
        // Each frame the Mole is moved onto the robot. When the robot is destroyed, Unity's null
        // check ends the loop and the Mole reappears at the robot's last position.
        while (kInst) { transform.position = kInst.transform.position; yield return null; }
        mChar.removeStatus("hide");
        mChar.mTransformChar = null;
        mChar.actionState = "standby";
        mChar.actionTime = Time.time;
        mChar.myCommand = "none";
        // nPosition is reset to the current spot so network movement doesn't pull the Mole back to
        // where it stood before the transform.
        mChar.nPosition = transform.position;

    }

    /// <summary>
    /// Channelled heal. After a one-second windup it heals the target by 150 once per second, at 1
    /// sp per tick, for as long as the state stays attack/advanceRepair.
    /// </summary>
    [RPC]
    public IEnumerator RPC_advanceRepair(Vector3 mPos, Vector3 tDir, int tID) {
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "advanceRepair";
        mChar.addTimeOut("advanceRepair", mChar.agiAdjust(30));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("advanceRepair", 0.2f);
        animation.wrapMode = WrapMode.Loop;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        if (PlayerPrefs.GetInt("pvoice", 1) != 0) if (mChar.isMine || (Game.mGameType > 4 && Game.mTeam == mChar.mOriginalLayer - 7)) if (Random.Range(0, 2) == 0) { if (!advanceRepair1Voice) advanceRepair1Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/advanceRepair1", typeof(AudioClip)) as AudioClip; if (advanceRepair1Voice) audio.PlayOneShot(advanceRepair1Voice, !mChar.isMine ? 0.75f : 1); else Debug.LogError("Cannot find advanceRepair1 voice"); }
                    else { if (!advanceRepair2Voice) advanceRepair2Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/advanceRepair2", typeof(AudioClip)) as AudioClip; if (advanceRepair2Voice) audio.PlayOneShot(advanceRepair2Voice, !mChar.isMine ? 0.75f : 1); else Debug.LogError("Cannot find advanceRepair2 voice"); }
        if (!bigCastRingEffect) bigCastRingEffect = Resources.Load("GameAssets/Characters/Heroes/Bat/Effects/bigCast_ring", typeof(GameObject)) as GameObject;
        if (bigCastRingEffect) mChar.createEffect(bigCastRingEffect, myTransform.position, myTransform.rotation);
        else Debug.LogError("Cannot find advanceRepair_ring effect");
        // Any action that replaces this state during the windup means the heal never starts.
        yield return new WaitForSeconds(1);
        if (mChar.actionState == "attack" && mChar.myCommand == "advanceRepair") { // be healed
            GameObject tInst = null;
            CharacterControl tChar = null;
            CharacterController tChac = null;
            // A tID of 0 leaves tInst and tChar null, so the owner cancels on the first loop pass.
            if (tID != 0) tInst = (PhotonClient.ActorNrList[tID] as GameObject);
            if (tInst) { tChar = (CharacterControl)tInst.GetComponent(typeof(CharacterControl)); tChac = (CharacterController)tInst.GetComponent(typeof(CharacterController)); }
            // The first tick comes one second after the windup, two seconds after the cast.
            float nextTickTime = Time.time + 1;
            while (mChar.actionState == "attack" && mChar.myCommand == "advanceRepair") { // keep healing
                if (mChar.isMine) {
                    // Distance is measured from the centres minus the target's controller radius.
                    // For example, centres 3.5 apart with radius 0.5 give 3, which is at least 2,
                    // so the heal is cancelled with a message.
                    if (tChac) if ((tInst.transform.position - myTransform.position).magnitude - tChac.radius >= 2) {
                            Camera.main.SendMessage("newGameMessage", "Target too far");
                            RPC_advanceRepair0(myTransform.position, myTransform.forward, 0);
                            if (PhotonClient.IsInitialized()) ActionEvent("RPC_advanceRepair0", myTransform.position, myTransform.forward, 0);
                            yield break;
                        }
                    // Cancels when the target is gone, sp is below 5, or movement keys are pressed
                    // while chat is closed. The cancel runs locally and is broadcast, which
                    // changes the state and so ends this loop on every client.
                    if (!tChar || mChar.sp < 5 || (!Chat.ChatActive && (Input.GetAxisRaw("Vertical") != 0 || Input.GetAxisRaw("Horizontal") != 0))) {
                        RPC_advanceRepair0(myTransform.position, myTransform.forward, 0);
                        if (PhotonClient.IsInitialized()) ActionEvent("RPC_advanceRepair0", myTransform.position, myTransform.forward, 0);
                        yield break;
                    }
                }
                // Every client running the loop keeps its own tick timer and applies the heal
                // locally.
                if (nextTickTime <= Time.time) { // healRing tick process
                    nextTickTime = Time.time + 1;
                    // Starting at sp 7, ticks leave 6, 5 and then 4. The check on the next pass
                    // sees 4 < 5 and cancels.
                    mChar.sp -= 1;
                    if (tChar.hp > 0) {
                        // Healing is capped at mhp, so hp 900 of 1000 becomes 1000. Targets at 0
                        // hp or below are not healed.
                        tChar.hp = Mathf.Min(tChar.hp + 150, tChar.mhp);
                        Damage.displayHeal(tChac.bounds.center + 0.5f * tChac.height * Vector3.up, 150, mChar.ActorNr);
                    }
                }
                // Cancel checks and tick checks run once per physics step.
                yield return new WaitForFixedUpdate();
            }
            yield return new WaitForSeconds(0.2f);
            if (mChar.actionState == "attack" && mChar.myCommand == "advanceRepair") { // end of attack
                mChar.moveSpeed = 0;
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                // Non-owners set their network targets to the current transform so interpolation
                // holds the Mole where it stopped.
                if (!mChar.isMine) {
                    mChar.nPosition = transform.position;
                    mChar.oPosition = transform.position;
                    mChar.nDirection = transform.forward;
                }
            }
        }
    }

    /// <summary>
    /// Mortar volley. After a 0.3 s windup the weapon fires five shells toward the target, then
    /// after another 0.3 s the Mole returns to standby.
    /// </summary>
    [RPC]
    public IEnumerator RPC_napalm(Vector3 mPos, Vector3 tDir, int tID) {
        // The target's position is read once here, so the shells aim where the target stood at
        // cast time.
        GameObject target = PhotonClient.ActorNrList[tID] as GameObject;
        Vector3 tPos = target.transform.position;
        mChar.actionState = "attack";
        mChar.actionTime = Time.time;
        mChar.myCommand = "napalm";
        mChar.addTimeOut("napalm", mChar.agiAdjust(150));
        transform.position = mPos;
        transform.LookAt(mPos + Math.vFlat(tDir));
        PlayAnimation("mortarShot", 0.2f);
        animation.wrapMode = WrapMode.Once;
        mChar.vMovement = transform.forward;
        mChar.moveSpeed = 0;
        if (!mortarShot2Voice) mortarShot2Voice = Resources.Load("GameAssets/Characters/Heroes/Mole/Voices/mortarShot2", typeof(AudioClip)) as AudioClip;
        if (mortarShot2Voice) audio.PlayOneShot(mortarShot2Voice, !mChar.isMine ? 0.75f : 1);
        else Debug.LogError("Cannot find mortarShot2 voice");
        yield return new WaitForSeconds(0.3f);
        if (mChar.actionState == "attack" && mChar.myCommand == "napalm") { // fire animation
            if (mChar.mWep1 && mChar.mWep1.animation) { mChar.mWep1.animation.Rewind(); mChar.mWep1.animation.Play("fire"); }
            // A default local-space offset stands in for the fire point. It is replaced by the
            // weapon's firePoint child, taken as an offset from mPos, when that child exists.
            Vector3 vFirePoint = transform.TransformDirection(new Vector3(0.2f, 1f, 0.6f));
            Transform tFirePoint = Math.findChildObject(mChar.mWep1.transform, "firePoint");
            if (tFirePoint) vFirePoint = tFirePoint.transform.position - mPos;
            if (!napalmRingEffect) napalmRingEffect = Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/napalm_ring", typeof(GameObject)) as GameObject;
            if (napalmRingEffect) mChar.createEffect(napalmRingEffect, mPos + vFirePoint, transform.rotation); else Debug.LogError("Cannot find napalm_ring");
            if (mChar.isMine) {
                // Only the owner fires; the others receive each shell through ActionEvent. Shell 0
                // aims straight, and shells 1 to 4 add ±5 on x and z. For example, an aim of (0,
                // y, 10) becomes (-5, y, 5) for s = 1.
                for (int s = 0; s < 5; s++) {
                    Vector3 ePos = mPos + vFirePoint;
                    Vector3 eDir = tPos - ePos;
                    switch (s) {
                        case 1: eDir += new Vector3(-5, 0, -5); break;
                        case 2: eDir += new Vector3(-5, 0, 5); break;
                        case 3: eDir += new Vector3(5, 0, -5); break;
                        case 4: eDir += new Vector3(5, 0, 5); break;
                        default: break; }
                    RPC_napalm_fire(ePos, eDir, 0);
                    if (PhotonClient.IsInitialized()) ActionEvent("RPC_napalm_fire", ePos, eDir, 0);
                }
            }
            yield return new WaitForSeconds(0.3f);
            // The weapon is put back on its root clip when one exists, even if the attack was
            // interrupted.
            if (mChar && mChar.mWep1 && mChar.mWep1.animation && mChar.mWep1.animation["root"]) mChar.mWep1.animation.Play("root");
            if (mChar.actionState == "attack" && mChar.myCommand == "napalm") { // end of attack
                mChar.moveSpeed = 0;
                mChar.actionState = "standby";
                mChar.actionTime = Time.time;
                mChar.myCommand = "none";
                if (!mChar.isMine) { mChar.nPosition = transform.position; mChar.oPosition = transform.position; mChar.nDirection = transform.forward; }
            }
        }
    }

    /// <summary>
    /// Impact. Every client shows the hit effect. The owner then deals six damage pulses 0.5 s
    /// apart: the first with base 30, the other five with base 5, each passed through talAdjust.
    /// </summary>
    [RPC]
    public IEnumerator RPC_napalm_hit(Vector3 hitPos, Vector3 hitDir) {
        if (!napalmHitEffect) napalmHitEffect = Resources.Load("GameAssets/Characters/Heroes/Mole/Effects/napalm_hit", typeof(GameObject)) as GameObject;
        if (napalmHitEffect) Instantiate(napalmHitEffect, hitPos, Quaternion.LookRotation(hitDir));
        else Debug.LogError("Cannot find napalm_hit");
        if (mChar.isMine) {
            for (int s = 0; s < 6; s++) {
                // Radius is 4 plus the extra-powder level, read again on every pulse. For example,
                // level 2 gives 6.
                float splashRange = (4 + getExtraPowderLv());
                // Subtracts the bit for the Mole's own layer from the constant mask passed to
                // FindAreaTarget.
                int glayer = 130816 - (1 << gameObject.layer);
                UnityScript.Lang.Array tArray = Damage.FindAreaTarget(hitPos, splashRange, 4, glayer);
                int hitDmg = mChar.talAdjust(s == 0 ? 30 : 5);
                foreach (GameObject Target in tArray) {
                    CharacterControl tChar = (CharacterControl)Target.GetComponent(typeof(CharacterControl));
                    // Robots and structures are skipped. Damage goes out with type 31, with the
                    // caster's ActorNr as the source.
                    if (tChar && tChar.Race != eRace.Robots && tChar.Race != eRace.Structure) tChar.RPC_AddDamage(31, hitDmg, 0, 0, Vector3.zero, mChar.ActorNr);
                }
                yield return new WaitForSeconds(0.5f);
            }
        }
    }

}
