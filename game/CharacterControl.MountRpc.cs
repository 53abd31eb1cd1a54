/*
 * Replaces this character with a spawned mount body when a networked mount request arrives. It
 * reads a command, a scaled position and a scaled direction from the hashtable, then plays a mount
 * effect and picks a prefab by command. The mount is instantiated and registered in
 * PhotonClient.ActorNrList under the sent actor number, and this character's identity and owner
 * fields are copied onto the mount's CharacterControl. This body is then hidden with a status, and
 * the main camera, GUI and Game.mPlayer are pointed at the mount. Last, this transform moves onto
 * the mount and waits one fixed update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

public partial class CharacterControl : UnityEngine.MonoBehaviour
{
    [UnityEngine.RPC]
    public virtual IEnumerator mountRPC(System.Collections.Hashtable data)
    {
        // Slots are read by fixed integer keys. A missing command key yields null, which the
        // switch below sends to its default case.
        string command = (((string) (data[120])));
        // Each component is multiplied by 0.02, so a sent value of 150 gives 3 units.
        UnityEngine.Vector3 mPosition = 0.02f * new UnityEngine.Vector3(RuntimeServices.UnboxSingle(data[122]), RuntimeServices.UnboxSingle(data[123]), RuntimeServices.UnboxSingle(data[124]));
        // Direction components are multiplied by 0.005, so a sent 200 gives 1; the result feeds
        // LookRotation when the mount is spawned.
        UnityEngine.Vector3 mDirection = 0.005f * new UnityEngine.Vector3(RuntimeServices.UnboxSingle(data[126]), RuntimeServices.UnboxSingle(data[127]), RuntimeServices.UnboxSingle(data[128]));
        // Actor number that keys the new mount body in PhotonClient.ActorNrList.
        int ActorNr = ((int) (data[129]));
        UnityEngine.GameObject P;
        // fx
        actionState = "mount";
        actionTime = UnityEngine.Time.time;
        myCommand = command;
        // nPosition keeps where this body stood at the moment of mounting.
        nPosition = mTransform.position;
        UnityEngine.GameObject effect = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Effects/Special/mount", typeof(UnityEngine.GameObject));
        // The effect spawns only if the resource loaded, at this body's current position rather
        // than at mPosition.
        if (effect) UnityEngine.Object.Instantiate(effect, mTransform.position, UnityEngine.Quaternion.identity);
        // end fx
        switch (command)
        {
            // Most commands append Stringf.getLower(Type) to pick a per-type variant of the mount
            // prefab.
            case "all1": P = Game.LoadMount("MupoMount1_" + Stringf.getLower(Type)); break;
            case "all2": P = Game.LoadMount("MupoMount2_" + Stringf.getLower(Type)); break;
            case "all3": P = Game.LoadMount("PvpMount1_" + Stringf.getLower(Type)); break;
            case "all4": P = Game.LoadMount("PvpMount2_" + Stringf.getLower(Type)); break;
            case "all5": P = Game.LoadMount("ChampionMount_" + Stringf.getLower(Type)); break;
            case "all6": P = Game.LoadMount("CaravanMount_" + Stringf.getLower(Type)); break;
            case "all7": P = Game.LoadMount("DeathMount_" + Stringf.getLower(Type)); break;
            // all9, mol2 and mol3 load one shared prefab whatever the Type.
            case "all9": P = Game.LoadMount("RangerRobotMount"); break;
            case "mol2": P = Game.LoadMount("MoleTank"); break;
            case "mol3": P = Game.LoadMount("GigaCannon"); break;
            case "bug1": P = Game.LoadMount("LionBugMount_" + Stringf.getLower(Type)); break;
            case "bug2": P = Game.LoadMount("WormBugMount_" + Stringf.getLower(Type)); break;
            case "dun1": P = Game.LoadMount("CrabBugMount_" + Stringf.getLower(Type)); break;
            case "dun2": P = Game.LoadMount("DeadBullMount_" + Stringf.getLower(Type)); break;
            case "dun3": P = Game.LoadMount("IcePenguinMount_" + Stringf.getLower(Type)); break;
            case "ktg5": P = Game.LoadMount("KrathongMount_" + Stringf.getLower(Type)); break;
            // Unknown commands, null included, load a Mupo1_ prefab straight from Resources
            // instead of through Game.LoadMount.
            default: P = (UnityEngine.GameObject)UnityEngine.Resources.Load("GameAssets/Characters/Mounts/MupoMount/Mupo1_" + Stringf.getLower(Type), typeof(UnityEngine.GameObject)); break;
        }
        if (!P) UnityEngine.Debug.LogError("cannot find mount prefab");
        UnityEngine.GameObject pmt = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(P, mPosition, UnityEngine.Quaternion.LookRotation(mDirection));
        // The mount takes this character's name, tag and layer.
        pmt.name = gameObject.name;
        pmt.tag = "Player";
        pmt.layer = gameObject.layer;
        pmt.SendMessage("onMount", this, UnityEngine.SendMessageOptions.DontRequireReceiver);
        CharacterControl mChar;
        // With a repeated actor number, the old registered object is destroyed before the mount
        // takes its entry, leaving one object per actor.
        if (PhotonClient.ActorNrList.Contains(ActorNr))
        {
            UnityEngine.Debug.LogError("ActorNr: " + ActorNr + " already existed");
            if (((UnityEngine.GameObject)PhotonClient.ActorNrList[ActorNr])) UnityEngine.Object.Destroy(((UnityEngine.GameObject)PhotonClient.ActorNrList[ActorNr]));
            PhotonClient.ActorNrList[ActorNr] = pmt;
        }
        else PhotonClient.ActorNrList.Add(ActorNr, pmt);
        // Fields are copied only when the prefab carries a CharacterControl; otherwise
        // mTransformChar is set to null.
        mChar = (CharacterControl)pmt.GetComponent(typeof(CharacterControl));
        if (mChar != null)
        {
            mChar.ActorNr = ActorNr;
            mChar.Name = Name;
            mChar.Lv = Lv;
            mChar.ownerName = ownerName;
            mChar.ownerID = ownerID;
            mChar.ownerGuild = ownerGuild;
            mChar.mGuildIcon = mGuildIcon;
            mChar.isPlayer = true;
            mChar.isControlled = true;
            mChar.isSummon = false;
            // isMine is true only when the copied ownerID equals the local PlayerData.UID.
            if (mChar.ownerID == PlayerData.UID) mChar.isMine = true;
            else mChar.isMine = false;
            mChar.isTransform = true;
            // mTransformer links the mount back to this rider body.
            mChar.mTransformer = gameObject;
            mChar.mOriginalLayer = mOriginalLayer;
            mChar.Skin = Skin;
            mChar.nPosition = mPosition;
            mChar.nSpeed = 0f;
            // The mount gets a mount status tied to this character's ActorNr, matching the hide
            // status the rider gets below.
            mChar.StartCoroutine(mChar.addStatus("mount", 1, 9999, 0, this.ActorNr));
        }
        actionState = "mount";
        mTransformChar = mChar;
        StartCoroutine(addStatus("hide", 1, 9999, 0, this.ActorNr));
        // reset camera follow
        UnityEngine.Camera.main.SendMessage("onMount", pmt, UnityEngine.SendMessageOptions.DontRequireReceiver);
        // GetComponent must find PlayerCameraControl and GameGui on the main camera for these
        // assignments to work.
        UnityEngine.Camera.main.GetComponent<PlayerCameraControl>().target = pmt;
        UnityEngine.Camera.main.GetComponent<GameGui>().mPlayer = pmt;
        Game.mPlayer = pmt;
        // snap to new body
        if (pmt)
        {
            // The hidden rider is placed on the mount before the coroutine waits one physics step.
            transform.position = pmt.transform.position;
            yield return new UnityEngine.WaitForFixedUpdate();
        }
    }
}
