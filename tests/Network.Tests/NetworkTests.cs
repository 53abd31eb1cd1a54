using System.Collections;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using Xunit;

// What the camera and an actor receive by SendMessage.
public class Receiver : MonoBehaviour
{
	public readonly ArrayList Got = new ArrayList();
	void onConnect() { Got.Add("onConnect"); }
	void onCDatNet(Hashtable data) { Got.Add(data); }
	void newNoticeBar(string text) { Got.Add(text); }
	void onActionEvent(Hashtable data) { Got.Add(data); }
}

// A second client in the same process, talking to the server through its own peer.
class OtherClient : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	/// <summary>
	/// Service sends the queued connect, so this client is known to the server before any test
	/// issues operations through it.
	/// </summary>
	public OtherClient() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { }
}

/// <summary>
/// Tests in one xUnit collection never run in parallel, which these need because they share the
/// static engine, server and connection.
/// </summary>
[Collection("engine")]
public class NetworkTests
{
	Receiver camera;
	PhotonListener listener;

	// The player's scene: a camera tagged MainCamera, and the PhotonListener object.
	void StartPlayer()
	{
		Engine.Reset();
		// A fresh server for each test keeps names stored by earlier tests, such as "Momo", from
		// already being taken.
		GameServer.Instance = new GameServer();
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		camera = cam.AddComponent<Receiver>();
		listener = new GameObject("PhotonListener").AddComponent<PhotonListener>();
		Engine.Run(2);
	}

	[Fact]
	public void ConnectingReachesTheCamerasOnConnect()
	{
		StartPlayer();
		Assert.True(listener.isConnect);
		Assert.Contains("onConnect", camera.Got.Cast<object>());
	}

	[Fact]
	public void ReplyIsRoutedByItsCodeWithTheServersData()
	{
		StartPlayer();
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 2 }, { (byte)72, "Momo" }, { (byte)73, "wo" }, { (byte)74, 1 }, { (byte)115, "5%3%8%4%6%3%7%5" } }, true);
		// Op 25 stores slot 2 and op 24 asks for the data back, so the last table the camera
		// receives is that reply.
		PhotonClient.Connection.OpCustom(24, new Hashtable(), true);
		Engine.Run(2);
		Hashtable slot = camera.Got.OfType<Hashtable>().Last();
		Assert.Equal(2, slot[(byte)70]);
		Assert.Equal("Momo", slot[(byte)72]);
		// The request never sent key 71, so a value here shows that the reply carries the server's
		// data and not an echo.
		Assert.NotNull(slot[(byte)71]);
	}

	[Fact]
	public void TakenNameIsAnsweredToTheCharacterHandler()
	{
		StartPlayer();
		OtherClient other = new OtherClient();
		other.Peer.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" } }, true);
		// Servicing the other peer first sends its request ahead of the player's, so the name is
		// already taken when the player asks.
		other.Peer.Service();
		PhotonClient.Connection.OpCustom(25, new Hashtable { { (byte)70, 1 }, { (byte)72, "Momo" } }, true);
		Engine.Run(2);
		Assert.Equal("Momo", camera.Got.OfType<Hashtable>().Single()[(byte)69]);
	}

	[Fact]
	public void EventFromAnotherClientIsRoutedByItsCode()
	{
		StartPlayer();
		Receiver actor = new GameObject("Actor7").AddComponent<Receiver>();
		// Key 9 below addresses actor 7, so the event reaches this object only through this
		// mapping.
		PhotonClient.ActorNrList[7] = actor.gameObject;
		OtherClient other = new OtherClient();
		Hashtable action = new Hashtable { { (byte)120, (short)12 } };
		other.Peer.OpCustom(92, new Hashtable { { (byte)9, 7 }, { (byte)60, (byte)74 }, { (byte)42, action } }, true);
		other.Peer.Service();
		Engine.Run(1);
		Assert.Same(action, actor.Got.OfType<Hashtable>().Single());
	}

	[Fact]
	public void LosingTheServerShowsTheNoticeThenQuitsFiveSecondsLater()
	{
		StartPlayer();
		GameServer.Instance.Stop();
		Engine.Run(1);
		float lostAt = Time.time;
		Assert.Equal(1, camera.Got.OfType<string>().Count(s => s.StartsWith("Lost connection")));
		// Stopping at time 10 means a quit that never comes fails the range check instead of
		// hanging the test.
		while (!Application.QuitRequested && Time.time < 10)
			Engine.Run(1);
		// 0.1 s of slack allows for the frame step at which the quit is seen.
		Assert.InRange(Time.time - lostAt, 5f, 5.1f);
		Assert.Contains("Log: OnApplicationQuit", Engine.Log); // the engine's message to the scene
		Assert.Null(PhotonClient.Connection);
	}
}
