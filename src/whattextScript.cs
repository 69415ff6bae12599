using UnityEngine;

/// <summary>
/// Caption cleared at start, then set once the music passes 55 seconds; it is never cleared again
/// while this scene runs.
/// </summary>
public class whattextScript : MonoBehaviour {
	private TextMesh tm;
	private GameObject go;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		tm = GameObject.Find ("whattext").GetComponent<TextMesh> ();
		tm.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (" whattext audio: " + audio.time);
		if (audio.time > 55) {
			tm.text = "and finally some...";
		}
	}
}
