/*
 * Builds a 90 by 50 grid of prefab copies and each frame sets every copy's z from sines and
 * cosines of per-column and per-row phases; past 60 s of music it loads "PenisScene".
 */
using UnityEngine;

public class PlasmaSceneController : MonoBehaviour {
	public static int width=90;
	public static int height=50;
	private GameObject go;
	
	GameObject[,] objs = new GameObject[width,height];
	
	[SerializeField]
	private GameObject objPrefab;
	private AudioSource audio;
	private GameObject _obj;
	private float angle = 0.0f;

	private int xpa = 136;
	private int ypa = 245;
	private int xa, ya;
	// Use this for initialization
	void Start () {
		go = GameObject.Find ("music");
		audio = go.GetComponent<AudioSource> ();
		angle = 90.0f;
		for (int i = 0; i < width; i++)
		{
			for(int j=0; j< height; j++)
			{

				_obj = Instantiate(objPrefab);
				
				// Copies sit 0.1 units apart, spanning x -4.5 to 4.4 and y -2.5 to 2.4; this
				// starting z is replaced on the first Update.
				_obj.transform.position = new Vector3(-4.5f+i/10.0f, -2.5f+j/10.0f, 0.2f * Mathf.Sin(i+j));
				
				objs[i,j] = _obj;
			}
		}
	}
	
	// Update is called once per frame
	
	void Update () {
		
		
		// The base phase advances 30 degrees per second.
		angle = angle + 3.0f*Time.deltaTime*10.0f;
		if(angle>359)
		{
			angle= angle - 360;
		}
		Debug.Log("Time.deltaTime"+Time.deltaTime);
		
		Debug.Log(" a "+angle);
		xa = (int)angle;
		for(int i=0;i<width;i++)
		{
			
			// The column step ranges from 1 to 11 degrees as the base phase turns; the cast
			// truncates, so a step of 1.4 becomes 1.
			xa= xa + (int)(6+5*Mathf.Sin(angle*Mathf.Deg2Rad));
			if(xa>359)
			{
				xa=xa-360;
			}
			
			ya = xa;
			ypa=xa;
			for(int j=0;j<height;j++)
			{
				
				ya=ya+(int)(4+2*Mathf.Cos(xa*Mathf.Deg2Rad));
				if(ya>359)
				{
					ya=ya-360;
				}
				
				var k = objs[i,j];
				float forCosX = 1+4*Mathf.Cos(xa*Mathf.Deg2Rad);
				float forSinY = 1+4*Mathf.Sin(ya*Mathf.Deg2Rad);
				objs[i,j].transform.position = new Vector3(k.transform.position.x,
					k.transform.position.y,
				                                           forCosX*Mathf.Sin(xa*Mathf.Deg2Rad)*forSinY*Mathf.Cos(ya*Mathf.Deg2Rad));
				
			}
		}
		Debug.Log (" plasma audio time"+audio.time);
		if (audio.time > 60) {
			UnityEngine.SceneManagement.SceneManager.LoadScene("PenisScene");
		}
	}
}
