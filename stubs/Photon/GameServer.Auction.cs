// Part of the game-server stand-in (GameServer.cs): the auction house, requests 231 to 242 of the
// auction window, and the character inventory it takes items from and gives them to. Items are the
// inventory's text entries ("code%n1%s4..."), the inventory is the character record's key 117 as
// the client last reported it (create player, save). A bid holds no gil: the winner pays when the
// auction is settled (seller ends it, takes the money, or the winner takes the item); a buyout pays
// at once. Replies carry the keys the window's handlers read: 31 result, 32 auction id, 33 bid,
// 48 Gil, 49 Jil, and for the lists comma-joined columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon
{
	public partial class GameServer
	{
		class Sale
		{
			public int ID, SellerUID, Bid, Buyout, BuyerUID;
			public string Item, Seller;
			public DateTime End;
			public bool Closed, Paid, MoneyTaken, ItemTaken;
			public readonly List<int> Bidders = new List<int>();

			public bool Ended
			{
				get { return Closed || DateTime.UtcNow >= End; }
			}

			/// <summary>Minutes left; 0 once ended, which the window reads as "ended".</summary>
			public int Minutes
			{
				get { return Ended ? 0 : System.Math.Max(1, (int)System.Math.Ceiling((End - DateTime.UtcNow).TotalMinutes)); }
			}
		}

		readonly List<Sale> sales = new List<Sale>();
		int nextSale = 1;

		// The window's type filter 1 to 13, by the heading of the item code (weapon, armor, ...).
		static readonly string[] Headings = { "", "w", "a", "c", "b", "t", "p", "f", "d", "m", "r", "n", "k", "o" };
		const int InventorySize = 30;

		Hashtable Auction(PhotonPeer peer, Client c, Account acc, byte op, Hashtable rq)
		{
			Hashtable r = new Hashtable();
			int id = op == 231 ? 0 : Int(rq, 21); // 231 carries the search text there
			Sale a = sales.FirstOrDefault(x => x.ID == id);
			r[(byte)32] = id;
			switch (op)
			{
				case 231: // search the open auctions by text ("0": any) and type
				{
					string text = Convert.ToString(Get(rq, 21));
					int type = Int(rq, 22);
					List<Sale> found = sales.Where(x => !x.Ended
						&& (text == "0" || x.Item.Split('%')[0].IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
						&& (type <= 0 || type >= Headings.Length || x.Item.Split('_')[0] == Headings[type])).ToList();
					r[(byte)31] = found.Count > 0 ? 1 : 2;
					Column(r, 32, found, x => x.ID);
					Column(r, 33, found, x => x.Item);
					Column(r, 34, found, x => x.Minutes);
					Column(r, 35, found, x => x.Bid);
					Column(r, 36, found, x => x.Buyout);
					Column(r, 37, found, x => x.Seller);
					Column(r, 38, found, x => x.SellerUID);
					Column(r, 39, found, x => x.BuyerUID);
					break;
				}
				case 232: // the auctions this player bid on, until the won item is taken
				{
					List<Sale> mine = sales.Where(x => x.Bidders.Contains(c.UID) && !(x.BuyerUID == c.UID && x.ItemTaken)).ToList();
					r.Clear();
					r[(byte)21] = mine.Count > 0 ? 1 : 2;
					r[(byte)22] = 0; // bids hold no gil, so nothing is refunded
					Column(r, 31, mine, x => x.ID);
					Column(r, 32, mine, x => x.Item);
					Column(r, 33, mine, x => x.Minutes);
					Column(r, 34, mine, x => x.Bid);
					Column(r, 35, mine, x => x.Buyout);
					Column(r, 36, mine, x => x.Seller);
					Column(r, 37, mine, x => x.SellerUID);
					Column(r, 38, mine, x => x.BuyerUID);
					Column(r, 39, mine, x => x.MoneyTaken ? 1 : 0);
					Column(r, 23, mine, x => x.ItemTaken ? 1 : 0);
					break;
				}
				case 233: // this player's auctions, until their money is taken
				{
					List<Sale> mine = sales.Where(x => x.SellerUID == c.UID && !x.MoneyTaken).ToList();
					r[(byte)31] = mine.Count > 0 ? 1 : 2;
					r[(byte)32] = mine.Count;
					Column(r, 33, mine, x => x.ID);
					Column(r, 34, mine, x => x.Item);
					Column(r, 35, mine, x => x.Minutes);
					Column(r, 36, mine, x => x.Bid);
					Column(r, 37, mine, x => x.Buyout);
					Column(r, 38, mine, x => x.BuyerUID);
					Column(r, 39, mine, x => x.ItemTaken ? 1 : 0);
					break;
				}
				case 234: // bid: above the current bid (at least the start price), within the bidder's gil
				{
					int bid = Int(rq, 22);
					r[(byte)33] = bid;
					if (a == null || a.Ended)
						r[(byte)31] = -1;
					else if (a.BuyerUID != 0 ? bid <= a.Bid : bid < a.Bid)
					{
						r[(byte)31] = -2;
						r[(byte)33] = a.Bid;
					}
					else if (a.SellerUID == c.UID || bid > acc.Gil)
						r[(byte)31] = 0;
					else
					{
						a.Bid = bid;
						a.BuyerUID = c.UID;
						if (!a.Bidders.Contains(c.UID))
							a.Bidders.Add(c.UID);
						if (a.Buyout > 0 && bid >= a.Buyout)
							a.Closed = true;
						r[(byte)31] = 1;
					}
					break;
				}
				case 235: // sell: the item in inventory slot 21 is listed for 24 days
				{
					Hashtable ch = Current(c);
					int slot = Int(rq, 21), start = Int(rq, 22), buyout = Int(rq, 23);
					int days = Get(rq, 24) == null ? 1 : Int(rq, 24);
					string item = null;
					if (ch != null && start > 0 && (buyout == 0 || buyout >= start) && acc.Jil >= 50
						&& sales.Count(x => x.SellerUID == c.UID && !x.MoneyTaken) < 10)
						item = TakeItem(ch, slot);
					if (item == null)
					{
						r[(byte)31] = 0;
						break;
					}
					a = new Sale { ID = nextSale++, SellerUID = c.UID, Seller = Convert.ToString(ch[(byte)72]), Item = item, Bid = start, Buyout = buyout, End = DateTime.UtcNow.AddDays(days) };
					sales.Add(a);
					r[(byte)31] = 1;
					r[(byte)32] = slot;
					r[(byte)33] = a.ID;
					r[(byte)34] = a.Minutes;
					r[(byte)49] = acc.Jil;
					break;
				}
				case 236: // buyout: the buyer pays the buyout price and gets the item at once
				{
					Hashtable ch = Current(c);
					if (a == null || a.Ended)
						r[(byte)31] = -1;
					else if (a.Buyout <= 0 || a.SellerUID == c.UID)
						r[(byte)31] = 0;
					else if (acc.Gil < a.Buyout)
						r[(byte)31] = -2;
					else if (ch == null || !PutItem(ch, a.Item))
						r[(byte)31] = -3;
					else
					{
						acc.Gil -= a.Buyout;
						a.Bid = a.Buyout;
						a.BuyerUID = c.UID;
						if (!a.Bidders.Contains(c.UID))
							a.Bidders.Add(c.UID);
						a.Closed = a.Paid = a.ItemTaken = true;
						r[(byte)31] = 1;
						InventoryChanged(peer, ch);
					}
					r[(byte)48] = acc.Gil;
					break;
				}
				case 237: // withdraw from an auction this player no longer leads
					if (a != null && a.Bidders.Contains(c.UID) && a.BuyerUID != c.UID)
					{
						a.Bidders.Remove(c.UID);
						r[(byte)31] = 1;
					}
					else
						r[(byte)31] = 0;
					break;
				case 238: // the seller ends the auction at the current bid (21, 22) and takes the money
					if (a == null || a.MoneyTaken)
						r[(byte)31] = -1;
					else if (a.SellerUID != c.UID || a.BuyerUID == 0)
						r[(byte)31] = 0;
					else if (Int(rq, 22) != a.Bid)
						r[(byte)31] = -2;
					else
					{
						a.Closed = true;
						TakeMoney(a, acc);
						r[(byte)31] = 1;
					}
					r[(byte)33] = a == null ? 0 : a.Bid;
					r[(byte)48] = acc.Gil;
					break;
				case 239: // cancel an auction nobody bid on: the item returns, the 50 jil fee is kept
				{
					Hashtable ch = Current(c);
					if (a == null || a.SellerUID != c.UID || a.Ended || a.BuyerUID != 0 || ch == null || !PutItem(ch, a.Item))
						r[(byte)31] = 2;
					else
					{
						acc.Jil -= 50;
						sales.Remove(a);
						r[(byte)31] = 1;
						InventoryChanged(peer, ch);
					}
					r[(byte)49] = acc.Jil;
					break;
				}
				case 240: // the seller takes the money of an ended auction
					if (a == null)
						r[(byte)31] = -1;
					else if (a.SellerUID != c.UID)
						r[(byte)31] = 0;
					else if (!a.Ended || a.BuyerUID == 0)
						r[(byte)31] = -2;
					else if (a.MoneyTaken)
						r[(byte)31] = -3;
					else
					{
						TakeMoney(a, acc);
						r[(byte)31] = 1;
					}
					r[(byte)33] = a == null ? 0 : a.Bid;
					r[(byte)48] = acc.Gil;
					break;
				case 241: // the winner takes the item of an ended auction
				{
					Hashtable ch = Current(c);
					if (a == null)
						r[(byte)31] = -1;
					else if (a.ItemTaken)
						r[(byte)31] = -3;
					else if (a.BuyerUID != c.UID || !a.Ended || ch == null || !PutItem(ch, a.Item))
						r[(byte)31] = -2;
					else
					{
						Pay(a);
						a.ItemTaken = true;
						Settled(a);
						r[(byte)31] = 1;
						InventoryChanged(peer, ch);
					}
					break;
				}
				case 242: // the seller takes back the item of an ended auction nobody bid on
				{
					Hashtable ch = Current(c);
					if (a != null && a.SellerUID == c.UID && a.Ended && a.BuyerUID == 0 && ch != null && PutItem(ch, a.Item))
					{
						sales.Remove(a);
						r[(byte)31] = 1;
						InventoryChanged(peer, ch);
					}
					else
						r[(byte)31] = 0;
					break;
				}
			}
			return r;
		}

		static void Column(Hashtable r, int key, List<Sale> list, Func<Sale, object> value)
		{
			r[(byte)key] = string.Join(",", list.Select(x => Convert.ToString(value(x))).ToArray());
		}

		/// <summary>The winner pays the winning bid, once.</summary>
		void Pay(Sale a)
		{
			if (a.Paid)
				return;
			accounts[a.BuyerUID].Gil -= a.Bid;
			a.Paid = true;
		}

		void TakeMoney(Sale a, Account seller)
		{
			Pay(a);
			seller.Gil += a.Bid;
			a.MoneyTaken = true;
			Settled(a);
		}

		void Settled(Sale a)
		{
			if (a.MoneyTaken && a.ItemTaken)
				sales.Remove(a);
		}

		/// <summary>Tells the client its inventory as the server now holds it.</summary>
		static void InventoryChanged(PhotonPeer peer, Hashtable ch)
		{
			peer.Event(35, new Hashtable { { (byte)42, new Hashtable { { (byte)117, ch[(byte)117] } } } });
		}

		/// <summary>
		/// The inventory entries by slot: an entry's "s" field names its slot, an entry without one
		/// takes the slot after the previous entry (as the client reads them).
		/// </summary>
		static SortedDictionary<int, string> Inventory(Hashtable ch)
		{
			SortedDictionary<int, string> slots = new SortedDictionary<int, string>();
			string text = ch[(byte)117] as string;
			if (string.IsNullOrEmpty(text) || text == "0")
				return slots;
			int next = 0;
			foreach (string e in text.Split(','))
			{
				int s = SlotOf(e);
				int index = s >= 0 && s < InventorySize ? s : next;
				if (index >= InventorySize)
					break;
				if (e != "none" && e != "0")
					slots[index] = e;
				next = index + 1;
			}
			return slots;
		}

		static int SlotOf(string entry)
		{
			int s;
			foreach (string f in entry.Split('%').Skip(1))
				if (f.Length > 1 && f[0] == 's' && int.TryParse(f.Substring(1), out s))
					return s;
			return -1;
		}

		static string WithSlot(string entry, int slot)
		{
			string[] fields = entry.Split('%');
			string kept = string.Join("%", fields.Where((f, i) => i == 0 || !(f.Length > 1 && f[0] == 's' && f.Substring(1).All(char.IsDigit))).ToArray());
			return slot < 0 ? kept : kept + "%s" + slot;
		}

		static void WriteInventory(Hashtable ch, SortedDictionary<int, string> slots)
		{
			ch[(byte)117] = slots.Count == 0 ? "0" : string.Join(",", slots.Select(kv => WithSlot(kv.Value, kv.Key)).ToArray());
		}

		/// <summary>Removes and returns the item in the slot (without its slot field); null when empty.</summary>
		static string TakeItem(Hashtable ch, int slot)
		{
			SortedDictionary<int, string> slots = Inventory(ch);
			string e;
			if (!slots.TryGetValue(slot, out e))
				return null;
			slots.Remove(slot);
			WriteInventory(ch, slots);
			return WithSlot(e, -1);
		}

		/// <summary>Puts the item in the first free slot; false when the inventory is full.</summary>
		static bool PutItem(Hashtable ch, string item)
		{
			SortedDictionary<int, string> slots = Inventory(ch);
			for (int i = 0; i < InventorySize; i++)
				if (!slots.ContainsKey(i))
				{
					slots[i] = item;
					WriteInventory(ch, slots);
					return true;
				}
			return false;
		}
	}
}
