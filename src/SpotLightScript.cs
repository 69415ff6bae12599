using UnityEngine;

public class SpotLightScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns one degree per second on each axis.
		transform.Rotate (1 * Time.deltaTime, 1 * Time.deltaTime, 1 * Time.deltaTime);
	}
}
