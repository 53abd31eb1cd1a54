// Unity engine stand-in: Unity's built-in networking, kept plain. There is no other peer: this player is the
// only one, owns every NetworkView, and an RPC runs on this side when its mode includes this side.
// Nothing is dialled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RPCMode { Server = 0, Others = 1, OthersBuffered = 5, All = 2, AllBuffered = 6 }
    public enum NetworkDisconnection { LostConnection = 20, Disconnected = 19 }
    public enum NetworkPeerType { Disconnected = 0, Server = 1, Client = 2, Connecting = 3 }
    public enum NetworkStateSynchronization { Off = 0, ReliableDeltaCompressed = 1, Unreliable = 2 }
    public enum NetworkConnectionError { NoError = 0, ConnectionFailed = 15 }

    public struct NetworkPlayer
    {
        internal int index;
        public string ipAddress => "127.0.0.1";
        public int port => 0;
        public string guid => index.ToString();
        public override string ToString() => index.ToString();
        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) => a.index == b.index;
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) => a.index != b.index;
        public override bool Equals(object o) => o is NetworkPlayer p && p.index == index;
        public override int GetHashCode() => index;
    }

    public struct NetworkViewID
    {
        internal int id;
        public bool isMine => true;
        public NetworkPlayer owner => Network.player;
        public static NetworkViewID unassigned => new NetworkViewID();
        public override string ToString() => "ViewID " + id;
    }

    public struct NetworkMessageInfo
    {
        public double timestamp => Time.time;
        public NetworkPlayer sender => Network.player;
        public NetworkView networkView { get; internal set; }
    }

    public sealed class BitStream
    {
        public bool isReading => false;
        public bool isWriting => true;
        /// <summary>
        /// The Serialize overloads leave the value as it is, while Unity writes it to the stream or
        /// reads it back.
        /// </summary>
        public void Serialize(ref float value) { }
        public void Serialize(ref int value) { }
        public void Serialize(ref bool value) { }
        public void Serialize(ref Vector3 value) { }
        public void Serialize(ref Quaternion value) { }
    }

    public sealed class NetworkView : Behaviour
    {
        static int nextId = 1;
        public NetworkViewID viewID { get; set; } = new NetworkViewID { id = nextId++ };
        public bool isMine => true;
        public NetworkPlayer owner => Network.player;
        public Component observed { get; set; }
        public NetworkStateSynchronization stateSynchronization { get; set; }
        public int group { get; set; }
        public void RPC(string name, RPCMode mode, params object[] args)
        {
            if (mode == RPCMode.Others || mode == RPCMode.OthersBuffered) return;
            foreach (var c in gameObject.components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                var m = Engine.FindMethod(c.GetType(), name, args.Length);
                if (m == null) continue;
                try { m.Invoke(c, args); } catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            }
        }
        /// <summary>
        /// The target is ignored and the call runs here as it does for All, while Unity sends it to
        /// that one player only.
        /// </summary>
        public void RPC(string name, NetworkPlayer target, params object[] args) => RPC(name, RPCMode.All, args);
    }

    public static class Network
    {
        public static NetworkPlayer player => new NetworkPlayer { index = 0 };
        public static bool isServer => false;
        public static bool isClient => false;
        public static NetworkPeerType peerType => NetworkPeerType.Disconnected;
        public static NetworkPlayer[] connections => new NetworkPlayer[0];
        public static double time => Time.time;
        public static int sendRate { get; set; } = 15;
        public static bool isMessageQueueRunning { get; set; } = true;
        public static void DestroyPlayerObjects(NetworkPlayer playerID) { }
        public static void RemoveRPCs(NetworkPlayer playerID) { }
        public static void RemoveRPCs(NetworkViewID viewID) { }
        public static void Destroy(GameObject gameObject) => Object.Destroy(gameObject);
        public static void Destroy(NetworkViewID viewID) { }
        public static void Disconnect() { }
        public static void Disconnect(int timeout) { }
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group) => Object.Instantiate(prefab, position, rotation);
        /// <summary>
        /// This stub always reports ConnectionFailed without trying, and InitializeServer below
        /// does the same; Unity starts the attempt and reports NoError when it is under way.
        /// </summary>
        public static NetworkConnectionError Connect(string ip, int port) => NetworkConnectionError.ConnectionFailed;
        public static NetworkConnectionError InitializeServer(int connections, int listenPort) => NetworkConnectionError.ConnectionFailed;
    }

    public static class MasterServer
    {
        public static string ipAddress { get; set; } = "";
        public static int port { get; set; }
        public static void RegisterHost(string gameTypeName, string gameName) { }
        public static void UnregisterHost() { }
    }

    // No packet is sent: the answer never comes (isDone stays false, time -1).
    public sealed class Ping
    {
        public Ping(string address) { ip = address; }
        public string ip { get; }
        public bool isDone => false;
        public int time => -1;
        public void DestroyPing() { }
    }

    public sealed class RPCAttribute : Attribute { }
}
