using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class CharacterControl : MonoBehaviour
{
    // Running total of hits landing within 2 seconds of each other (addDamage).
    public int mComboCount;
    private int mComboDamage;
    private float mComboTime;

    /// <summary>
    /// Applies a status locally as a coroutine; StatusGenerator holds the body.
    /// </summary>
    public virtual IEnumerator addStatus(string sType, int sLv, int sTime, int sValue, int sID)
    {
        return new StatusGenerator(sType, sLv, sTime, sValue, sID, this).GetEnumerator();
    }

    internal sealed partial class StatusGenerator
    {
        internal string statusType;
        internal int statusLv;
        internal int statusTime;
        internal int statusValue;
        internal int casterId;
        internal CharacterControl character;

        public StatusGenerator(string sType, int sLv, int sTime, int sValue, int sID, CharacterControl self_)
        {
            statusType = sType;
            statusLv = sLv;
            statusTime = sTime;
            statusValue = sValue;
            casterId = sID;
            character = self_;
        }

        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new StatusEnumerator(statusType, statusLv, statusTime, statusValue, casterId, character);
        }

        internal sealed partial class StatusEnumerator
        {
            internal string statusType;
            internal int statusLv;
            internal int statusTime;
            internal int statusValue;
            internal int casterId;
            internal CharacterControl character;
            internal bool keepStatus;
            internal GameObject casterObject;
            internal CharacterControl casterChar;

            public StatusEnumerator(string sType, int sLv, int sTime, int sValue, int sID, CharacterControl self_)
            {
                statusType = sType;
                statusLv = sLv;
                statusTime = sTime;
                statusValue = sValue;
                casterId = sID;
                character = self_;
            }
        }
    }

    internal sealed partial class AddDamageGenerator
    {
        internal sealed partial class AddDamageEnumerator
        {
            // The coroutine body is addDamage; this enumerator steps through it.
            internal IEnumerator<WaitForSeconds> body;

            public override bool MoveNext()
            {
                if (body == null)
                    body = self.addDamage(actionCode, damage, ko, hate, force, attackerId);
                return body.MoveNext() ? Yield(1, body.Current) : false;
            }
        }
    }
}

/// <summary>
/// One status on a character's mStatusList: sTime is its absolute expiry time, sID the caster's
/// actor number.
/// </summary>
[System.Serializable]
public class statusClass
{
    public string sType;
    public int sLv;
    public float sTime;
    public float sValue;
    public Texture sIcon;
    public int sID;

    // The kind of a status is the kind StatusData gives its type.
    public bool isBuff() { return StatusData.isBuffStatus(sType); }
    public bool isDebuff() { return StatusData.isDebuffStatus(sType); }
    public bool isPhysical() { return StatusData.isPhysicalStatus(sType); }
    public bool isMagical() { return StatusData.isMagicalStatus(sType); }
    public bool isShield() { return StatusData.isShieldStatus(sType); }
    public bool isState() { return StatusData.isStateStatus(sType); }
    public bool isSystem() { return StatusData.isSystemStatus(sType); }
}

/// <summary>
/// One entry of mHateList: hate is the time until which actor ID stays hated.
/// </summary>
[System.Serializable]
public class hateClass
{
    public int ID;
    public float hate;
}
