// Stand-in for the game server, run in-process: every PhotonPeer of the process joins the one
// Instance. It keeps what the clients send (accounts, character slots, rooms and the actors in
// them, quest states) and answers each request with the keys the client's handler for it reads,
// computed from the request and that state. Events raised by a client reach the other clients in
// its room. Keys are the game's ParameterCode bytes, written as numbers: 4 game id, 5 game code,
// 8 game players, 9 actor number, 21 channel, 42 data, 43 UID, 45 user, 47 map, 48 Gil, 49 Jil,
// 50/51 quest id/state, 60 event code, 69 name taken, 70 slot, 71 CID, 72 name, 73 race/type,
// 74 skin, 75 team, 76 level, 77 EXP, 115 stats.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ExitGames.Client.Photon
{
	public class GameServer
	{
		public static GameServer Instance = new GameServer();

		class Client
		{
			public int UID;
			public string Room;
			public readonly List<int> Actors = new List<int>();
		}

		class Account
		{
			public int UID;
			public string Name;
			public int Gil;
			public int Jil;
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
				case 22: // player data
				case 23:
					if (op == 23 && rq[(byte)45] != null)
						acc.Name = (string)rq[(byte)45];
					r[(byte)43] = acc.UID;
					r[(byte)45] = acc.Name;
					r[(byte)48] = acc.Gil;
					r[(byte)49] = acc.Jil;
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
					acc.Slots[slot] = ch;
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
				case 41: // join / load town: the room is map and channel
				case 42:
				{
					LeaveRoom(peer, c);
					c.Room = "town:" + rq[(byte)47] + ":" + Convert.ToInt32(rq[(byte)21]);
					r[(byte)47] = rq[(byte)47];
					r[(byte)21] = rq[(byte)21];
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
					ToRoom(peer, c, 52, new Hashtable { { (byte)42, setup } }, true);
					break;
				}
				case 55: // game state: the others hear it as the ready event
					r = (Hashtable)rq.Clone();
					ToRoom(peer, c, 55, new Hashtable { { (byte)42, rq } }, false);
					break;
				case 61: // create / change player: a new actor, announced to the room as a new peer
				case 65:
				{
					if (op == 65)
						DestroyActors(peer, c);
					int nr = nextPlayerActor++;
					c.Actors.Add(nr);
					r = (Hashtable)rq.Clone();
					r[(byte)9] = nr;
					r[(byte)43] = c.UID;
					ToRoom(peer, c, 61, new Hashtable { { (byte)9, nr }, { (byte)42, r } }, false);
					break;
				}
				case 63: // create actor (monsters and objects)
				{
					int nr = nextActor++;
					c.Actors.Add(nr);
					r = (Hashtable)rq.Clone();
					r[(byte)9] = nr;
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
					ToRoom(peer, c, code, new Hashtable { { (byte)9, rq[(byte)9] }, { (byte)42, rq[(byte)42] } }, false);
					return;
				}
				case 100: // ping
					break;
				case 122: // quest update
					acc.Quests[Convert.ToInt32(rq[(byte)50])] = rq[(byte)51];
					r[(byte)50] = rq[(byte)50];
					r[(byte)51] = rq[(byte)51];
					break;
				case 141: // mission event: the others receive it as a game event
					r = (Hashtable)rq.Clone();
					ToRoom(peer, c, 141, new Hashtable { { (byte)42, rq } }, false);
					break;
				case 202: case 203: case 204: case 205: case 206: case 207: // chat: heard by the room (world chat: everyone)
				{
					foreach (KeyValuePair<PhotonPeer, Client> o in clients)
						if (o.Key != peer && (op == 207 || o.Value.Room == c.Room))
							o.Key.Event(op, new Hashtable { { (byte)42, rq } });
					r = (Hashtable)rq.Clone();
					break;
				}
				default:
					// An operation the stand-in does not serve: answered with an error code and the request.
					peer.Reply(op, -2, (Hashtable)rq.Clone());
					return;
			}
			peer.Reply(op, 0, r);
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
