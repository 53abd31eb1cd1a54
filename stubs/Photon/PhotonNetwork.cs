// Stand-in for the Photon Unity Networking names a few game files use (PhotonNetwork,
// PhotonTargets and the Photon namespace). The game runs on one in-process GameServer, so this
// client counts as connected while any peer is, and as master client while it is the only one.
namespace Photon
{
	/// <summary>The Photon namespace some files import; holds nothing else the game calls.</summary>
	public enum NetworkRole
	{
		Client
	}
}

public enum PhotonTargets
{
	All,
	Others,
	MasterClient
}

public static class PhotonNetwork
{
	public static bool connected
	{
		get { return ExitGames.Client.Photon.GameServer.Instance.ClientCount > 0; }
	}

	public static bool isMasterClient
	{
		get { return ExitGames.Client.Photon.GameServer.Instance.ClientCount <= 1; }
	}
}
