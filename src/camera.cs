/*
 * Once Player.ct is seen, pos finds the Player by tag and clears ct. From then on the camera's y
 * follows the Player's y plus 10.
 */
using UnityEngine;

public class camera : MonoBehaviour {
	
	public GameObject playert;
	
	public bool boolb;
	
	public void pos(){
		playert = GameObject.FindGameObjectWithTag("Player");
		boolb=true;
		Player.ct=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Player.ct==true)
			pos();
		if(boolb == true){
		Vector3 position=transform.position;
		position.y=playert.transform.position.y + 10;
		transform.position=position;
		}
	}
}
