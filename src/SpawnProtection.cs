/*
 * Flashes a tint when hit, then fades its alpha back to transparent.
 */
using UnityEngine;

public class SpawnProtection : MonoBehaviour {

    public string Team;
    public AudioClip HitClip;
    private Color current;
    public Color ProtectionColor= Color.red;

	void Start () {
        current = ProtectionColor;
        current.a = 0f;
        GetComponent<Renderer>().material.color = current;
	}
	void Update () {
        // Alpha drops 7 per second, so an alpha of 1 fades in about 0.14 s.
        current.a -= 7 * Time.deltaTime;
        if (current.a <= 0f) {current.a = 0f; }
        GetComponent<Renderer>().material.color = current;
		
	}
	/// <summary>
	/// Restores full ProtectionColor alpha, restarting the fade next frame.
	/// </summary>
	public void GetHit() {
	    current = ProtectionColor;
	}
}
