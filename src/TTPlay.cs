/*
 * Holds the game at timeScale 0 behind bg until the mouse is released over "tts". Then time
 * resumes, skor.btobj is set and the music plays. Escape while waiting loads "Menu".
 */
using UnityEngine;

public class TTPlay : MonoBehaviour {
	
	public static bool touch;
	public Texture2D tscreen,tscreentr;
	public float  x, y;
	public AudioSource muzik;
	public GameObject bg,tts;
	
	// Use this for initialization
	void Start () {
	touch =true;
	Time.timeScale=0;
	bg.transform.active=true;
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit,100) && touch== true && hit.transform.name=="tts" && Input.GetMouseButtonUp(0)){
			skor.btobj=true;
			tts.collider.enabled=false;
			Time.timeScale=1;
			bg.transform.active=false;
			touch=false;
			muzik.Play();
		}
		
		if(touch==true && Input.GetKey(KeyCode.Escape))
			Application.LoadLevel("Menu");
		
		
	}
	
	void OnGUI()
	{
		if(touch==true){
		// lang 1 draws tscreen and lang 0 draws tscreentr; other values draw nothing.
		if(PlayerPrefs.GetInt("lang")==1)
			GUI.Label (new Rect(Screen.width * x, Screen.height * y, Screen.width / 1.2f, Screen.height / 1.2f), tscreen);
		
		if(PlayerPrefs.GetInt("lang")==0)
			GUI.Label (new Rect(Screen.width * x, Screen.height * y, Screen.width / 1.2f, Screen.height / 1.2f), tscreentr);
		}
		
	}
}
