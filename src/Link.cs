/*
 * Each public method passes one fixed web address to the native openWindow function, so UI buttons
 * or other callers can open studio, store and social pages.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class Link : MonoBehaviour {

	/// <summary>
	/// __Internal binds openWindow to code linked into the player build itself.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void openWindow(string url);

	public void OpenQuanerio (){
		openWindow("http://www.games-portal.example/links/battle-swat-vs-mercenary.php?more");
	}

	public void Opendeveloper(){
		openWindow("http://www.studio-one.example");
	}

	public void OpenPlayStoreEU(){
		openWindow("https://play.google.com/store/apps/developer?id=StudioOne");
	}

	public void OpenPlayStoreSELLANEX(){
		openWindow("https://play.google.com/store/apps/developer?id=StudioTwo");
	}

	public void OpenFacebook(){
		openWindow("https://www.facebook.com/StudioOnePage/");
	}

	public void OpenAppFacebookSydebexGames(){
		openWindow("https://www.facebook.com/StudioTwoPage/");
	}
}
