using UnityEngine;

public class prefScript : MonoBehaviour {
	private GameObject go;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Starts tumbling at 9.5 seconds and moving forward at 14.5.
		if(audio.time>9.5)
		{
			transform.Rotate(5.0f*Time.deltaTime, 3.0f*Time.deltaTime, 2.0f*Time.deltaTime);
		}
		if(audio.time>14.5)
		{
			transform.Translate(0, 0, 5.0f*Time.deltaTime);
		}
		if(audio.time>9.5)
		{	
			Ray ray = new Ray(transform.position, transform.forward);
			RaycastHit hit;
			// On detecting anything within 1 unit ahead in a 0.1 radius, turns to a random heading so the
			// objects wander instead of passing through each other.
			bool rayHit = Physics.SphereCast(ray,.1f, out hit, 1.0f);
			
			if (rayHit){
				transform.Rotate(Random.Range(-180, 180), Random.Range(-180, 180), Random.Range(-180, 180));
			}
		}
		
	}
}
