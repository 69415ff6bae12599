/*
 * Switches the "credits" text mesh between lines as playback time of the "music" object's audio
 * crosses fixed windows.
 */
using UnityEngine;

public class CreditsScript : MonoBehaviour {
	private TextMesh tm;
	private GameObject go;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		tm = GameObject.Find ("credits").GetComponent<TextMesh> ();
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (" creditsscript audio: " + audio.time);
		if (audio.time > 76f && audio.time < 80f) {
			tm.text= "cOdE : aLpHa";
		}
		// Windows overlap, and where two match, the later check runs last, so at 79.5 s this line
		// shows.
		if (audio.time > 79f && audio.time < 84f) {
			tm.text= "MuSiC : bRaVo";
		}
		if (audio.time > 83f && audio.time < 90f) {
			tm.text= "3dobj. : cHaRlIe";
		}
	}
}
