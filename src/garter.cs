/*
 * Bridges the game and its hosting web page: it runs a page-side ad script, mutes or pauses the
 * game on numeric commands, redirects when the page's domain differs from a fixed one, and serves
 * one shared instance.
 */
using System;
using UnityEngine;

public class garter : MonoBehaviour
{
	public void callAd()
	{
		Debug.Log (" ___ad call___ ");
		Application.ExternalEval ("midrollSurprise ()");
		
	}
	
	//Sending "pause" notification to the game
	public void soundManager(int num)
	{
		// 0 mutes, 1 unmutes, 2 mutes and freezes time, and any other number unmutes and restores
		// time.
		switch (num)
		{
		case 0:
			AudioListener.pause = true;
			Debug.Log ("__sound manager: muted__");
			break;
		case 1:
			AudioListener.pause = false;
			Debug.Log ("__sound manager: unmuted__");
			break;
		case 2:
			AudioListener.pause = true;
			pauseManager(true);
			Debug.Log ("__sound manager: sounds muted, game paused__");
			break;
		default:
			AudioListener.pause = false;
			pauseManager(false);
			Debug.Log ("__sound manager: sounds unmuted, game unpaused__");
			break;
		}				
	}

	public void pauseManager(bool pause)
	{
		if(pause)
		{
			// A time scale of 0 stops time-scaled updates, and 1 restores normal speed.
			Time.timeScale = 0f;
			Debug.Log("__pause manager: paused__");
		}
		else
		{
			Time.timeScale = 1f;
			Debug.Log("__pause manager: unpaused__");
		}
	}

	public void protection ()
	{	
		string url = Application.absoluteURL;
		if (url.IndexOf ("/") != -1) 
		{
			string host = new  System.Uri (url).Host;
			string[] hostSplit = host.Split ('.');
			int count = hostSplit.Length;
			
			// Keeps the last two host labels, so a host of shop.games.example.com is compared as
			// example.com.
			string domain = hostSplit [count - 2] + "." + hostSplit[count - 1];
			if (domain != "dorvarix.com"){
				Application.OpenURL ("http://www.dorvarix.com/en");
			}
		}
	}


	// Singleton creation
	private static garter _g;
	
	public static garter I
	{
		get
		{
			// Each access searches the scene again, and the prefab is loaded only when none is
			// found, then kept across scene loads.
			_g = FindObjectOfType (typeof(garter)) as garter;
			
			if (_g == null)
			{
				Debug.Log("gardera_api is not available -> load it from Resources folder");

				_g = Instantiate (Resources.Load<garter>("garter_api"));
				
				if (_g == null)
				{
					throw new ApiException("garter_api prefab is not in a Resources folder.", null);
				}
				
				DontDestroyOnLoad (_g.gameObject);
				_g.name = "GardeRa_api";
			}
			
			return _g;
		}
	}
}
