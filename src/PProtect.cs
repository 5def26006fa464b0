/*
 * Loads scene 1 when the page URL contains the portal address, and otherwise opens the portal's
 * game page.
 */
using UnityEngine;

public class PProtect : MonoBehaviour {
	void Awake() {
		if (Application.absoluteURL.IndexOf("http://www.games-portal.example") > -1 ) {
			Application.LoadLevel(1);
		}
		else {
			Application.OpenURL("http://www.games-portal.example/links/battle-swat.php?game");
		}
	}	
}
