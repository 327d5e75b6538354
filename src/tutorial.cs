/*
 * Shows five tutorial pages full-screen while the saved "tut" key is 0, holding Time.timeScale at
 * 0. Each click released over the object named "tuto" turns a page, and after the fifth page the
 * code saves 1 so later runs skip the tutorial.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {

	public GUIStyle tut;
	public Texture2D tut1;
	public Texture2D tut2;
	public Texture2D tut3;
	public Texture2D tut4;
	public Texture2D tut5;
	public GameObject tuto;
	
	public int i = 0;
	
	public bool a = false;
	
	
	public virtual void Start () {
	if(!PlayerPrefs.HasKey("tut")) PlayerPrefs.SetInt("tut", 0);
		
		a = PlayerPrefs.GetInt("tut") == 0;
		
	}
	
	public virtual void Update () {
		
		// Holding Y deletes every saved PlayerPrefs key, the high scores included.
		if(Input.GetKey(KeyCode.Y)) PlayerPrefs.DeleteAll();
		RaycastHit hit;
			Ray rs = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(rs, out hit, 100))
			    if (hit.transform.name == "tuto" && Input.GetMouseButtonUp(0))
			        i++;
			        
		if(PlayerPrefs.GetInt("tut") == 0){
				tuto.active=true;
			Time.timeScale = 0;
			if(i == 0)tut.normal.background = tut1;
			if(i == 1)tut.normal.background = tut2;
			if(i == 2)tut.normal.background = tut3;
			if(i == 3)tut.normal.background = tut4;
			if(i == 4)tut.normal.background = tut5;
			// Clearing a stops the overlay at once, and the else branch hides tuto on the next
			// frame.
			if(i >= 5){
				PlayerPrefs.SetInt("tut", 1);
				
				a=false;
			}
			
		}else{
			
			tuto.active=false;}
	
	}
	
	
	public virtual void OnGUI (){
		if(a)
		GUI.Label(new Rect((Screen.width * 0), (Screen.height * 0), Screen.width, Screen.height), "", tut);
	}
}
