using UnityEngine;

public class logo : MonoBehaviour {

	public float timer;
	public float timer2;
	public Texture blackScreen;
	public Texture blackScreen2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI ()
	{
		// OnGUI runs once for each GUI event; the splash moves and takes the click once a frame, on repaint.
		if(Event.current.type != EventType.Repaint) return;
		timer += Time.deltaTime;
		if(timer > 4)
		{
			// The overlay slides at 180 pixels per second.
			timer2 += 180 * Time.deltaTime;
		}

		if(timer2 > Screen.width)
		{
			Application.LoadLevel("MainMenu");
		}

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackScreen2);
		// Drawn after blackScreen2 so it covers it, and narrows by timer2 until it is gone.
		GUI.DrawTexture(new Rect(0 , 0, Screen.width - timer2, Screen.height), blackScreen);

		if(Input.GetMouseButtonDown(0))
		{
			Application.OpenURL("http://www.publisher.example/links/paintball-wars.php");
		}
	}
}
