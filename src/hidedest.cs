/*
 * When a collider tagged Player enters the trigger, hides the sprite and plays the attached audio,
 * and a coroutine shows the sprite again one second later.
 */
using UnityEngine;
using System.Collections;

public class hidedest : MonoBehaviour {
private SpriteRenderer spritew;
public virtual void Start () {
	spritew = gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
}

public virtual void OnTriggerEnter (Collider trig)
{
	if(trig.tag=="Player"){
		spritew.enabled=false;
		audio.Play();
		StartCoroutine(activated());
	}
}
public virtual IEnumerator activated (){
	yield return new WaitForSeconds(1);
	spritew.enabled=true;
}
}
