// Test helper: a second client in the same process that keeps the events the server relays to it.
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;

class WorldClient : IPhotonPeerListener
{
	public readonly LitePeer Peer;
	public readonly List<KeyValuePair<byte, Hashtable>> Events = new List<KeyValuePair<byte, Hashtable>>();
	public WorldClient() { Peer = new LitePeer(this, true); Peer.Connect("ignored", "TTO"); Peer.Service(); }
	public void DebugReturn(DebugLevel level, string message) { }
	public void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID) { }
	public void PeerStatusCallback(StatusCode statusCode) { }
	public void EventAction(byte eventCode, Hashtable photonEvent) { Events.Add(new KeyValuePair<byte, Hashtable>(eventCode, photonEvent)); }
}
