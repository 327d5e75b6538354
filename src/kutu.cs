/*
 * Each frame lifts the object 0.15 units, then sets x and z to zero and moves y toward one unit
 * higher by a Time.deltaTime fraction.
 */
using UnityEngine;

public class kutu : MonoBehaviour {
public Vector3 a;
public Vector3 b;
public virtual void Update () {
	int gravity=10;
	 
	transform.Translate(0, gravity * 0.015f, 0);
	a=new Vector3(0,transform.position.y,0);
	b=new Vector3(0,transform.position.y+1,0);
	transform.position = Vector3.Slerp(a,b,Time.deltaTime);


}
}
