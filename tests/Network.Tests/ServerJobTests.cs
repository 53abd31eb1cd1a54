using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// What the windows' reply handlers receive on the camera, by handler name.
public class WindowReceiver : MonoBehaviour
{
	public readonly List<KeyValuePair<string, Hashtable>> Got = new List<KeyValuePair<string, Hashtable>>();
	public Hashtable Last(string name) { return Got.Last(g => g.Key == name).Value; }
	void Keep(string name, Hashtable data) { Got.Add(new KeyValuePair<string, Hashtable>(name, data)); }
	void onConnect() { }
	void onNewChar(Hashtable data) { Keep("onNewChar", data); }
	void onCreatePlayer(Hashtable data) { Keep("onCreatePlayer", data); }
	void onPDat(Hashtable data) { Keep("onPDat", data); }
	void onAuctionSell(Hashtable data) { Keep("onAuctionSell", data); }
	void onAuctionGetMoney(Hashtable data) { Keep("onAuctionGetMoney", data); }
	void onCreateMission(Hashtable data) { Keep("onCreateMission", data); }
	void onMissionUpdateEvent(Hashtable data) { Keep("onMissionUpdateEvent", data); }
	void onStartMission(Hashtable data) { Keep("onStartMission", data); }
}

// A second player with its own peer; its replies and events are kept by code.
class SecondPlayer : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly Dictionary<byte, Hashtable> Replies = new Dictionary<byte, Hashtable>();
	public readonly Dictionary<byte, Hashtable> Events = new Dictionary<byte, Hashtable>();
	public SecondPlayer() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
	public Hashtable Send(byte op, Hashtable request) { Peer.OpCustom(op, request, true); Peer.Service(); return Replies[op]; }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { Replies[opCode] = returnValues; }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { Events[eventCode] = photonEvent; }
}

[Collection("engine")]
public class ServerJobTests
{
	WindowReceiver camera;

	void StartPlayer()
	{
		Engine.Reset();
		GameServer.Instance = new GameServer();
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		camera = cam.AddComponent<WindowReceiver>();
		new GameObject("PhotonListener").AddComponent<PhotonListener>();
		Engine.Run(2);
	}

	Hashtable Send(byte op, Hashtable request, string handler)
	{
		PhotonClient.Connection.OpCustom(op, request, true);
		Engine.Run(2);
		return camera.Last(handler);
	}

