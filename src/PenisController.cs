/*
 * Scatters 200 prefab copies at random positions and rotations, then each frame spins them and
 * moves them toward negative z, wrapping each back to z = 10 once it passes -10; the application
 * quits when the music passes 86 s.
 */
using UnityEngine;

public class PenisController : MonoBehaviour {

	static public int numPenises=200;
	GameObject[] penises = new GameObject[numPenises];
	[SerializeField]
	private GameObject penisPreFab;
	private GameObject go;
	private AudioSource audio;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		for (int i = 0; i < numPenises; i++) {
			GameObject penis = Instantiate (penisPreFab);
			// Random.Range with integer arguments excludes the upper bound, so coordinates are
			// whole numbers from -10 to 9, with z up to 29.
			penis.transform.position = new Vector3 (Random.Range (-10, 10), Random.Range (-10, 10), Random.Range (-10, 30));
			penis.transform.Rotate(Random.Range(0, 359), Random.Range(0, 359), Random.Range(0, 359));
			penises [i] = penis;
		}
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < numPenises; i++) {
			// Each copy moves 4 units per second along z.
			penises[i].transform.position = new Vector3(penises[i].transform.position.x, penises[i].transform.position.y, penises[i].transform.position.z-0.1f*Time.deltaTime*40);
			penises[i].transform.Rotate(43.0f*Time.deltaTime, 34.0f*Time.deltaTime, 25.0f*Time.deltaTime);
			if(penises[i].transform.position.z<-10.0f)
			{
				
				penises[i].transform.position = new Vector3(penises[i].transform.position.x, penises[i].transform.position.y, 10.0f);
			}
		}
		if (audio.time > 86) {
			print (" aids kuk hiv klamydia...");
			Application.Quit ();
		}
		
	}
}
