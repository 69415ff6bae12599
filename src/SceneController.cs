/*
 * Places 500 prefab copies once at Start, at random whole-number positions (x -7 to 6, y -2 to 1,
 * z 0 to 9) with random whole-degree rotations.
 */
using UnityEngine;

public class SceneController : MonoBehaviour {
	
	[SerializeField]
	private GameObject objPrefab;
	private GameObject _obj;
	int counter = 0;
	private int numBujs = 500;
	// Use this for initialization
	void Start () {
		for (int i = 0; i < numBujs; i++) {
			counter++;
			_obj = Instantiate(objPrefab);
			_obj.transform.position = new Vector3(Random.Range(-7, 7), Random.Range(-2, 2), Random.Range(0, 10));
			_obj.transform.Rotate(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
