using System;

[Serializable]
[UnityEngine.AddComponentMenu("MissionControl/ItemControl")]
public class ItemControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Inspector or prefab values replace these defaults on serialized instances.
    /// </summary>
    public ItemControl()
    {
        hp = 5; // default itemHP
        life = 5; // default itemLife (unit: second)
    }
    public void Awake()
    {
        // Sets this tag on every item, whatever tag the prefab had.
        gameObject.tag = "Item";
    }
    public int hp;
    public int life;
    public int OwnerID;

    /// <summary>The hero whose items, mounts and coins this control uses (the Bison's mItemControl).</summary>
    public Bison user;

    /// <summary>Uses item tID at mPos facing tDir: the hero's item effect (Bison.SpecialEffect) there.</summary>
    public System.Collections.IEnumerator useItem(int tID, UnityEngine.Vector3 tDir, UnityEngine.Vector3 mPos)
    {
        user.pos_target = mPos;
        user.dir_target = tDir;
        yield return user.StartCoroutine("SpecialEffect", tID);
    }

    /// <summary>Calls mount tID at mPos facing tDir: the hero's mount cast (Bison.abilityA).</summary>
    public System.Collections.IEnumerator useMount(int tID, UnityEngine.Vector3 tDir, UnityEngine.Vector3 mPos)
    {
        return user.abilityA(mPos, tDir, tID);
    }

    /// <summary>Spends coin tID at mPos facing tDir: the hero's coin summon cast (Bison.abilityB).</summary>
    public System.Collections.IEnumerator getCoin(int tID, UnityEngine.Vector3 tDir, UnityEngine.Vector3 mPos)
    {
        return user.abilityB(mPos, tDir, tID);
    }
}