	// A character made in the lobby, then played with the given money and inventory.
	void Play(int gil, int jil, string inventory)
	{
		int cid = (int)Send(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" }, { (byte)73, "wo" } }, "onNewChar")[(byte)71];
		Send(61, new Hashtable { { (byte)71, cid }, { (byte)48, gil }, { (byte)49, jil }, { (byte)117, inventory } }, "onCreatePlayer");
	}

	static SecondPlayer Second(string name, int gil)
	{
		SecondPlayer p = new SecondPlayer();
		int cid = (int)p.Send(25, new Hashtable { { (byte)70, 1 }, { (byte)72, name } })[(byte)71];
		p.Send(61, new Hashtable { { (byte)71, cid }, { (byte)48, gil }, { (byte)117, "0" } });
		return p;
	}

	[Fact]
	public void AuctionSellThenBuyoutMovesItemAndGil()
	{
		StartPlayer();
		Play(100, 60, "w_wlf10%n1%s0,d_veg2%n3%s4");
		Hashtable sold = Send(235, new Hashtable { { (byte)21, (short)4 }, { (byte)22, 50 }, { (byte)23, 200 }, { (byte)24, (short)3 } }, "onAuctionSell");
		Assert.Equal(1, sold[(byte)31]);
		Assert.Equal(4, sold[(byte)32]);
		int aid = (int)sold[(byte)33];

		SecondPlayer buyer = Second("Lulu", 300);
		Hashtable list = buyer.Send(231, new Hashtable { { (byte)21, "veg" }, { (byte)22, (short)0 }, { (byte)23, (short)1 } });
		Assert.Equal(aid.ToString(), list[(byte)32]);
		Assert.Equal("d_veg2%n3", list[(byte)33]);
		Hashtable bought = buyer.Send(236, new Hashtable { { (byte)21, aid }, { (byte)22, 200 } });
		Assert.Equal(1, bought[(byte)31]);
		Assert.Equal(100, bought[(byte)48]);
		Assert.Equal("d_veg2%n3%s0", ((Hashtable)buyer.Events[35][(byte)42])[(byte)117]);

		Hashtable money = Send(240, new Hashtable { { (byte)21, aid }, { (byte)22, 200 } }, "onAuctionGetMoney");
		Assert.Equal(1, money[(byte)31]);
		Assert.Equal(300, money[(byte)48]);
		// The slot was emptied by the sale, so it cannot be sold again.
		Assert.Equal(0, Send(235, new Hashtable { { (byte)21, (short)4 }, { (byte)22, 50 }, { (byte)23, 0 } }, "onAuctionSell")[(byte)31]);
	}

	[Fact]
	public void AuctionBidMustBeatTheCurrentBidAndFitTheGil()
	{
		StartPlayer();
		Play(0, 60, "w_wlf10%n1%s0");
		int aid = (int)Send(235, new Hashtable { { (byte)21, (short)0 }, { (byte)22, 50 }, { (byte)23, 0 } }, "onAuctionSell")[(byte)33];
		SecondPlayer bidder = Second("Lulu", 80);
		Assert.Equal(0, bidder.Send(234, new Hashtable { { (byte)21, aid }, { (byte)22, 90 } })[(byte)31]);
		Assert.Equal(1, bidder.Send(234, new Hashtable { { (byte)21, aid }, { (byte)22, 60 } })[(byte)31]);
		Hashtable low = bidder.Send(234, new Hashtable { { (byte)21, aid }, { (byte)22, 60 } });
		Assert.Equal(-2, low[(byte)31]);
		Assert.Equal(60, low[(byte)33]);
	}

	[Fact]
	public void MissionRoomCreateJoinAndStartReachEveryMember()
	{
		StartPlayer();
		Hashtable created = Send(131, new Hashtable { { (byte)131, (short)921 }, { (byte)43, 0 }, { (byte)45, "Momo" }, { (byte)73, "wo" }, { (byte)76, (short)5 }, { (byte)47, 0 }, { (byte)22, (short)0 } }, "onCreateMission");
		int room = (int)created[(byte)132];
		Assert.Equal(room + ",Momo,wo,5,1%0,1%0,1%0,1", created[(byte)133]);

		SecondPlayer member = new SecondPlayer();
		Assert.Equal(room + "%921%1%Momo", member.Send(130, new Hashtable { { (byte)47, 921 }, { (byte)21, (short)7 }, { (byte)45, "" } })[(byte)135]);
		Hashtable joined = member.Send(132, new Hashtable { { (byte)132, room }, { (byte)45, "Lulu" }, { (byte)73, "pa" }, { (byte)76, (short)3 } });
		Assert.Equal(room, joined[(byte)132]);
		Engine.Run(1);
		Assert.Contains(",Lulu,pa,3,0", (string)camera.Last("onMissionUpdateEvent")[(byte)133]);

		// Start is sent with int keys, and its handler reads int keys.
		Hashtable start = Send(135, new Hashtable { { 132, room }, { 21, (short)1 }, { 4, 77 }, { 5, 921 } }, "onStartMission");
		Assert.Equal(1, start[21]);
		Assert.Equal(77, start[4]);
		Assert.Equal(2, ((string)start[8]).Split(',').Length);
		member.Peer.Service();
		Assert.Equal(1, ((Hashtable)member.Events[135][(byte)42])[21]);
	}

	[Fact]
	public void QuestUpdateSentWithIntKeysIsKeptInThePlayerData()
	{
		StartPlayer();
		PhotonClient.Connection.OpCustom(122, new Hashtable { { 50, (short)7 }, { 51, (short)2 } }, true);
		Hashtable pdat = Send(22, new Hashtable(), "onPDat");
		Assert.Equal(7, pdat[(byte)50]);
		Assert.Equal((short)2, pdat[(byte)51]);
	}

	[Fact]
	public void TransportPaysTheFareOnlyWhenThereIsEnoughGil()
	{
		StartPlayer();
		SecondPlayer p = Second("Lulu", 100);
		Assert.Equal(50, p.Send(220, new Hashtable { { (byte)5, (short)3 }, { (byte)48, 50 } })[(byte)48]);
		Hashtable refused = p.Send(220, new Hashtable { { (byte)5, (short)3 }, { (byte)48, 80 } });
		Assert.Equal(0, refused[(byte)31]);
		Assert.Equal(50, refused[(byte)48]);
	}
}
