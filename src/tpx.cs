using UnityEngine;

public class tpx : MonoBehaviour {
public Transform playera;
	
public virtual void Update () {
	Vector3 pos = transform.position;
	pos.x = playera.position.x;
	transform.position = pos;
	pos = transform.position;
	pos.y = playera.position.y-1;
	transform.position = pos;
}
}
