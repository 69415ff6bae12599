/*
 * Keeps one music player alive across scene loads: the first instance to wake becomes the shared
 * instance and persists, later copies destroy their own object, and Start plays the clip.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MusicScript : MonoBehaviour {
	public AudioSource audioData;
	private static MusicScript instance;
	public static MusicScript GetInstance() {
		return instance;
	}
	
	void Awake() {
		Debug.Log ("AWAKE!!!");
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			Debug.Log(" DESTORY ");
			return;
		} else {
			Debug.Log("  DONT DESTROY DESTORY ");
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	
	void Start() {
		audioData = GetComponent<AudioSource>();
		audioData.Play(0);
	}
	
	void Update () {
		
	}
}
