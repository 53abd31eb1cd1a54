using System;
using UnityEngine;

/// <summary>
/// One auction house entry as AuctionGui lists it: the auction, its item and the bid state.
/// </summary>
[Serializable]
public class AuctionClass
{
    public int aid;
    public string name = "none";
    public string displayname = string.Empty;
    public string type = string.Empty;
    public bool isUsable;
    public int num;
    public int date;
    public int owner;
    public int lv;
    public int slot;
    public int maxSlot;
    public int[] att = new int[8];
    public int bid;
    public int buyout;
    public string seller = string.Empty;
    public int sellerID;
    public int buyerID;
    public bool getMoney;
    public bool getItem;
    public Texture icon;

    /// <summary>The listed item as an inventory entry, for the item tooltip.</summary>
    public virtual InventoryClass getInventory()
    {
        InventoryClass inventory = new InventoryClass();
        inventory.name = name;
        inventory.num = num;
        inventory.lv = slot;
        inventory.mlv = maxSlot;
        inventory.owner = owner;
        for (int i = 0; i < 8; i++)
        {
            inventory.att[i] = att[i];
        }
        return inventory;
    }
}
