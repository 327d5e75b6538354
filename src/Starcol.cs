/*
 * Follows s's y and z at x 0. Player contact makes s's Yildizdest move on.
 */
using UnityEngine;

public class Starcol : MonoBehaviour {
	
	public Transform s;
	
	// Update is called once per frame
	void Update () {
		transform.position=new Vector3(0,s.position.y,s.position.z);
	}
	
	void OnTriggerEnter(Collider trig)
	{
		
		if(trig.tag == "Player" ){
			((Yildizdest)s.GetComponent(typeof(Yildizdest))).y=true;
		}
		
	}
	
	
	
	
}
