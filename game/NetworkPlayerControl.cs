/*
 * Keeps a target position synchronized over a Unity NetworkView. It is seeded from the transform
 * on network instantiation, then serialized each sync, written by the owner and read by others.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class NetworkPlayerStateBuffer
{
    public NetworkPlayerStateBuffer()
    {
        TargetPos = UnityEngine.Vector3.zero;
    }
    public float timestamp;
    public UnityEngine.Vector3 TargetPos;
}
[Serializable]
[UnityEngine.AddComponentMenu("MissionControl/NetworkPlayerControl")]
public class NetworkPlayerControl : UnityEngine.MonoBehaviour
{
    public UnityScript.Lang.Array NetworkPlayerStateList;
    public UnityEngine.Vector3 TargetPos;
    public void OnNetworkInstantiate(UnityEngine.NetworkMessageInfo msg)
    {
        TargetPos = transform.position;
    }
    public void OnSerializeNetworkView(UnityEngine.BitStream stream, UnityEngine.NetworkMessageInfo info)
    {
        // Serialize with ref both writes and reads, so both branches make the same call.
        if (stream.isWriting) stream.Serialize(ref TargetPos);
        else stream.Serialize(ref TargetPos);
    }
}
