// Stand-in for the game server, run in-process: every PhotonPeer of the process joins the one
// Instance. It keeps what the clients send (accounts, character slots, rooms and the actors in
// them, quest states) and answers each request with the keys the client's handler for it reads,
// computed from the request and that state. Events raised by a client reach the other clients in
// its room. Keys are the game's ParameterCode bytes, written as numbers: 4 game id, 5 game code,
// 8 game players, 9 actor number, 21 channel, 42 data, 43 UID, 45 user, 47 map, 48 Gil, 49 Jil,
// 50/51 quest id/state, 60 event code, 69 name taken, 70 slot, 71 CID, 72 name, 73 race/type,
// 74 skin, 75 team, 76 level, 77 EXP, 115 stats, 117 inventory. Some senders use plain int keys
// for the same numbers; requests are read under either form (Get), and replies whose handlers
// read int keys carry both forms (Both); a relayed event's data goes on as its sender wrote it.
// Auction and mission rooms are in GameServer.Auction.cs and GameServer.Mission.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon
{
	public partial class GameServer
	{
		public static GameServer Instance = new GameServer();

		class Client
		{
			public int UID;
			public string Room;
			public int CID;
			public int Player;
			public object Team;
			public readonly List<int> Actors = new List<int>();
		}

		class Account
		{
			public int UID;
			public string Name;
			public int Gil;
			public int Jil;
			public int Town;
			public int GID;
			public int QuestID;
			public string Storage = "0";
			public readonly Hashtable[] Slots = new Hashtable[4];
			public readonly Hashtable Quests = new Hashtable();
		}

		readonly Dictionary<PhotonPeer, Client> clients = new Dictionary<PhotonPeer, Client>();
		readonly Dictionary<int, Account> accounts = new Dictionary<int, Account>();
		int nextUID = 1, nextCID = 1, nextPlayerActor = 1, nextActor = 300000;

		public int ClientCount
		{
			get { lock (clients) return clients.Count; }
		}

		internal void Join(PhotonPeer peer)
		{
			lock (clients)
			{
				// A connection plays as a fresh account until it logs in.
				Account a = NewAccount("Guest" + nextUID);
				clients[peer] = new Client { UID = a.UID };
			}
		}

		internal void Leave(PhotonPeer peer)
		{
			lock (clients)
			{
				Client c;
				if (!clients.TryGetValue(peer, out c))
					return;
				LeaveRoom(peer, c);
				LeaveParty(c.UID);
				clients.Remove(peer);
			}
		}

		/// <summary>Shuts the server down: every client is disconnected by the server.</summary>
		public void Stop()
		{
			lock (clients)
			{
				foreach (PhotonPeer p in clients.Keys.ToList())
					p.Drop(StatusCode.DisconnectByServer);
				clients.Clear();
			}
		}

		Account NewAccount(string name)
		{
			Account a = new Account { UID = nextUID++, Name = name };
			accounts[a.UID] = a;
			return a;
		}

		internal void Receive(PhotonPeer peer, byte op, Hashtable rq)
		{
			lock (clients)
			{
				Client c;
				if (clients.TryGetValue(peer, out c))
					Handle(peer, c, op, rq);
			}
		}

		void Handle(PhotonPeer peer, Client c, byte op, Hashtable rq)
		{
			Account acc = accounts[c.UID];
			Hashtable r = new Hashtable();
			switch (op)
			{
				case 21: // login: an account per name, created on first use
				{
					string name = rq[(byte)41] as string;
					Account found = accounts.Values.FirstOrDefault(a => a.Name == name);
					acc = found ?? NewAccount(name);
					c.UID = acc.UID;
					r[(byte)43] = acc.UID;
					r[(byte)45] = acc.Name;
					break;
				}
				case 11: // save: the character's and account's values as the client holds them; no reply is read
					Save(acc, c, rq);
					return;
				case 22: // player data
				case 23:
					if (op == 23 && rq[(byte)45] != null)
						acc.Name = (string)rq[(byte)45];
					r[(byte)43] = acc.UID;
					r[(byte)45] = acc.Name;
					r[(byte)47] = acc.GID;
					r[(byte)48] = acc.Gil;
					r[(byte)49] = acc.Jil;
					r[(byte)50] = acc.QuestID;
					r[(byte)51] = acc.Quests[acc.QuestID] ?? 0;
					r[(byte)55] = acc.Storage;
					break;
				case 24: // character list: one reply per filled slot, slot 0 when none
				{
					bool any = false;
					for (int slot = 1; slot <= 3; slot++)
						if (acc.Slots[slot] != null)
						{
							peer.Reply(op, 0, (Hashtable)acc.Slots[slot].Clone());
							any = true;
						}
					if (any)
						return;
					r[(byte)70] = 0;
					break;
				}
				case 25: // new character
				{
					string name = rq[(byte)72] as string;
					if (accounts.Values.Any(a => a.Slots.Any(s => s != null && (string)s[(byte)72] == name)))
					{
						// The name check is answered to the character-list handler, which reads 69.
						r[(byte)69] = name;
						peer.Reply(24, 1, r);
						return;
					}
					int slot = Convert.ToInt32(rq[(byte)70]);
					Hashtable ch = (Hashtable)rq.Clone();
					ch[(byte)71] = nextCID++;
					ch[(byte)76] = 1;
					ch[(byte)77] = 0;
					// hp, mp, sp and ko not given (-1), as the lobby makes a new character: its client
					// reads them so and gives it a new character's from its stats.
					ch[(byte)101] = ch[(byte)102] = ch[(byte)103] = ch[(byte)104] = -1;
					acc.Slots[slot] = ch;
					// The lobby shows the new slot from the character-list reply, as it shows a taken name.
					peer.Reply(24, 0, (Hashtable)ch.Clone());
					r = (Hashtable)ch.Clone();
					break;
				}
				case 26: // delete character: key 71 is UID * 10 + slot
				{
					int key = Convert.ToInt32(rq[(byte)71]);
					if (key / 10 == acc.UID && key % 10 >= 1 && key % 10 <= 3)
						acc.Slots[key % 10] = null;
					else
					{
						peer.Reply(op, 1, r);
						return;
					}
					break;
				}
				case 41: // join / load town: the room is map and channel (the lobby sends them under int keys)
				case 42:
				{
					LeaveRoom(peer, c);
					c.Room = "town:" + Get(rq, 47) + ":" + Int(rq, 21);
					r[(byte)47] = Get(rq, 47);
					r[(byte)21] = Get(rq, 21);
					r[(byte)8] = RoomUIDs(c.Room);
					break;
				}
				case 43: // leave town
				case 54: // leave game
					LeaveRoom(peer, c);
					break;
				case 51: // join game
				{
					LeaveRoom(peer, c);
					c.Room = "game:" + Convert.ToInt32(rq[(byte)4]);
					games[c.Room] = Convert.ToInt32(rq[(byte)5]);
					r[(byte)4] = rq[(byte)4];
					r[(byte)5] = rq[(byte)5];
					r[(byte)8] = RoomUIDs(c.Room);
					break;
				}
				case 52: // init game; the setup event names the first player of the room as host
				{
					int[] uids = RoomUIDs(c.Room);
					r[(byte)8] = uids;
					Hashtable setup = new Hashtable();
					setup[(byte)43] = uids.Length > 0 ? uids[0] : c.UID;
					setup = Both(setup);
					ToRoom(peer, c, 52, new Hashtable { { (byte)42, setup } }, true);
					break;
				}
				case 55: // game state: the others hear it as the ready event
					r = Both(rq);
					ToRoom(peer, c, 55, new Hashtable { { (byte)42, r } }, false);
					break;
				case 61: // create / change player: a new actor, announced to the room as a new peer
				case 65:
				{
					if (op == 65)
						DestroyActors(peer, c);
					Save(acc, c, rq);
					// A create from a client whose player already stands in the room (a mission's
					// client reporting the body it built from the first reply) makes no new actor
					// and has no reply: it updates the record and is relayed for that actor.
					bool standing = op == 61 && c.Actors.Contains(c.Player);
					if (!standing)
					{
						c.Actors.Add(nextPlayerActor);
						c.Player = nextPlayerActor++;
						c.Team = rq[(byte)75];
					}
					int nr = c.Player;
					r = (Hashtable)rq.Clone();
					// The peer's handler (Game.createPeer) reads, under int keys, the character's
					// look, stats, equipment and skills: the record the server keeps gives what the
					// request does not.
					Hashtable ch = Current(c);
					if (ch != null)
						foreach (int k in Kept.Concat(new[] { 72, 73, 116 }))
							if (r[(byte)k] == null && ch[(byte)k] != null)
								r[(byte)k] = ch[(byte)k];
					if (r[(byte)116] == null && r[(byte)140] != null)
						r[(byte)116] = string.Join(",", Enumerable.Range(140, 6).Select(k => Convert.ToString(r[(byte)k])).ToArray());
					// Weight and run speed (in hundredths) as CharacterData gives a record that has
					// none: 100, and 5 + agi / 100.
					r[(byte)113] = 100;
					r[(byte)114] = 500 + Int(r, 107);
					r[(byte)9] = nr;
					r[(byte)43] = c.UID;
					r[(byte)81] = c.UID;
					r[(byte)82] = ch != null ? ch[(byte)72] : acc.Name;
					r[(byte)83] = "none";
					r = Both(r);
					// Others place the peer by its team (layer), as its create gave it; the town's own
					// player sends none: team 1.
					Hashtable peerData = (Hashtable)r.Clone();
					peerData[75] = peerData[(byte)75] = c.Team ?? (short)1;
					// There the peer reads the action the actor is in (the request's 120 is the
					// bonus line): a new actor is in none.
					peerData[120] = peerData[(byte)120] = (short)0;
					// Game.createPeer reads the character's stats: the room hears of the player when
					// they are known, from its record at once, else from the body its client reports
					// (a lobby-made record holds only the stat string, 115); a reported body is
					// relayed, the peers' copy made anew from it.
					if (peerData[105] != null)
						ToRoom(peer, c, 61, new Hashtable { { (byte)9, nr }, { (byte)42, peerData } }, false);
					if (standing)
						return;
					break;
				}
				case 63: // create actor (monsters and objects)
				{
					int nr = nextActor++;
					c.Actors.Add(nr);
					r = Both(rq);
					r[(byte)9] = nr;
					r[9] = nr;
					ToRoom(peer, c, 63, new Hashtable { { (byte)9, nr }, { (byte)42, r } }, false);
					break;
				}
				case 62: // destroy player / actor
				case 64:
				{
					int nr = Convert.ToInt32(rq[(byte)9]);
					c.Actors.Remove(nr);
					r[(byte)9] = nr;
					ToRoom(peer, c, 64, new Hashtable { { (byte)9, nr } }, false);
					break;
				}
				case 92: // raise event: relayed to the others with actor number and data
				{
					byte code = Convert.ToByte(rq[(byte)60]);
					if (code == 144 && rq[(byte)42] is Hashtable)
					{
						// A reward claim raised as an event is decided here, for everyone.
						Claim(peer, c, (Hashtable)rq[(byte)42], false);
						return;
					}
					ToRoom(peer, c, code, new Hashtable { { (byte)9, rq[(byte)9] }, { (byte)42, rq[(byte)42] } }, false);
					Fell(peer, c, code);
					return;
				}
				case 100: // ping
					break;
				case 122: // quest update (sent with int keys)
					acc.QuestID = Int(rq, 50);
					acc.Quests[acc.QuestID] = Get(rq, 51);
					r[(byte)50] = Get(rq, 50);
					r[(byte)51] = Get(rq, 51);
					r = Both(r);
					break;
				case 141: // mission event: the others receive it as a game event; the sender has
					// already handled it itself, so no reply repeats it.
					ToRoom(peer, c, 141, new Hashtable { { (byte)42, Both(rq) } }, false);
					MissionEvent(peer, c, rq);
					return;
				case 144: // reward claim from a result screen: the first claim of a slot gets it
					Claim(peer, c, rq, true);
					return;
				case 254: // Gil a skill spent (key 26; the client has taken it off itself): it leaves the account, no reply
					acc.Gil = Math.Max(0, acc.Gil - Int(rq, 26));
					return;
				case 220: // transport: the fare leaves the account, the destination is kept
				{
					int fare = Int(rq, 48);
					if (fare < 0 || fare > acc.Gil)
					{
						r[(byte)31] = 0;
						r[(byte)48] = acc.Gil;
						break;
					}
					acc.Gil -= fare;
					acc.Town = Int(rq, 5);
					r[(byte)31] = 1;
					r[(byte)5] = acc.Town;
					r[(byte)48] = acc.Gil;
					break;
				}
				case 202: case 203: case 204: case 205: case 206: case 207: // chat: heard by the room (world chat: everyone)
				{
					foreach (KeyValuePair<PhotonPeer, Client> o in clients)
						if (o.Key != peer && (op == 207 || o.Value.Room == c.Room))
							o.Key.Event(op, new Hashtable { { (byte)42, rq } });
					r = (Hashtable)rq.Clone();
					break;
				}
				case 130: case 131: case 132: case 133: case 135: case 136:
					r = Mission(peer, c, acc, op, rq);
					break;
				case 231: case 232: case 233: case 234: case 235: case 236:
				case 237: case 238: case 239: case 240: case 241: case 242:
					r = Auction(peer, c, acc, op, rq);
					break;
				default:
					// An operation the stand-in does not serve: answered with an error code and the request.
					peer.Reply(op, -2, (Hashtable)rq.Clone());
					return;
			}
			peer.Reply(op, 0, r);
		}

		/// <summary>A request value under its byte key or, as some senders write it, its int key.</summary>
		static object Get(Hashtable rq, int key)
		{
			return rq[(byte)key] ?? rq[key];
		}

		static int Int(Hashtable rq, int key)
		{
			object v = Get(rq, key);
			return v == null ? 0 : Convert.ToInt32(v);
		}

		/// <summary>A copy with every value under both its byte and its int key.</summary>
		static Hashtable Both(Hashtable t)
		{
			Hashtable r = new Hashtable();
			foreach (DictionaryEntry e in t)
			{
				int k = e.Key is byte || e.Key is int ? Convert.ToInt32(e.Key) : -1;
				if (k >= 0 && k <= 255)
				{
					r[(byte)k] = e.Value;
					r[k] = e.Value;
				}
				else
					r[e.Key] = e.Value;
			}
			return r;
		}

		/// <summary>The record of the character the client plays, found by the CID it created its player with.</summary>
		Hashtable Current(Client c)
		{
			Account acc = accounts[c.UID];
			return acc.Slots.FirstOrDefault(s => s != null && Convert.ToInt32(s[(byte)71]) == c.CID && c.CID != 0);
		}

		/// <summary>What a record keeps of the character as its client reports it: skin, level, hp to lck, skills, equipment.</summary>
		static readonly int[] Kept = new[] { 74, 76, 118 }.Concat(Enumerable.Range(101, 12)).Concat(Enumerable.Range(140, 6)).ToArray();

		/// <summary>Keeps what the client reports of its character (inventory, level, ...) and its money.</summary>
		void Save(Account acc, Client c, Hashtable rq)
		{
			if (rq[(byte)71] != null)
				c.CID = Convert.ToInt32(rq[(byte)71]);
			if (rq[(byte)48] != null)
				acc.Gil = Convert.ToInt32(rq[(byte)48]);
			if (rq[(byte)49] != null)
				acc.Jil = Convert.ToInt32(rq[(byte)49]);
			if (rq[(byte)55] != null)
				acc.Storage = Convert.ToString(rq[(byte)55]);
			Hashtable ch = Current(c);
			if (ch == null)
				return;
			foreach (int k in Kept.Concat(new[] { 77, 115, 117, 119, 120 }))
				if (rq[(byte)k] != null)
					ch[(byte)k] = rq[(byte)k];
		}

		int[] RoomUIDs(string room)
		{
			return clients.Values.Where(o => room != null && o.Room == room).Select(o => o.UID).ToArray();
		}

		void ToRoom(PhotonPeer from, Client c, byte code, Hashtable ev, bool includeSender)
		{
			foreach (KeyValuePair<PhotonPeer, Client> o in clients)
				if ((includeSender || o.Key != from) && o.Value.Room == c.Room)
					o.Key.Event(code, ev);
		}

		void DestroyActors(PhotonPeer peer, Client c)
		{
			foreach (int nr in c.Actors)
				ToRoom(peer, c, 64, new Hashtable { { (byte)9, nr } }, false);
			c.Actors.Clear();
		}

		void LeaveRoom(PhotonPeer peer, Client c)
		{
			DestroyActors(peer, c);
			c.Room = null;
		}
	}
}
