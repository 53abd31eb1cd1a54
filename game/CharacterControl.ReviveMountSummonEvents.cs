/*
 * Handles a character's revive, mount, dismount, transform and summon events, both when this
 * client starts them and when they arrive as packed event tables. Sending methods scale position
 * by 50 and direction by 200 or 1000 into rounded integers and store them under numeric keys;
 * receivers undo this with 0.02, 0.005 or 0.001. Revive sends its table as a network event, mount
 * starts a local coroutine and then sends, transform only starts a local coroutine, and dismount
 * and summon call their receivers directly. Mount and transform work runs through small coroutine
 * wrapper classes around enumerators from other CharacterControl methods, and a generator stores
 * damage arguments for its enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

public partial class CharacterControl : MonoBehaviour
{
    /// <summary>
    /// Revives this player locally and broadcasts the result as event 77. Only a dead plain player
    /// (not a summon, transform or child) with recieveRevive set, and only when nHp is at least 1,
    /// is changed; otherwise nothing happens and nothing is sent. int_15 is the reviver's actor
    /// number: it labels the heal number and is the one credited with hate.
    /// </summary>
    public virtual void ReviveEvent(int ActionCode, int nHp, int nMp, int nSp, int nKo, int nHate, int int_15)
    {
        // The test !(actionState != "dead") means actionState == "dead".
        if (recieveRevive && isPlayer && !isSummon && !isTransform && !isChild && !(actionState != "dead") && nHp >= 1)
        {
            // hp becomes nHp, capped at mhp: with mhp 300, a revive of 500 leaves hp at 300, while
            // the heal number below still shows 500.
            hp = nHp;
            if (hp > mhp)
                hp = mhp;
            Vector3 vector = default(Vector3);
            if (nHp > 0)
            {
                // The heal number is placed half the controller's height above the centre of its
                // bounds.
                vector = ((Collider)mChar).bounds.center + 0.5f * mChar.height * Vector3.up;
                Damage.displayHeal(vector, nHp, int_15);
            }
            // mp is topped up by nMp and kept within 0..mmp.
            mp = Mathf.Clamp(mp + nMp, 0, mmp);
            // sp is rebuilt from msp plus nSp, not from the current sp, and clamped to 0..100.
            sp = Mathf.Clamp(msp + nSp, 0, 100);
            // ko is reset to its maximum, mko.
            ko = mko;
            // Hate is spread only when nHate is positive and the reviver is another actor. Each
            // CharacterControl found by Hate.findEnemies within 24 units (passing this object's
            // layer) gets nHp*4 + nHate credited to the reviver: reviving with 100 hp and hate 20
            // adds 420.
            if (nHate > 0 && int_15 != ActorNr)
            {
                Array array = Hate.findEnemies(mTransform.position, 24f, this.gameObject.layer);
                IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
                while (enumerator.MoveNext())
                {
                    object obj = enumerator.Current;
                    // The UnityScript Array holds untyped objects, so each element is coerced to
                    // GameObject before the cast.
                    if (!(obj is GameObject))
                        obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                    GameObject gameObject = (GameObject)obj;
                    CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                    UnityRuntimeServices.Update(enumerator, gameObject);
                    if (characterControl != null)
                        characterControl.addHate(int_15, (nHp * 4) + nHate);
                }
            }
            // SendMessage calls RPC_revive on every component of this object that has it, passing
            // the current position and facing.
            SendMessage("RPC_revive", new Array
            {
                (object)mTransform.position,
                (object)mTransform.forward
            });
            Debug.Log(RuntimeServices.op_Addition(this.gameObject.name, ": Revive Event"));
            // The main camera is told about the revive through onActorRevive, with this object as
            // the argument.
            Camera.main.SendMessage("onActorRevive", this.gameObject);
            // Packing and sending happen only with an initialised Photon client; the local revive
            // above has already been applied either way.
            if (PhotonClient.IsInitialized())
            {
                // Position is sent ×50 and rounded (x = 12.345 becomes 617) and direction ×1000
                // (0.7071 becomes 707); onReviveEvent multiplies by 0.02 and 0.001 to undo this.
                int nPosX = Mathf.RoundToInt(mTransform.position.x * 50f);
                int nPosY = Mathf.RoundToInt(mTransform.position.y * 50f);
                int nPosZ = Mathf.RoundToInt(mTransform.position.z * 50f);
                int nDirX = Mathf.RoundToInt(1000f * transform.forward.x);
                int nDirY = Mathf.RoundToInt(1000f * transform.forward.y);
                int nDirZ = Mathf.RoundToInt(1000f * transform.forward.z);
                // Byte keys: 120 action code, 101–104 hp, mp, sp and ko, 157 reviver, 153 hate,
                // 122–124 position, 126–128 direction, 9 sender. Readers must index with byte
                // keys, because a boxed int key is not equal to a boxed byte key in a Hashtable.
                Hashtable hashtable = new Hashtable();
                hashtable.Add((byte)120, PhotonClient.cInt16(ActionCode));
                hashtable.Add((byte)101, PhotonClient.cInt16(nHp));
                hashtable.Add((byte)102, PhotonClient.cInt16(nMp));
                hashtable.Add((byte)103, PhotonClient.cInt16(nSp));
                hashtable.Add((byte)104, PhotonClient.cInt16(nKo));
                hashtable.Add((byte)157, int_15);
                hashtable.Add((byte)153, PhotonClient.cInt16(nHate));
                hashtable.Add((byte)122, PhotonClient.cInt16(nPosX));
                hashtable.Add((byte)123, PhotonClient.cInt16(nPosY));
                hashtable.Add((byte)124, PhotonClient.cInt16(nPosZ));
                hashtable.Add((byte)126, PhotonClient.cInt16(nDirX));
                hashtable.Add((byte)127, PhotonClient.cInt16(nDirY));
                hashtable.Add((byte)128, PhotonClient.cInt16(nDirZ));
                hashtable.Add((byte)9, ActorNr);
                PhotonClient.SendEvent(ActorNr, 77, hashtable, true, true);
            }
        }
    }

    /// <summary>
    /// Applies a revive received from another client with the same rules as ReviveEvent, but it is
    /// gated by recieveHeal instead of recieveRevive and takes its position and facing from the
    /// packed table instead of the local transform.
    /// </summary>
    public virtual void onReviveEvent(Hashtable evData)
    {
        if (recieveHeal && isPlayer && !isSummon && !isTransform && !isChild)
        {
            int num = RuntimeServices.UnboxInt32(evData[(byte)101]);
            int num2 = RuntimeServices.UnboxInt32(evData[(byte)102]);
            int num3 = RuntimeServices.UnboxInt32(evData[(byte)103]);
            RuntimeServices.UnboxInt32(evData[(byte)104]);
            int num4 = RuntimeServices.UnboxInt32(evData[(byte)153]);
            int num5 = RuntimeServices.UnboxInt32(evData[(byte)157]);
            // Position and direction are read as floats so the 0.02 and 0.001 scaling below gives
            // fractional values.
            float num6 = RuntimeServices.UnboxSingle(evData[(byte)122]);
            float num7 = RuntimeServices.UnboxSingle(evData[(byte)123]);
            float num8 = RuntimeServices.UnboxSingle(evData[(byte)124]);
            float num9 = RuntimeServices.UnboxSingle(evData[(byte)126]);
            float num10 = RuntimeServices.UnboxSingle(evData[(byte)127]);
            float num11 = RuntimeServices.UnboxSingle(evData[(byte)128]);
            // Only a character that is still in the dead state is revived; an event for one that
            // has already stood up is ignored.
            if (!(actionState != "dead") && num >= 1)
            {
                Vector3 vector = default(Vector3);
                hp = num;
                if (hp > mhp)
                    hp = mhp;
                if (num > 0)
                {
                    Bounds bounds = ((Collider)mChar).bounds;
                    vector = bounds.center + 0.5f * mChar.height * Vector3.up;
                    Damage.displayHeal(vector, num, num5);
                }
                mp = Mathf.Clamp(mp + num2, 0, mmp);
                sp = Mathf.Clamp(msp + num3, 0, 100);
                ko = mko;
                // Hate is spread with the same rule as in ReviveEvent: positive hate, a reviver
                // other than this actor, and nHp*4 + nHate per nearby enemy.
                if (num4 > 0 && num5 != ActorNr)
                {
                    GameObject gameObject;
                    CharacterControl characterControl;
                    Array array = Hate.findEnemies(mTransform.position, 24f, this.gameObject.layer);
                    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
                    while (enumerator.MoveNext())
                    {
                        object obj = enumerator.Current;
                        if (!(obj is GameObject))
                            obj = RuntimeServices.Coerce(obj, typeof(GameObject));
                        gameObject = (GameObject)obj;
                        characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                        UnityRuntimeServices.Update(enumerator, gameObject);
                        if (characterControl != null)
                            characterControl.addHate(num5, (num * 4) + num4);
                    }
                }
                // Undo the sender's scaling: 617 becomes 12.34 and 707 becomes 0.707.
                Vector3 vector2 = new Vector3(0.02f * num6, 0.02f * num7, 0.02f * num8);
                Vector3 vector3 = new Vector3(0.001f * num9, 0.001f * num10, 0.001f * num11);
                // nTime is stamped with the current time before RPC_revive runs.
                nTime = Time.time;
                SendMessage("RPC_revive", new Array
                {
                    (object)vector2,
                    (object)vector3
                });
            }
        }
    }

    /// <summary>
    /// Mounts locally and broadcasts event 82 with the same table. Position is packed ×50 and the
    /// target direction ×200, so tPos.x 0.5 becomes 100. Nothing happens unless the Photon client
    /// is initialised.
    /// </summary>
    public virtual void MountEvent(string MountName, Vector3 nPos, Vector3 tPos)
    {
        if (PhotonClient.IsInitialized())
        {
            int nX = Mathf.RoundToInt(nPos.x * 50f);
            int nY = Mathf.RoundToInt(nPos.y * 50f);
            int nZ = Mathf.RoundToInt(nPos.z * 50f);
            int tX = Mathf.RoundToInt(200f * tPos.x);
            int tY = Mathf.RoundToInt(200f * tPos.y);
            int tZ = Mathf.RoundToInt(200f * tPos.z);
            Hashtable hashtable = new Hashtable();
            // These keys are boxed ints, not bytes as in ReviveEvent and TransformEvent; a
            // Hashtable treats the two as different keys, so readers of this table must look them
            // up with ints.
            hashtable.Add(120, MountName);
            hashtable.Add(122, PhotonClient.cInt16(nX));
            hashtable.Add(123, PhotonClient.cInt16(nY));
            hashtable.Add(124, PhotonClient.cInt16(nZ));
            hashtable.Add(126, PhotonClient.cInt16(tX));
            hashtable.Add(127, PhotonClient.cInt16(tY));
            hashtable.Add(128, PhotonClient.cInt16(tZ));
            hashtable.Add(129, ActorNr);
            Hashtable hashtable2 = hashtable;
            // The local mount coroutine starts before the event is sent, and Unity runs it up to
            // its first yield inside this call.
            StartCoroutine_Auto(Zr_onMountEvent(hashtable2));
            mTransformer = gameObject;
            PhotonClient.SendEvent(ActorNr, 82, hashtable2, true, true);
        }
    }

    [Serializable]
    internal sealed partial class AddDamageGenerator : GenericGenerator<WaitForSeconds>
    {
        internal int actionCode;
        internal int damage;
        internal int ko;
        internal int hate;
        internal Vector3 force;
        internal int attackerId;
        internal CharacterControl self;

        /// <summary>
        /// Stores the damage arguments so that each call to GetEnumerator can build a new
        /// AddDamageEnumerator; int_0 is kept as attackerId and self_ as self.
        /// </summary>
        public AddDamageGenerator(int nActionCode, int nDamage, int nKo, int nHate, Vector3 nForce, int int_0, CharacterControl self_)
        {
            actionCode = nActionCode;
            damage = nDamage;
            ko = nKo;
            hate = nHate;
            force = nForce;
            attackerId = int_0;
            self = self_;
        }

        /// <summary>
        /// Each call returns a new enumerator built from the stored values, so enumerating twice
        /// runs the sequence twice from its start.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new AddDamageEnumerator(actionCode, damage, ko, hate, force, attackerId, self);
        }

        [Serializable]
        internal sealed partial class AddDamageEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Fields are the coroutine's saved locals. The last seven fields mirror the
            /// constructor arguments of AddDamageGenerator.
            /// </summary>
            internal GameObject targetObject;
            internal CharacterControl targetControl;
            internal statusClass status;
            internal string statusName;
            internal int statusIndex;
            internal GameObject childObject;
            internal CharacterControl childControl;
            internal Monkey monkey;
            internal Penguin penguin;
            internal IEnumerator statusEnumerator;
            internal Vector3 position;
            internal int counter;
            internal GameObject effectObject;
            internal Vector3 direction;
            internal Wolf wolf;
            internal int secondCounter;
            internal Panda panda;
            internal Monkey secondMonkey;
            internal Monkey thirdMonkey;
            internal int thirdCounter;
            internal GameObject secondObject;
            internal CharacterControl secondControl;
            internal int fourthCounter;
            internal Array enemies;
            internal GameObject enemyObject;
            internal CharacterControl enemyControl;
            internal IEnumerator enemyEnumerator;
            internal int actionCode;
            internal int damage;
            internal int ko;
            internal int hate;
            internal Vector3 force;
            internal int attackerId;
            internal CharacterControl self;

            /// <summary>
            /// Only the argument fields are set here; the saved locals start at their default
            /// values (null or zero).
            /// </summary>
            public AddDamageEnumerator(int nActionCode, int nDamage, int nKo, int nHate, Vector3 nForce, int int_0, CharacterControl self_)
            {
                actionCode = nActionCode;
                damage = nDamage;
                ko = nKo;
                hate = nHate;
                force = nForce;
                attackerId = int_0;
                self = self_;
            }
        }
    }

    /// <summary>
    /// Builds a dismount table with the same scaling as MountEvent and passes it straight to
    /// onDismountEvent on this client; no network event is sent here. tID is the actor number of
    /// the mount to remove and goes under int key 129.
    /// </summary>
    public virtual void DismountEvent(Vector3 nPos, Vector3 tPos, int tID)
    {
        if (PhotonClient.IsInitialized())
        {
            int nX = Mathf.RoundToInt(nPos.x * 50f);
            int nY = Mathf.RoundToInt(nPos.y * 50f);
            int nZ = Mathf.RoundToInt(nPos.z * 50f);
            int tX = Mathf.RoundToInt(200f * tPos.x);
            int tY = Mathf.RoundToInt(200f * tPos.y);
            int tZ = Mathf.RoundToInt(200f * tPos.z);
            Hashtable hashtable = new Hashtable();
            hashtable.Add(122, PhotonClient.cInt16(nX));
            hashtable.Add(123, PhotonClient.cInt16(nY));
            hashtable.Add(124, PhotonClient.cInt16(nZ));
            hashtable.Add(126, PhotonClient.cInt16(tX));
            hashtable.Add(127, PhotonClient.cInt16(tY));
            hashtable.Add(128, PhotonClient.cInt16(tZ));
            hashtable.Add(129, PhotonClient.cInt16(tID));
            onDismountEvent(hashtable);
        }
    }

    /// <summary>
    /// Runs only on the owning client. If ActorNrList holds a live object for the actor under key
    /// 129, that mount is destroyed and this character returns to standby with its hide status
    /// cleared.
    /// </summary>
    public virtual void onDismountEvent(Hashtable evData)
    {
        if (isMine)
        {
            // DismountEvent packs the mount's actor number as a short, so any boxed number is read.
            int num = System.Convert.ToInt32(evData[129]);
            object obj = PhotonClient.ActorNrList[num];
            if (!(obj is GameObject))
                obj = RuntimeServices.Coerce(obj, typeof(GameObject));
            GameObject gameObject = (GameObject)obj;
            // Unity's bool conversion is false for null and for destroyed objects, so when the
            // mount is already gone control goes straight to rebuilding the player below.
            if ((bool)gameObject)
            {
                Destroy(gameObject);
                removeStatus("hide");
                mTransformChar = null;
                actionState = "standby";
                actionTime = Time.time;
                myCommand = "none";
                // When the dismount effect loads, it plays at this character's position and the
                // method ends there; if it does not load, an error is logged and control falls
                // through to rebuilding the player below.
                GameObject gameObject2 = (GameObject)Resources.Load("GameAssets/Effects/Special/dismount", typeof(GameObject));
                if ((bool)gameObject2)
                {
                    Instantiate(gameObject2, mTransform.position, Quaternion.identity);
                    return;
                }
                Debug.LogError("Cannot find DismountEffect");
            }
            // Builds a player-creation table: key 71 carries the current character ID and key 75
            // is set to 1.
            Hashtable hashtable = new Hashtable();
            hashtable.Add(71, CharacterData.current.CID);
            hashtable.Add(75, PhotonClient.cInt16(1));
            // The event's place and facing are already packed as createPlayer reads them (position
            // ×50, direction ×200, as DismountEvent and the mount's removal pack them), so they
            // are passed on unscaled, whatever number type they were boxed as.
            hashtable.Add(122, PhotonClient.cInt16(System.Convert.ToInt32(evData[122])));
            hashtable.Add(123, PhotonClient.cInt16(System.Convert.ToInt32(evData[123])));
            hashtable.Add(124, PhotonClient.cInt16(System.Convert.ToInt32(evData[124])));
            hashtable.Add(126, PhotonClient.cInt16(System.Convert.ToInt32(evData[126])));
            hashtable.Add(127, PhotonClient.cInt16(System.Convert.ToInt32(evData[127])));
            hashtable.Add(128, PhotonClient.cInt16(System.Convert.ToInt32(evData[128])));
            // The new player replaces Game.mPlayer and becomes the target of both the camera
            // control and the GUI, so both follow the rebuilt character.
            Game.mPlayer = Game.createPlayer(hashtable);
            Camera.main.GetComponent<PlayerCameraControl>().target = Game.mPlayer;
            Camera.main.GetComponent<GameGui>().mPlayer = Game.mPlayer;
        }
    }

    /// <summary>
    /// Packs the transform request with byte keys (120 name, 121 life, 122–128 position and facing,
    /// 129 this actor) and runs onTransformEvent locally as a coroutine. Unlike MountEvent it sends
    /// nothing over the network, and without an initialised Photon client it does nothing.
    /// </summary>
    public virtual void TransformEvent(string TransformName, Vector3 nPos, Vector3 tPos, int nLife)
    {
        if (PhotonClient.IsInitialized())
        {
            int nX = Mathf.RoundToInt(nPos.x * 50f);
            int nY = Mathf.RoundToInt(nPos.y * 50f);
            int nZ = Mathf.RoundToInt(nPos.z * 50f);
            int tX = Mathf.RoundToInt(200f * tPos.x);
            int tY = Mathf.RoundToInt(200f * tPos.y);
            int tZ = Mathf.RoundToInt(200f * tPos.z);
            Hashtable hashtable = new Hashtable();
            hashtable.Add((byte)120, TransformName);
            hashtable.Add((byte)121, PhotonClient.cInt16(nLife));
            hashtable.Add((byte)122, PhotonClient.cInt16(nX));
            hashtable.Add((byte)123, PhotonClient.cInt16(nY));
            hashtable.Add((byte)124, PhotonClient.cInt16(nZ));
            hashtable.Add((byte)126, PhotonClient.cInt16(tX));
            hashtable.Add((byte)127, PhotonClient.cInt16(tY));
            hashtable.Add((byte)128, PhotonClient.cInt16(tZ));
            hashtable.Add((byte)129, ActorNr);
            StartCoroutine_Auto(onTransformEvent(hashtable));
        }
    }

    /// <summary>
    /// Wraps the mount handling in a MountRPCEnumerator coroutine object that holds this control and the event
    /// table.
    /// </summary>
    public System.Collections.IEnumerator Zr_onMountEvent(System.Collections.Hashtable data)
    {
        // The constructor argument is ignored. amma and data are set by the initializer and are
        // read only when the enumerator is first stepped.
        MountRPCEnumerator dzx = new MountRPCEnumerator(0)
        {
            amma = this,
            data = data
        };
        return dzx;
    }

    public virtual System.Collections.IEnumerator onMountEvent(System.Collections.Hashtable evData)
    {
        // The enumerator comes from MupoMountRoutine wrapping mupoMount(evData), the same way
        // onTransformEvent wraps Transform.
        return new MupoMountRoutine(evData, this).GetEnumerator();
    }

    public virtual System.Collections.IEnumerator onTransformEvent(System.Collections.Hashtable evData)
    {
        return new TransformRoutine(evData, this).GetEnumerator();
    }

    /// <summary>
    /// Packs a summon with int keys (position ×50, direction ×200), always gives 2 as the starting
    /// actor number under key 129, and calls onSummonEvent directly.
    /// </summary>
    public virtual void SummonEvent(string nType, Vector3 nPos, Vector3 nDir)
    {
        if (PhotonClient.IsInitialized())
        {
            int nX = Mathf.RoundToInt(nPos.x * 50f);
            int nY = Mathf.RoundToInt(nPos.y * 50f);
            int nZ = Mathf.RoundToInt(nPos.z * 50f);
            int tX = Mathf.RoundToInt(200f * nDir.x);
            int tY = Mathf.RoundToInt(200f * nDir.y);
            int tZ = Mathf.RoundToInt(200f * nDir.z);
            Hashtable hashtable = new Hashtable();
            hashtable.Add(120, nType);
            hashtable.Add(122, PhotonClient.cInt16(nX));
            hashtable.Add(123, PhotonClient.cInt16(nY));
            hashtable.Add(124, PhotonClient.cInt16(nZ));
            hashtable.Add(126, PhotonClient.cInt16(tX));
            hashtable.Add(127, PhotonClient.cInt16(tY));
            hashtable.Add(128, PhotonClient.cInt16(tZ));
            hashtable.Add(129, 2);
            onSummonEvent(hashtable);
        }
    }

    /// <summary>
    /// Spawns the summoned character for this summoner. Position is decoded ×0.02 and facing
    /// ×0.005, so a packed direction of (0, 0, 200) faces along +z. If Game.getPrefab returns
    /// nothing, neither the summon nor its effect appears.
    /// </summary>
    public virtual void onSummonEvent(Hashtable evData)
    {
        object obj = evData[120];
        if (!(obj is string))
            obj = RuntimeServices.Coerce(obj, typeof(string));
        string nType = (string)obj;
        Vector3 vector = 0.02f * new Vector3(RuntimeServices.UnboxSingle(evData[122]), RuntimeServices.UnboxSingle(evData[123]), RuntimeServices.UnboxSingle(evData[124]));
        Vector3 vector2 = 0.005f * new Vector3(RuntimeServices.UnboxSingle(evData[126]), RuntimeServices.UnboxSingle(evData[127]), RuntimeServices.UnboxSingle(evData[128]));
        int num = RuntimeServices.UnboxInt32(evData[129]);
        GameObject prefab = Game.getPrefab(nType);
        if ((bool)prefab)
        {
            GameObject gameObject = (GameObject)Instantiate(prefab, vector, Quaternion.LookRotation(vector2));
            if ((bool)gameObject)
            {
                // The summon takes its summoner's layer.
                gameObject.layer = base.gameObject.layer;
                CharacterControl characterControl = (CharacterControl)gameObject.GetComponent(typeof(CharacterControl));
                if ((bool)characterControl)
                {
                    // Searches ActorNrList for a free slot, starting from the number under key
                    // 129, and registers the summon there. Each pass tests the number left by the
                    // previous pass and then sets it to the loop index, so starting at 2 with slot
                    // 2 taken, slot 2 is tested twice before 3 is tried. The search stops at index
                    // 9999.
                    characterControl.ActorNr = num;
                    for (int i = characterControl.ActorNr; i < 9999; i++)
                    {
                        if (RuntimeServices.EqualityOperator(PhotonClient.ActorNrList[characterControl.ActorNr], null))
                        {
                            PhotonClient.ActorNrList.Remove(characterControl.ActorNr);
                            PhotonClient.ActorNrList.Add(characterControl.ActorNr, gameObject);
                            break;
                        }
                        Debug.Log("ActorNr: " + characterControl.ActorNr + " already existed");
                        characterControl.ActorNr = i;
                    }
                    // Owner, guild, layer and spawn position are copied from the summoner, and the
                    // summon is flagged as one, with mSummoner pointing back to this object.
                    characterControl.ownerName = ownerName;
                    characterControl.ownerID = ownerID;
                    characterControl.ownerGuild = ownerGuild;
                    characterControl.mGuildIcon = mGuildIcon;
                    characterControl.mOriginalLayer = mOriginalLayer;
                    characterControl.nPosition = vector;
                    characterControl.isSummon = true;
                    characterControl.mSummoner = base.gameObject;
                    // isMine is true only when the summoner's ownerID equals the local
                    // PlayerData.UID.
                    if (ownerID == PlayerData.UID)
                        characterControl.isMine = true;
                    else
                        characterControl.isMine = false;
                    // A Rabbit summoner with skill 444 multiplies the summon's twelve stats by 1.5
                    // and floors the result: mhp 101 becomes 151.
                    if (Type == "Rabbit" && hasSkill(444))
                    {
                        characterControl.hp = Mathf.FloorToInt(1.5f * characterControl.hp);
                        characterControl.mhp = Mathf.FloorToInt(1.5f * characterControl.mhp);
                        characterControl.mp = Mathf.FloorToInt(1.5f * characterControl.mp);
                        characterControl.mmp = Mathf.FloorToInt(1.5f * characterControl.mmp);
                        characterControl.atk = Mathf.FloorToInt(1.5f * characterControl.atk);
                        characterControl.def = Mathf.FloorToInt(1.5f * characterControl.def);
                        characterControl.agi = Mathf.FloorToInt(1.5f * characterControl.agi);
                        characterControl.vit = Mathf.FloorToInt(1.5f * characterControl.vit);
                        characterControl.mag = Mathf.FloorToInt(1.5f * characterControl.mag);
                        characterControl.cha = Mathf.FloorToInt(1.5f * characterControl.cha);
                        characterControl.tal = Mathf.FloorToInt(1.5f * characterControl.tal);
                        characterControl.lck = Mathf.FloorToInt(1.5f * characterControl.lck);
                    }
                }
            }
            // The summon effect prefab is loaded once and cached in reservedObjectH for later
            // summons. It plays at the spawn point whenever the prefab was found, even if
            // Instantiate gave back nothing.
            if (!reservedObjectH)
                reservedObjectH = (GameObject)Resources.Load("GameAssets/Effects/Special/summon", typeof(GameObject));
            if ((bool)reservedObjectH)
                Instantiate(reservedObjectH, vector, Quaternion.identity);
            else
                Debug.LogError("Missing summon effect gameObject.");
        }
    }

    public virtual void UnsummonEvent(string nType, Vector3 nPos, Vector3 tPos)
    {
    }

    public virtual void onUnsummonEvent(Hashtable evData)
    {
    }

    /// <summary>
    /// When the destroyed object is the current player, its character data is saved as it is
    /// destroyed.
    /// </summary>
    public virtual void OnDestroy()
    {
        if (gameObject == Game.mPlayer)
            saveCharacterData();
    }

    public virtual void Main()
    {
    }
    // The coroutine classes named above: MountRPCEnumerator, whose fields are set after it is made, begins mountRPC on its first step;
    // MupoMountRoutine and TransformRoutine run the methods that hold their bodies.
    internal sealed class MountRPCEnumerator : IEnumerator
    {
        /// <summary>
        /// body is created on the first MoveNext, so amma and data must be set before the
        /// enumerator is stepped.
        /// </summary>
        internal CharacterControl amma; internal Hashtable data; private IEnumerator body;
        public MountRPCEnumerator(int state) {}
        /// <summary>
        /// Current reads from body, so it has a value only after MoveNext has run once.
        /// </summary>
        public object Current { get { return body.Current; } }
        public bool MoveNext() { if (body == null) body = amma.mountRPC(data); return body.MoveNext(); }
        /// <summary>
        /// Reset does nothing, so a running body is not restarted.
        /// </summary>
        public void Reset() {}
    }
    internal sealed class MupoMountRoutine : Routine { public MupoMountRoutine(Hashtable evData, CharacterControl self_) : base(self_.mupoMount(evData)) {} }
    internal sealed class TransformRoutine : Routine { public TransformRoutine(Hashtable evData, CharacterControl self_) : base(self_.Transform(evData)) {} }
}
