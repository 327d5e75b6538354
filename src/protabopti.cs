/*
 * On a 768 by 1024 screen only, sets the x scale of both assigned transforms to 1.98 at start.
 */
using UnityEngine;

public class protabopti : MonoBehaviour {
public Transform b1;
public Transform b2;


public  virtual void Start () {
	if(Screen.width == 768 && Screen.height == 1024){
		Vector3 scale1 = b1.localScale;
		scale1.x = 1.98f;
		b1.localScale = scale1;
		Vector3 scale2 = b2.localScale;
		scale2.x = 1.98f;
		b2.localScale = scale2;
	}
	
	}
		
}
