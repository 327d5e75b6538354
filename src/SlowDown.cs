/*
 * Runs a touch-triggered slowdown with a cooldown. slowcomps waits yenilenmesure, then sets
 * slowcomp (ready). A Began touch on "slowcol" while ready sets sd for slowdownsure seconds, and
 * Player drops hiz to 10 while it holds. Slowing then sets sb, and Update restarts the cooldown.
 */
using UnityEngine;
using System.Collections;

public class SlowDown : MonoBehaviour {
	
	
	public float slowdownspeed;
	public static bool slowcomp;
	public float slowdownsure,yenilenmesure;
	public static float sdspeed;
	public static bool sd,bittisd;
	public AudioSource sdmusic,sdrewind,arkaplanmsc;
	public SpriteRenderer slowdownsprite;
	public Collider slowdowncollider;
	public SpriteRenderer slowanimsp;
	public Animator slowanim;
	public Animator slowetraf;
	public SpriteRenderer slowetrafsp;
	/// <summary>
	/// Stays true until the first cooldown ends. Only after that can Update start new cooldowns.
	/// </summary>
	private bool sda=true;
	public bool sb;
	
	// Use this for initialization
	void Start () {
		slowetraf.transform.active=false; 
		slowcomp=false;
		sd=false;
		bittisd=false;
		sda=true;
		sb=false;
		StartCoroutine(slowcomps());
		
		
		
	}
	
	public IEnumerator slowcomps(){
		yield return new WaitForSeconds(yenilenmesure);
		slowcomp=true;
		sda=false;
		
	}
	
	
	// Update is called once per frame
	void Update () {
		

		
		
		
		if(Time.timeScale==1){
			if(bittisd==true){
			slowdowncollider.enabled=false;
			}
			
			if(bittisd==false){
			slowdowncollider.enabled=true;		
			}
			
			slowdownsprite.enabled=true;
			slowetraf.enabled=true;
			slowanim.enabled=true;
			slowanimsp.enabled=true;
			slowetrafsp.enabled=true;
		}
		if(Time.timeScale==0){
			slowdownsprite.enabled=false;
			slowetraf.enabled=false;
			slowanim.enabled=false;
			slowanimsp.enabled=false;
			slowetrafsp.enabled=false;
			
		}
		
		
		
		
		// While ready, slowanim freezes; while sd holds, slowanim plays backward at -8.
		if(slowcomp==true){
			slowetraf.transform.active=true;		
			slowetraf.SetBool("sdetraf",true);
			slowanim.speed=0;
		}
			
		if(slowcomp==false){
			slowetraf.SetBool("sdetraf",false);
			// sb is cleared here, so each use starts only one new cooldown.
			if(sda==false && sb==true){
				StartCoroutine(slowcomps());
				sb=false;	
			slowetraf.transform.active=false;
			}
			slowanim.SetBool("progsd",true);
			if(sd==false)
			slowanim.speed=1;
		}
		
		if(sd==true){
			slowanim.speed=-8;
		}
		
		
		
		foreach(Touch t in Input.touches){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(t.position);
			
			if(Physics.Raycast(ray,out hit,100) && hit.transform.name=="slowcol" && t.phase==TouchPhase.Began && slowcomp){
	
				sd=true;
				StartCoroutine(Slowing());
				StartCoroutine(rewindaud());
				slowcomp=false;
				sdmusic.Play();
				arkaplanmsc.pitch=0.8f;
			}
		}

	}

	public IEnumerator Slowing()
	{
		
		yield return new WaitForSeconds(slowdownsure);
		sd=false;
		sb=true;
		arkaplanmsc.pitch=1;
	}
	
	
	public IEnumerator rewindaud(){
		
		// Plays before the slowdown ends; with slowdownsure 10 it plays at about 7.7 s.
		yield return new WaitForSeconds(slowdownsure/1.3f);
		sdrewind.Play();
	}
}
