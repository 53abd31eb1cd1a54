// Jobs of the auction window (AuctionGui), driven by clicks on its buttons with the server
// stand-in answering requests 231-242. The screen is 1024x1024, so GUI units are screen points.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// The other player of the auction, on its own peer; its replies are kept by code.
class Trader : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly Dictionary<byte, Hashtable> Replies = new Dictionary<byte, Hashtable>();
	public Trader(int cid, int gil, string inventory)
	{
		Peer = new LitePeer(this, true);
		Peer.Connect("ignored", "TTO");
		Peer.Service();
		Send(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Lulu" }, { (byte)73, "pa" } });
		Send(61, new Hashtable { { (byte)71, cid }, { (byte)48, gil }, { (byte)49, 60 }, { (byte)117, inventory } });
	}
	public Hashtable Send(byte op, Hashtable request) { Peer.OpCustom(op, request, true); Peer.Service(); return Replies[op]; }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { Replies[opCode] = returnValues; }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { }
}

public class AuctionGuiTests
{
	// Our player (UID 1, character 1) with the window open; the list has been fetched.
	static Trader Open(int gil, int jil, string inventory, bool traderSells = false, string traderInventory = "d_veg2%n3%s0")
	{
		Scene.Reset();
		Screen.SetResolution(1024, 1024, false);
		PlayerPrefs.SetInt("language", 1);
		CharacterData.current.Init(1);
		CharacterData.current.readHashData(new Hashtable { { (byte)117, inventory } });
		PlayerData.UID = 1;
		PlayerData.Gil = gil;
		PlayerData.Jil = jil;
		PlayerData.AuctionSellList.Clear();
		PlayerData.AuctionBuyList.Clear();
		Scene.MainCamera(typeof(AuctionGui));
		Scene.Connect();
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" }, { (byte)73, "wo" } }, true);
		PhotonClient.Connection.OpCustom(61, new Hashtable { { (byte)71, 1 }, { (byte)48, gil }, { (byte)49, jil }, { (byte)117, inventory } }, true);
		Engine.Run(2);
		Trader trader = new Trader(2, 500, traderInventory);
		if (traderSells)
			trader.Send(235, new Hashtable { { (byte)21, (short)0 }, { (byte)22, 50 }, { (byte)23, 200 } });
		Engine.Run(320);
		return trader;
	}

	static void Click(float x, float y, int frames = 60)
	{
		InputStandIn.Click(x, y);
		Engine.Run(frames);
	}

	static bool Shows(string text)
	{
		return GuiRecorder.LastFrame.Any(d => d.Text == text);
	}

	static bool Sent(string request)
	{
		return Engine.Log.Contains("Log: Sending " + request + " Request");
	}

