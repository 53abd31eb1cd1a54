// Test helper: a second game client in the same process as the first, for tests of what one player sees of another.
// It has its own peer, actor map and camera (a mission's: GameGui and the forest's controller, whose onCreatePeer makes
// the copies; its own frames are not run, so they stay off). The first client's PhotonListener handles what the server
// relays to it, with this client's camera as the main one and its actors as the actor map.
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

public class SecondClient : IPhotonPeerListener
{
	readonly LitePeer peer;
	readonly PhotonListener listener = Object.FindObjectOfType<PhotonListener>();
	readonly GameObject camera = new GameObject("Second Camera");
	public readonly Hashtable Actors = new Hashtable();
	// The command the actor's copy took from each action event (74).
	public readonly List<string> Commands = new List<string>();

	public SecondClient()
	{
		camera.AddComponent<Camera>();
		camera.AddComponent<GameGui>().enabled = false;
		camera.AddComponent<M921_AncientForest1>().enabled = false;
		peer = new LitePeer(this, true);
		peer.Connect("ignored", "TTO");
		peer.Service();
	}

	/// <summary>Joins the game room (op 51 with the room's parameters).</summary>
	public void Join(Hashtable room) { peer.OpCustom(51, room, true); peer.Service(); }

	/// <summary>Sends a request (op code and parameters), as the game's PhotonClient.Connection.OpCustom does.</summary>
	public void Send(byte op, Hashtable parameters) { peer.OpCustom(op, parameters, true); peer.Service(); }

	/// <summary>Frames of the game: this client's peer is serviced in each, as its PhotonListener's Update does.</summary>
	public void Run(int frames) { for (int i = 0; i < frames; i++) { Engine.Run(1); peer.Service(); } }

	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }

	public void EventAction(byte eventCode, Hashtable photonEvent)
	{
		Hashtable first = PhotonClient.ActorNrList;
		GameObject main = Camera.main.gameObject;
		PhotonClient.ActorNrList = Actors;
		main.tag = "Untagged";
		camera.tag = "MainCamera";
		listener.EventAction(eventCode, photonEvent);
		if (eventCode == 74 && Actors[photonEvent[(byte)9]] != null)
			Commands.Add(((GameObject)Actors[photonEvent[(byte)9]]).GetComponent<CharacterControl>().myCommand);
		camera.tag = "Untagged";
		main.tag = "MainCamera";
		PhotonClient.ActorNrList = first;
	}
}
