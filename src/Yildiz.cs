/*
 * The frame after the Player collides with it, moves 18 to 24 units above playert at a random x
 * from -9 to 9.
 */
using UnityEngine;

public class Yildiz : MonoBehaviour {

	private bool y=false;
	public Transform playert;
	
	// Update is called once per frame
	void Update () {
		int i = Random.Range(18,25);
		int x = Random.Range(-9,10);
			

		if(y){
			transform.position=new Vector3(x, playert.position.y + i ,0.1f);
			y=false;
		}
	}
	
	void OnCollisionEnter(Collision col)
	{
		
		if(col.gameObject.tag == "Player" ){
			y=true;
				}
		
	}
	
	
	
}
