// Stand-in for the Photon client library (ExitGames.Client.Photon): the peer, its listener
// interface and status values, with only the members the game calls. The peer never opens a
// socket: Connect joins the in-process GameServer (GameServer.cs) and the address given is not
// dialled. Requests queue until Service; replies, events and status changes queue until
// DispatchIncomingCommands (or Service) hands them to the listener, one per call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
	public enum StatusCode
	{
		SecurityExceptionOnConnect = 1022,
		ExceptionOnConnect = 1023,
		Connect = 1024,
		Disconnect = 1025,
		Exception = 1026,
		TimeoutDisconnect = 1040,
		DisconnectByServer = 1041
	}

	public enum DebugLevel : byte
	{
		OFF = 0,
		ERROR = 1,
		WARNING = 2,
		INFO = 3,
		ALL = 5
	}

	public enum PeerStateValue : byte
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 3,
		Disconnecting = 4
	}

	public interface IPhotonPeerListener
	{
		void DebugReturn(DebugLevel level, string message);
		void OperationResult(byte opCode, int returnCode, Hashtable returnValues, short invocID);
		void PeerStatusCallback(StatusCode statusCode);
		void EventAction(byte eventCode, Hashtable photonEvent);
	}

	public class PhotonPeer
	{
		readonly IPhotonPeerListener listener;
		readonly Queue<KeyValuePair<byte, Hashtable>> outgoing = new Queue<KeyValuePair<byte, Hashtable>>();
		readonly Queue<Action> incoming = new Queue<Action>();
		short invocID;

		/// <summary>The server this peer talks to; every peer of the process shares one.</summary>
		public GameServer Server = GameServer.Instance;

		public PeerStateValue PeerState { get; private set; }

		public PhotonPeer(IPhotonPeerListener listener, bool useTcp)
		{
			this.listener = listener;
		}

		/// <summary>Starts connecting; the result arrives later through PeerStatusCallback.</summary>
		public virtual bool Connect(string serverAddress, string applicationName)
		{
			if (PeerState != PeerStateValue.Disconnected)
				return false;
			PeerState = PeerStateValue.Connecting;
			return true;
		}

		public virtual void Disconnect()
		{
			if (PeerState == PeerStateValue.Disconnected)
				return;
			Server.Leave(this);
			Drop(StatusCode.Disconnect);
		}

		/// <summary>No receive thread runs in the stand-in, so there is none to stop.</summary>
		public virtual void StopThread()
		{
		}

		/// <summary>Queues a request; Service sends it. False when not connected.</summary>
		public virtual bool OpCustom(byte customOpCode, Hashtable customOpParameters, bool sendReliable)
		{
			if (PeerState != PeerStateValue.Connected)
				return false;
			lock (outgoing)
				outgoing.Enqueue(new KeyValuePair<byte, Hashtable>(customOpCode, customOpParameters == null ? new Hashtable() : (Hashtable)customOpParameters.Clone()));
			return true;
		}

		/// <summary>Sends the queued requests, then dispatches everything received.</summary>
		public virtual void Service()
		{
			SendOutgoingCommands();
			while (DispatchIncomingCommands())
			{
			}
		}

		public virtual bool SendOutgoingCommands()
		{
			while (true)
			{
				KeyValuePair<byte, Hashtable> op;
				lock (outgoing)
				{
					if (outgoing.Count == 0)
						return false;
					op = outgoing.Dequeue();
				}
				if (PeerState == PeerStateValue.Connected)
					Server.Receive(this, op.Key, op.Value);
			}
		}

		/// <summary>Hands one received reply, event or status to the listener; false when none waits.</summary>
		public virtual bool DispatchIncomingCommands()
		{
			if (PeerState == PeerStateValue.Connecting)
			{
				PeerState = PeerStateValue.Connected;
				Server.Join(this);
				listener.PeerStatusCallback(StatusCode.Connect);
				return true;
			}
			Action next;
			lock (incoming)
			{
				if (incoming.Count == 0)
					return false;
				next = incoming.Dequeue();
			}
			next();
			return true;
		}

		internal void Reply(byte opCode, int returnCode, Hashtable data)
		{
			short id = ++invocID;
			Post(() => listener.OperationResult(opCode, returnCode, data, id));
		}

		internal void Event(byte eventCode, Hashtable data)
		{
			Post(() => listener.EventAction(eventCode, data));
		}

		/// <summary>Ends the connection and reports status to the listener on its next dispatch.</summary>
		internal void Drop(StatusCode status)
		{
			PeerState = PeerStateValue.Disconnected;
			lock (outgoing)
				outgoing.Clear();
			Post(() => listener.PeerStatusCallback(status));
		}

		void Post(Action a)
		{
			lock (incoming)
				incoming.Enqueue(a);
		}
	}

	public class LitePeer : PhotonPeer
	{
		public LitePeer(IPhotonPeerListener listener, bool useTcp) : base(listener, useTcp)
		{
		}
	}
}
