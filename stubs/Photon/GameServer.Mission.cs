// Part of the game-server stand-in (GameServer.cs): mission rooms of the mission window (list 130,
// create 131, join 132, update 133, start / match 135, leave 136) and the reward claims of the
// result screens (144). A room's id is its leader's UID, it has four slots, and its roster is
// written as the window reads it: slots joined by "%", a member "uid,name,race,lv,ready", an empty
// slot "0,state" (1 public, 2 private). Start and leave are sent with int keys and their handler
// reads int keys, so those replies carry both key forms. The other members hear changes as the
// mission update (133), start (135) and cancel (136) events. A mission's end is decided from its
// mission events (MissionEvent).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon
{
	public partial class GameServer
	{
		class Member
		{
			public int UID, Lv, Ready;
			public string Name, Race;
		}

		class Party
		{
			public int ID, Quest, GID;
			public object Loot;
			public bool Private, Searching;
			public readonly Member[] Slots = new Member[4];

			public IEnumerable<Member> Members
			{
				get { return Slots.Where(m => m != null); }
			}

			public string Roster
			{
				get { return string.Join("%", Slots.Select(m => m == null ? "0," + (Private ? 2 : 1) : m.UID + "," + m.Name + "," + m.Race + "," + m.Lv + "," + m.Ready).ToArray()); }
			}
		}

		readonly Dictionary<int, Party> parties = new Dictionary<int, Party>();
		// Arena matches found by matchmaking: game id to the quest and the players of both rooms.
		readonly Dictionary<int, KeyValuePair<int, int[]>> matches = new Dictionary<int, KeyValuePair<int, int[]>>();
		readonly HashSet<string> claims = new HashSet<string>();
		// The items of each reward (by its code), kept until they are claimed.
		readonly Dictionary<int, string[]> rewardItems = new Dictionary<int, string[]>();
		// What the mission events of a room told: its kills, each dancer's last score and combo.
		readonly Dictionary<string, int> missionCounts = new Dictionary<string, int>();
		int nextReward = 1;
		// The mission of each game room, as its players joined it (51).
		readonly Dictionary<string, int> games = new Dictionary<string, int>();
		// The runners of a 993 room that the Wind God has caught.
		readonly HashSet<string> caught = new HashSet<string>();

		Hashtable Mission(PhotonPeer peer, Client c, Account acc, byte op, Hashtable rq)
		{
			Hashtable r = new Hashtable();
			Party p;
			parties.TryGetValue(Int(rq, 132), out p);
			switch (op)
			{
				case 130: // room list: open public rooms of the mission (47; 0 any, then the leader matches the text 45)
				{
					int code = Int(rq, 47);
					string text = Convert.ToString(Get(rq, 45)) ?? "";
					bool guild = Int(rq, 21) == 8;
					string[] rooms = parties.Values.Where(x => !x.Private && !x.Searching && x.Slots.Contains(null)
						&& (code == 0 || x.Quest == code) && (!guild || (x.GID != 0 && x.GID == acc.GID))
						&& x.Slots[0] != null && (code != 0 || x.Slots[0].Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
						.Select(x => x.ID + "%" + x.Quest + "%" + x.Members.Count() + "%" + x.Slots[0].Name).ToArray();
					r[(byte)21] = Get(rq, 21);
					r[(byte)135] = rooms.Length == 0 ? "0" : string.Join(",", rooms);
					break;
				}
				case 131: // create: the leader takes the first slot
				{
					int quest = Int(rq, 131);
					acc.GID = Int(rq, 47);
					if (quest >= 941 && quest <= 947 && acc.GID == 0)
					{
						r[(byte)132] = -2;
						break;
					}
					LeaveParty(c.UID);
					p = new Party { ID = c.UID, Quest = quest, GID = acc.GID, Loot = Get(rq, 134), Private = Int(rq, 22) == 1 };
					p.Slots[0] = NewMember(c, rq, 1);
					parties[p.ID] = p;
					r[(byte)132] = p.ID;
					r[(byte)133] = p.Roster;
					r[(byte)134] = p.Loot;
					break;
				}
				case 132: // join: 0 no such room, -1 no open slot
				{
					int free = p == null ? -1 : Array.IndexOf(p.Slots, null);
					if (p == null || p.Searching)
						r[(byte)132] = 0;
					else if (free < 0)
						r[(byte)132] = -1;
					else
					{
						LeaveParty(c.UID);
						p.Slots[free] = NewMember(c, rq, 0);
						r[(byte)132] = p.ID;
						r[(byte)133] = p.Roster;
						r[(byte)134] = Convert.ToInt32(p.Loot);
						PartyUpdate(p, peer);
					}
					break;
				}
				case 133: // room change: answered for a member of the room
					r[(byte)31] = p != null && p.Members.Any(m => m.UID == c.UID) ? 1 : 0;
					break;
				case 135:
					return Start(peer, c, p, rq);
				case 136: // leave: a leaving leader cancels the room for the others
					LeaveParty(c.UID);
					r[(byte)43] = c.UID;
					r[(byte)132] = Int(rq, 132);
					r = Both(r);
					break;
			}
			return r;
		}

		/// <summary>Start (1), match search (2), match cancel (-2), arena start (4), countdown (0).</summary>
		Hashtable Start(PhotonPeer peer, Client c, Party p, Hashtable rq)
		{
			int type = Int(rq, 21);
			Hashtable r = new Hashtable();
			r[(byte)21] = type;
			if (type == 4)
			{
				// Arena start: 132 names the game the matchmaking found.
				KeyValuePair<int, int[]> m;
				int game = Int(rq, 132);
				bool found = matches.TryGetValue(game, out m) && m.Value.Contains(c.UID);
				r[(byte)31] = found ? 1 : 0;
				if (found)
				{
					r[(byte)4] = game;
					r[(byte)5] = m.Key;
					r[(byte)8] = string.Join(",", m.Value.Select(u => u.ToString()).ToArray());
					r[(byte)33] = 0;
				}
				return Both(r);
			}
			if (p == null || !p.Members.Any(m => m.UID == c.UID))
			{
				r[(byte)31] = 0;
				return Both(r);
			}
			r[(byte)9] = p.Roster;
			r[(byte)132] = p.ID;
			if (type == 1)
			{
				// The room's game: its id and mission (the leader sends the last game's, which it still holds).
				r[(byte)4] = p.ID;
				r[(byte)5] = p.Quest;
				r[(byte)8] = string.Join(",", p.Members.Select(m => m.UID.ToString()).ToArray());
				parties.Remove(p.ID);
			}
			else if (type == 2)
			{
				p.Searching = true;
				Party other = parties.Values.FirstOrDefault(x => x != p && x.Searching && x.Quest == p.Quest);
				if (other != null)
				{
					// A match: both rooms hear the game id they start together.
					int game = p.ID;
					matches[game] = new KeyValuePair<int, int[]>(p.Quest, other.Members.Concat(p.Members).Select(m => m.UID).ToArray());
					Hashtable found = Both(new Hashtable { { (byte)21, 3 }, { (byte)4, game } });
					other.Searching = p.Searching = false;
					ToParty(other, null, 135, found);
					ToParty(p, peer, 135, found);
					return found;
				}
			}
			else if (type == -2)
				p.Searching = false;
			r = Both(r);
			ToParty(p, peer, 135, r);
			return r;
		}

		static Member NewMember(Client c, Hashtable rq, int ready)
		{
			return new Member { UID = c.UID, Name = Convert.ToString(Get(rq, 45)), Race = Convert.ToString(Get(rq, 73)), Lv = Int(rq, 76), Ready = ready };
		}

		/// <summary>Takes the player out of any room; a leader's room closes.</summary>
		void LeaveParty(int uid)
		{
			foreach (Party p in parties.Values.ToList())
			{
				int slot = Array.FindIndex(p.Slots, m => m != null && m.UID == uid);
				if (slot < 0)
					continue;
				p.Slots[slot] = null;
				if (p.ID == uid)
				{
					parties.Remove(p.ID);
					ToParty(p, null, 136, new Hashtable { { (byte)31, 0 } });
				}
				else
					PartyUpdate(p, null);
			}
		}

		void PartyUpdate(Party p, PhotonPeer except)
		{
			ToParty(p, except, 133, new Hashtable { { (byte)133, p.Roster }, { (byte)134, Convert.ToInt32(p.Loot) == 1 } });
		}

		void ToParty(Party p, PhotonPeer except, byte code, Hashtable data)
		{
			foreach (KeyValuePair<PhotonPeer, Client> o in clients)
				if (o.Key != except && p.Members.Any(m => m.UID == o.Value.UID))
					o.Key.Event(code, new Hashtable { { (byte)42, data } });
		}

		/// <summary>
		/// The end of a mission, from the mission events (141 code, 145 value) of its room: 921 at the
		/// room's 20th kill (9213, 9214), 925 failed when EarthGod falls (9253), 961 at the final
		/// dance result (9619, 0 failed), 974 after the closing talk (9742), 993 after the Wind God's
		/// ending (9932), which the last runner's fall starts (Fell). The whole room hears the mission complete event (142) with the result (31)
		/// and the reward: a mission's 100 EXP, 50 Gil, 5 points and two HP Potion 1 picked within
		/// 10 s; the dance's players, their scores and combos and the same potions.
		/// </summary>
		void MissionEvent(PhotonPeer peer, Client c, Hashtable rq)
		{
			int code = Int(rq, 141), value = Int(rq, 145), result = -1, kills;
			if (c.Room == null)
				return;
			missionCounts.TryGetValue(c.Room, out kills);
			if (code == 9213 || code == 9214)
			{
				missionCounts[c.Room] = ++kills % 20;
				result = kills == 20 ? 1 : -1;
			}
			else if (code == 9612 || code == 9614)
				missionCounts[c.Room + ":" + c.UID + ":" + code] = value;
			else if (code == 9253)
				result = 0;
			else if (code == 9742 || code == 9932 || code == 9619)
				result = code != 9619 || value > 0 ? 1 : 0;
			if (result < 0)
				return;
			Hashtable done = new Hashtable { { 31, result }, { 32, nextReward }, { 55, "f_hpp1%2" } };
			rewardItems[nextReward++] = ((string)done[55]).Split(',');
			if (code == 9619)
			{
				int[] uids = RoomUIDs(c.Room);
				done[43] = uids;
				done[48] = uids.Select(u => { int v; missionCounts.TryGetValue(c.Room + ":" + u + ":9612", out v); return v; }).ToArray();
				done[53] = uids.Select(u => { int v; missionCounts.TryGetValue(c.Room + ":" + u + ":9614", out v); return v; }).ToArray();
			}
			else
			{
				done[77] = 100;
				done[48] = 50;
				done[53] = 5;
				done[88] = 10f;
				// What is granted is kept: the Gil in each player's account, the EXP in the
				// record of the character it plays.
				foreach (Client o in clients.Values.Where(o => o.Room == c.Room))
				{
					accounts[o.UID].Gil += 50;
					if (Current(o) != null)
						Current(o)[(byte)77] = Int(Current(o), 77) + 100;
				}
			}
			ToRoom(peer, c, 142, new Hashtable { { (byte)42, Both(done) } }, true);
		}

		/// <summary>
		/// 993 (WindsAmusement): the room's first player is the Wind God, whose client turns it into the GM's
		/// WindGod_gm (whose commands no file holds), and the others run from it. When the last runner is
		/// knocked out (75) or falls (76), the whole room hears the end of the Wind God's game (-9932) as a
		/// game event.
		/// </summary>
		void Fell(PhotonPeer peer, Client c, byte code)
		{
			int game;
			if ((code != 75 && code != 76) || c.Room == null || !games.TryGetValue(c.Room, out game) || game != 993)
				return;
			int[] uids = RoomUIDs(c.Room);
			if (uids[0] == c.UID)
				return;
			if (caught.Add(c.Room + ":" + c.UID) && uids.Skip(1).All(u => caught.Contains(c.Room + ":" + u)))
				ToRoom(peer, c, 141, new Hashtable { { (byte)42, Both(new Hashtable { { 141, -9932 }, { 145, 1 }, { 43, uids[0] } }) } }, true);
		}

		/// <summary>
		/// A reward claim (21 reward code, 22 slot): the first claim of a slot in a room gets it
		/// (state 2), later ones and the others hear it taken (state 3). Sent as an operation the
		/// claimer hears the reply, raised as an event it hears the event.
		/// </summary>
		void Claim(PhotonPeer peer, Client c, Hashtable rq, bool asOperation)
		{
			int code = Int(rq, 21), slot = Int(rq, 22);
			bool got = claims.Add(c.Room + ":" + code + ":" + slot);
			// The item taken goes into the claimer's character record, as the client puts it in its inventory.
			string[] items;
			if (got && rewardItems.TryGetValue(code, out items) && Current(c) != null)
				PutItem(Current(c), items[slot]);
			Hashtable mine = Both(new Hashtable { { (byte)21, code }, { (byte)22, slot }, { (byte)31, got ? 2 : 3 } });
			Hashtable theirs = Both(new Hashtable { { (byte)21, code }, { (byte)22, slot }, { (byte)31, 3 } });
			if (asOperation)
				peer.Reply(144, 0, mine);
			else
				peer.Event(144, new Hashtable { { (byte)42, mine } });
			if (got)
				ToRoom(peer, c, 144, new Hashtable { { (byte)42, theirs } }, false);
		}
	}
}
