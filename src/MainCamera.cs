using UnityEngine;

/// <summary>
/// Attached to the camera; both frame hooks are empty.
/// </summary>
public class MainCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
