/*
 * Builds a 100 by 20 grid of prefab copies and each frame moves them along a travelling sine wave
 * whose phase advances with frame time; once the music passes 38 s it loads "PlasmaScene".
 */
using UnityEngine;
public class LineSceneController : MonoBehaviour {
	private GameObject go;
	static int width = 100;
	static int height = 20;
	
	GameObject[,] lines = new GameObject[width,height];
	
	[SerializeField]
	private GameObject linePrefab;
	private AudioSource audio;
	private GameObject _line;
	private float a = 0.0f;
	private int xa, ya;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		for (int i = 0; i < width; i++)
		{
			for(int j=0; j< height; j++)
			{
				
				var go = Instantiate(linePrefab);
				
				// Columns sit 0.25 units apart from x = -12.5 and rows 1 unit apart from y = -9,
				// so the grid spans x -12.5 to 12.25.
				go.transform.position = new Vector3(-12.5f+i/4.0f,-9.0f+j/1.0f, 1);
				
				lines[i,j] = go;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(audio.time>38)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("PlasmaScene");
		}
		Debug.Log("Time.deltaTime"+Time.deltaTime);
		
		Debug.Log(" a "+a);
		// The base phase advances 160 degrees per second and wraps by subtracting 360.
		a =a+4.0f*Time.deltaTime*40.0f;
		if(Mathf.Round(a)>359)
		{
			a=a-360;
		}
		ya = (int)a;
		for(int j=0;j<height;j++)
		{
			
			// Each row starts 3 degrees, and each column 5 degrees, further along the wave.
			ya=ya+3;
			if(ya>359)
			{
				ya=ya-360;
			}
			xa = ya;
			for(int i=0;i<width;i++)
			{
				xa= xa+5;
				if(xa>359)
				{
					xa=xa-360;
				}
				var k = lines[i,j];
				lines[i,j].transform.position = new Vector3(k.transform.position.x,
				 	k.transform.position.y+0.1f*Mathf.Sin(xa*Mathf.Deg2Rad),
					2* Mathf.Cos(xa*Mathf.Deg2Rad));

			}
		}
	}
}
