using UnityEngine;

/// <summary>
/// Entry point: loads the first effect scene as soon as it starts.
/// </summary>
public class MainController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("started");
		UnityEngine.SceneManagement.SceneManager.LoadScene("planeEffy");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
