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
}