	[Fact]
	public void SellingAnItemListsItForTheOthers()
	{
		Trader other = Open(0, 60, "d_veg2%n3%s0");
		Click(640, 710, 1);   // inventory slot 0
		Click(260, 895, 1);   // sell
		InputStandIn.Click(250, 700);
		InputStandIn.Type("50");
		Engine.Run(1);
		Click(510, 718, 30);  // set
		Assert.Equal("none", CharacterData.current.inventory[0].name);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1021)));
		Hashtable list = other.Send(231, new Hashtable { { (byte)21, "0" }, { (byte)22, (short)0 } });
		Assert.Equal("d_veg2%n3", list[(byte)33]);
		Assert.Equal("50", list[(byte)35]);
		Assert.True(PlayerData.AuctionSellList.ContainsKey(int.Parse((string)list[(byte)32])));
	}

	[Fact]
	public void SellingWithoutTheFeeShowsItsMessageAndSendsNothing()
	{
		Open(0, 40, "d_veg2%n3%s0");
		Click(640, 710, 1);
		Click(260, 895, 1);
		Click(510, 718, 1);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1005)));
		Assert.False(Sent("AuctionSell"));
		Assert.Equal("d_veg2", CharacterData.current.inventory[0].name);
	}

	[Fact]
	public void BiddingBeatsTheCurrentBidByOne()
	{
		Open(100, 0, "0", true);
		Click(260, 895, 1);   // the first row is selected: open bid
		Click(400, 718, 30);  // bid
		Assert.Equal(51, PlayerData.AuctionBuyList[1]);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1011)));
	}

	[Fact]
	public void ATypedBidCanBeErasedAndIsCheckedWhenSent()
	{
		Open(100, 0, "0", true);
		Click(260, 895, 1);
		InputStandIn.Click(250, 714); // the bid field
		InputStandIn.Type("75");
		Engine.Run(1);
		InputStandIn.Key(KeyCode.Backspace);
		Engine.Run(1);
		InputStandIn.Type("0");
		Engine.Run(1);
		Click(400, 718, 30);
		Assert.Equal(70, PlayerData.AuctionBuyList[1]);
	}

	[Fact]
	public void BuyingOutPaysTheBuyoutAndClosesTheAuction()
	{
		Trader other = Open(300, 0, "0", true);
		Click(260, 895, 1);
		Click(510, 718, 150); // buyout
		Assert.Equal(100, PlayerData.Gil);
		Assert.Equal("d_veg2", CharacterData.current.inventory[0].name); // the server's inventory event
		Assert.Equal(2, other.Send(231, new Hashtable { { (byte)21, "0" }, { (byte)22, (short)0 } })[(byte)31]);
	}

	// Sells inventory slot 0 at 50, with the given buyout, by clicks; the reply has come.
	static void SellSlot0(string buyout)
	{
		Click(640, 710, 1);
		Click(260, 895, 1);
		InputStandIn.Click(250, 740);
		InputStandIn.Type(buyout);
		InputStandIn.NextFrame();
		InputStandIn.Click(250, 700);
		InputStandIn.Type("50");
		Engine.Run(2);
		Click(510, 718, 5);
	}

	[Fact]
	public void CancellingAnAuctionWithoutBidsCostsTheFee()
	{
		Trader other = Open(0, 60, "d_veg2%n3%s0");
		SellSlot0("0");
		Engine.Run(200);      // the sell page opens on the auction: edit
		Click(510, 718, 80);  // cancel
		Assert.Equal(10, PlayerData.Jil);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1025)));
		Assert.Equal(2, other.Send(231, new Hashtable { { (byte)21, "0" }, { (byte)22, (short)0 } })[(byte)31]);
	}

	[Fact]
	public void SellerCollectsTheMoneyOfABoughtOutAuction()
	{
		Trader other = Open(0, 60, "d_veg2%n3%s0");
		SellSlot0("200");
		Assert.Equal(1, other.Send(236, new Hashtable { { (byte)21, 1 }, { (byte)22, 200 } })[(byte)31]);
		Engine.Run(200);      // the sell page opens on the ended auction: get money
		Click(510, 718, 5);
		Assert.Equal(200, PlayerData.Gil);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1031) + "200gil!"));
	}

	[Fact]
	public void WinnerCollectsTheItemOfAnEndedAuction()
	{
		Trader other = Open(100, 0, "0", true);
		Click(260, 895, 1);
		Click(400, 718, 5);   // bid 51
		Assert.Equal(1, other.Send(238, new Hashtable { { (byte)21, 1 }, { (byte)22, 51 } })[(byte)31]);
		Engine.Run(200);      // the bid page opens on the won auction: get item
		Click(510, 718, 5);
		Assert.True(Shows(Language.getMessage("AuctionGui", 1034)));
		Assert.Equal(-1, other.Send(241, new Hashtable { { (byte)21, 1 } })[(byte)31]);
	}

	[Fact]
	public void TheFirstRowChosenOnOpeningShowsItsItemInTheEntryPanel()
	{
		Open(100, 0, "0", true);
		// The entry panel's description of the Carrot on sale (its name is also in the row).
		Assert.True(Shows(ItemData.getItemData("d_veg2").des));
	}

	[Fact]
	public void TheBidsPageShowsTenRowsOfElevenBids()
	{
		string carrots = string.Join(",", Enumerable.Range(0, 11).Select(slot => "d_veg2%n1%s" + slot).ToArray());
		Trader other = Open(1000, 0, "0", false, carrots);
		// Our player bids on the trader's ten auctions (a seller's most); one ends, paid, and the
		// trader puts up an eleventh, which our player bids on too.
		List<int> aids = new List<int>();
		for (int slot = 0; slot < 11; slot++)
		{
			if (slot == 10)
				Assert.Equal(1, other.Send(238, new Hashtable { { (byte)21, aids[0] }, { (byte)22, 50 } })[(byte)31]);
			aids.Add((int)other.Send(235, new Hashtable { { (byte)21, (short)slot }, { (byte)22, 50 }, { (byte)23, 0 } })[(byte)33]);
			PhotonClient.Connection.OpCustom(234, new Hashtable { { (byte)43, 1 }, { (byte)21, aids[slot] }, { (byte)22, 50 } }, true);
			Engine.Run(2);
		}
		Engine.Run(200);      // the bids page opens after the bids
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
		Assert.Equal(10, GuiRecorder.LastFrame.Count(d => d.Text == "seller: Lulu"));
	}
}
