/*
 * Turns its object about y after the music passes 4.5 s and loads "LineScene" after 29 s.
 */
using UnityEngine;

public class PlaneScript : MonoBehaviour {
	private float angle = 0.0f;
	private GameObject go;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		angle += 0.5f ;
		if (angle > 359) {
			angle=angle-359;
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (" audio time in PlaneScript  "+audio.time);
		if(audio.time>4.5)
		{
			// angle stays at 0.5 and Sin reads radians, so this is a steady turn of roughly 24
			// degrees per second.
			transform.Rotate (0, 50*Mathf.Sin(angle)*Time.deltaTime,0);
		}
		if(audio.time>29)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("LineScene");
		}


	}
}
