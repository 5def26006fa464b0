// Stand-in for Photon's client and cloud: connecting only sets a flag, and a disconnect is sent
// to every object in the scene, as Photon calls it on every script.
using System;
using UnityEngine;

public enum CloudRegionCode { eu, us, asia, jp, au }

public static class PhotonNetwork
{
	public static bool connected;

	public static bool ConnectToRegion(CloudRegionCode region, string gameVersion)
	{
		Console.WriteLine("ConnectToRegion " + region + " " + gameVersion);
		return connected = true;
	}

	public static void Disconnect()
	{
		Console.WriteLine("Disconnect");
		connected = false;
		GameObject.SendToAll("OnDisconnectedFromPhoton");
	}
}
