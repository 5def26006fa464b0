/*
 * Lets the player pick a Photon cloud region from a server dialog, and shows the lobby once
 * connected. A region button calls ConnectToRegion with GameVersion. Update then swaps the panels.
 * Disconnecting sends the player back to the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerChose : MonoBehaviour {
		private bool connected;             
		private int connectiontryings;
		public GameObject lob;
		public GameObject serverdialog;
		public string GameVersion = "2.0";
		/// <summary>
		/// Polled every frame, so while connected the dialog stays hidden and the lobby stays
		/// shown.
		/// </summary>
		void Update () {
		if (PhotonNetwork.connected)
			{
			Debug.Log ("conected");
			serverdialog.SetActive (false);
			lob.SetActive (true);
			}
		}
		public void us()
		{
		PhotonNetwork.ConnectToRegion (CloudRegionCode.us, GameVersion);
		}
		public void eu()
		{
		PhotonNetwork.ConnectToRegion (CloudRegionCode.eu, GameVersion);
		}
		public void au()
		{
		PhotonNetwork.ConnectToRegion (CloudRegionCode.au, GameVersion);
		}
		public void asia()
		{
		PhotonNetwork.ConnectToRegion (CloudRegionCode.asia, GameVersion);
		}
		public void jp()
		{
		PhotonNetwork.ConnectToRegion (CloudRegionCode.jp, GameVersion);
		}

	/// <summary>
	/// Static, so callers need no instance; the panel swap happens later, in the disconnect
	/// callback.
	/// </summary>
	public static void chooseserverondisconect()
		{
		PhotonNetwork.Disconnect ();
		}
	/// <summary>
	/// Photon callback: clears ConnectMenu.chooseserve and restores the server dialog.
	/// </summary>
	void OnDisconnectedFromPhoton()
		{
		ConnectMenu.chooseserve = false;
		lob.SetActive (false);
		serverdialog.SetActive (true);
		}
}
