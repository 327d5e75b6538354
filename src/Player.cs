/*
 * Drives the ship: each frame while time scale is 1 it climbs by hiz*0.015. It steers left or
 * right while a touch holds objects named "sol" or "sag", and x stays clamped to [-9, 9]. The cr
 * flags, skor.powerup and SlowDown.sd pick hiz and donus each frame. Trigger handlers raise
 * one-shot flags that the next Update turns into timed coroutines. Enemy contact sets a, and timer
 * calls GameOver 0.8 s later, which freezes time.
 */
using UnityEngine;
using System.Collections;

public class Player : MonoBehaviour {
	
	/// <summary>
	/// Not scaled by deltaTime, so movement depends on frame rate; at hiz 20 the ship climbs 0.3
	/// units per frame.
	/// </summary>
	public float hiz;
	/// <summary>
	/// Sideways step per frame while a side is held; at 17 this is 0.255 units.
	/// </summary>
	public float donus;
	/// <summary>
	/// If several cr flags are true, the later block in Update wins, so cr120 overrides the others.
	/// </summary>
	public bool cr40;
	public bool cr80;
	public bool cr120;
	/// <summary>
	/// Sag and Sol move only while these are true. While either is set, the return to upright is
	/// skipped.
	/// </summary>
	public static bool basilisag;
	public static bool basilisol;
	public float magnetsure;
	public float gorunmezliksure;
	public float smooth;
	public Sprite playerhide,playernormal;
	public GameObject atessol,atessag;
	/// <summary>
	/// GameStart resets pausemenu, hider and magnt. This class only sets spawn, spawn1, spawn2 and
	/// gezegen.
	/// </summary>
	public static bool spawn,spawn1,spawn2,gezegen,pausemenu,hider,magnt;
	/// <summary>
	/// hide, magneta, magnetanim and hideanim are requests: Update starts the matching coroutine
	/// and clears the flag.
	/// </summary>
	public bool hide,magneta,magnetanim,gm,hideanim;
	public GameObject sa,so;
	public Animator animator,hideanimator,magnetanimator;
	public GameObject patlama;
	public SpriteRenderer PlayerRenderer;
	public SpriteRenderer exprenderer;
	public SpriteRenderer magnetanimrenderer;
	public SpriteRenderer magnetgorunum;
	public SpriteRenderer ates;
	public ParticleEmitter duman;
	public ParticleEmitter motion;
	public AudioSource magnetsound;
	public AudioSource hidesound;
	/// <summary>
	/// Set on enemy contact. The speed blocks then skip, and Update holds hiz at 0 and hides the
	/// ship.
	/// </summary>
	public bool a=false;
	public float aci;
	/// <summary>
	/// Target tilts for Sol (rot) and Sag (rots). cr40 changes them to ±40 and cr80 to ±35; cr120
	/// keeps ±45.
	/// </summary>
	public Quaternion rot= Quaternion.Euler(0, 0, 45);
	public Quaternion rots = Quaternion.Euler(0, 0, -45);
	public Quaternion trot = Quaternion.Euler(0, 0, 0);
	public bool gh=true;
	/// <summary>
	/// Start makes each of these ignore this object's collider.
	/// </summary>
	public Collider[] ignorecolliders;
	/// <summary>
	/// Set by the trigger named "CT"; camera.Update reacts to it and clears it.
	/// </summary>
	public static bool ct;
	
	

	// Use this for initialization
	void Start () {
		// Runs first so that static state left from an earlier run is reset before the rest of
		// setup.
		GameStart();
		PlayerRenderer=gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		exprenderer.enabled=false;
		magnetanimrenderer.enabled=false;
		Magnet.magnet=false;
		smooth=5;
		motion.emit=false;
		for(int i=0;i<ignorecolliders.Length;i++)
		Physics.IgnoreCollision(ignorecolliders[i],collider);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Powerup without slowdown gives the top pair. Slowdown without powerup sets only hiz to
		// 10 and keeps donus from before. Both or neither fall to the default. For cr40 that is
		// 30/20, 10, or 15/12.
		if(cr40  && a==false){
			
			if(skor.powerup && SlowDown.sd==false){
				hiz=30; donus=20;
			}
						
			else if(skor.powerup==false && SlowDown.sd ){
				hiz=10;
			}
			else{hiz=15;donus=12;}
			
			
			rot = Quaternion.Euler(0, 0, 40);
			rots = Quaternion.Euler(0, 0, -40);
			}
		
		if(cr80  && a==false){
				rot = Quaternion.Euler(0, 0, 35);
				rots = Quaternion.Euler(0, 0, -35);
			
			if(skor.powerup && SlowDown.sd==false){
				hiz=35; donus=20;
			}
			
			else if(skor.powerup==false && SlowDown.sd){
				hiz=10;
			}
			else{hiz=20;donus=17;}
			
		}
		if(cr120 && a==false){
			if(skor.powerup && SlowDown.sd==false){
				hiz=40; donus=40;
			}
			
			else if(skor.powerup==false && SlowDown.sd){
				hiz=10;
			}
			
			else {hiz=25;
			// The cr120 default makes donus equal hiz, so both are 25.
			donus=hiz;
			
			}
		}
		
		if(skor.powerup==true){
			motion.emit=true;
		}
		
		if(skor.powerup==false){
			motion.emit=false;
		}
		
		
		
		// A pause (0) or any other scale stops the climb.
		if(Time.timeScale==1){
			Vector3 position=transform.position;
			position.y=transform.position.y + hiz*0.015f;
			transform.position=position;
		}
			// Sol runs before basilisol is set, so the first frame with solp set does not move the
			// ship.
			if(solp==true){
				Sol();
				basilisol=true;
			}
		
			if(sagp==true){
				Sag();
				basilisag=true;
			}
			// Any touch that ends clears both sides, wherever it lifted, and starts shrinking both
			// flames.
			foreach(Touch t in Input.touches){
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(t.position);
				if(Physics.Raycast(ray,out hit,1000) && hit.transform.name=="sol" ){
					if(t.phase == TouchPhase.Began || t.phase==TouchPhase.Moved)
						solp=true;
				}	
				if(t.phase == TouchPhase.Ended){
					solp=false;
					// Lifting the left press sets sagt, and sagt shrinks atessol.
					sagt=true;
					basilisol=false;
				}
				
				if(Physics.Raycast(ray,out hit,1000) && hit.transform.name=="sag"){
					if(t.phase == TouchPhase.Began || t.phase==TouchPhase.Moved)
						sagp=true;
				}
				if(t.phase == TouchPhase.Ended){
					sagp=false;
					solt=true;
					basilisag=false;
				}
				
			}
			
		if(solt==true){
			// Shrinks by 0.1 per frame. Once x drops below 0.1, x and y snap to 0; from 0.75 this
			// takes 7 frames.
			atessag.transform.localScale=atessag.transform.localScale - new Vector3(0.1f,0.1f,0.1f);
			if(atessag.transform.localScale.x<0.1f){
				Vector3 scale=atessag.transform.localScale;
				scale.x=0;
				scale.y=0;
				atessag.transform.localScale=scale;
				solt=false;
			}
		}	
		
		
		if(sagt==true){
			atessol.transform.localScale=atessol.transform.localScale - new Vector3(0.1f,0.1f,0.1f);
			if(atessol.transform.localScale.x<0.1f){
				Vector3 scale=atessol.transform.localScale;
				scale.x=0;
				scale.y=0;
				atessol.transform.localScale=scale;
				sagt=false;
			}
		}
		
		
		// Eases back to upright at 5*deltaTime per frame, only while no side is held.
		if(basilisag==false && basilisol==false)
		transform.rotation=Quaternion.Lerp(transform.rotation,trot,5*Time.deltaTime);
		
		
		if(transform.position.x>9){
			Vector3 position=transform.position;
			position.x=9;
			transform.position=position;
		}
		if(transform.position.x<-9){
			Vector3 position=transform.position;
			position.x=-9;
			transform.position=position;
		}
		
		if(a==true){
		hiz=0;
		PlayerRenderer.enabled=false;
		ates.enabled=false;
		duman.emit=false;
		basilisag=false;
		basilisol=false;
		}
		// Sol and Sag run before these flags are set again, so clearing them here keeps a held
		// press from moving the ship while paused.
		if(Time.timeScale==0){
			basilisag=false;
			basilisol=false;
			
		}

			// The coroutine starts once per pickup because the flag is cleared here. z moves to
			// the same depth the boost uses.
			if(hide==true){
			StartCoroutine(hidetime());
			Vector3 position=transform.position;
			position.z=-1.650587f;
			transform.position=position;
			PlayerRenderer.sprite=playerhide;
			hide=false;
		}
		
		if(hideanim==true){
			StartCoroutine(hidetimer());
			hideanim=false;
		}

		
		
		if(magneta==true){
			StartCoroutine(magnettime());
			magneta=false;
		}
		
		if(magnetanim==true){
			StartCoroutine(magnettimer());
			magnetanim=false;
		}
		
		// One boost coroutine runs while powerup is true; it clears powerup after 10 seconds.
		if(skor.powerup){
			Vector3 position=transform.position;
			position.z=-1.650587f;
			transform.position=position;
			if(!boosting) StartCoroutine(boost());
			boosting=true;
		}
		
		// z returns to 0 only when neither boost nor invisibility holds it; hidetime also resets
		// z.
		if(skor.powerup==false && hider==false){
			Vector3 position=transform.position;
			position.z=0;
			transform.position=position;
		}
		
		
		
		
		
		
	}
	
	/// <summary>
	/// solp and sagp hold presses, solt and sagt request flame shrinking, and boosting keeps to one
	/// boost coroutine.
	/// </summary>
	private bool solt,sagt,solp,sagp,boosting;
	
	
	/// <summary>
	/// Moves right and eases the tilt toward rots at smooth*deltaTime (smooth is 5). It grows
	/// atessag by 0.1 per frame and caps x and y at 0.75.
	/// </summary>
	public void Sag(){
		
		if(basilisag==true){
		Vector3 position=transform.position;
		position.x=transform.position.x + donus*0.015f;
		transform.position=position;
		transform.rotation=Quaternion.Lerp(transform.rotation,rots,smooth*Time.deltaTime);
		atessag.transform.localScale=atessag.transform.localScale + new Vector3(0.1f,0.1f,0.1f);
		if(atessag.transform.localScale.x>=0.75f){
			Vector3 scale=atessag.transform.localScale;
			scale.x=0.75f;
			scale.y=0.75f;
			atessag.transform.localScale=scale;
		}
		}
	}
	
	
	/// <summary>
	/// Mirror of Sag: moves left, tilts toward rot and grows atessol.
	/// </summary>
	public void Sol(){
		
		
		if(basilisol==true){
		Vector3 position=transform.position;
		position.x=transform.position.x - donus*0.015f;
		transform.position=position;
		transform.rotation=Quaternion.Lerp(transform.rotation,rot,smooth*Time.deltaTime);
		atessol.transform.localScale=atessol.transform.localScale + new Vector3(0.1f,0.1f,0.1f);
		if(atessol.transform.localScale.x>=0.75f){
			Vector3 scale=atessol.transform.localScale;
			scale.x=0.75f;
			scale.y=0.75f;
			atessol.transform.localScale=scale;}
		}
		
	}
	

	
	
	/// <summary>
	/// WaitForSeconds counts scaled time, so a pause (timeScale 0) stretches the 10 seconds.
	/// </summary>
	public IEnumerator boost(){
		yield return new WaitForSeconds(10);
		skor.powerup=false;
		boosting=false;
		
	}
	
	/// <summary>
	/// Ends the hide pickup animation 0.3 s after it was raised.
	/// </summary>
	public IEnumerator hidetimer(){
		yield return new WaitForSeconds(0.3f);
		hideanimator.SetBool("bom",false);
		exprenderer.enabled=false;
	}
	
	public IEnumerator magnettimer(){
		yield return new WaitForSeconds(0.3f);
		magnetanimator.SetBool("bom",false);
		magnetanimrenderer.enabled=false;
	}
	
	/// <summary>
	/// After magnetsure seconds, turns the magnet off in Magnet and here. It replays the animation,
	/// and magnetanim has magnettimer hide it 0.3 s later.
	/// </summary>
	public IEnumerator magnettime(){
		yield return new WaitForSeconds(magnetsure);
		magnetsound.Play();
		magnetanimrenderer.enabled=true;
		magnetanimator.SetBool("bom",true);
		magnetanim=true;
		Magnet.magnet=false;
		magnt=false;
		magnetgorunum.enabled=false;
	}
	


	/// <summary>
	/// Same death path as an Enemy trigger.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="Enemy"){
			magnetgorunum.enabled=false;
			patlama.transform.active=true;
			animator.SetBool("patlama",true);
			skor.btobj=false;
			a=true;
			audio.Play();
			StartCoroutine(timer());
			
		}
		
	}
	
	
	
	/// <summary>
	/// Tags and names are tested separately, so one trigger can match more than one branch.
	/// </summary>
	void OnTriggerEnter(Collider trigger){
		
		if(trigger.gameObject.tag=="arkaplan"){
						gezegen=true;
						}
		
		if(trigger.gameObject.name=="bg1" ){
			Arkaplantasima.bg1=true;
		}
		if(trigger.gameObject.name=="bg2" ){
			Arkaplantasima.bg2=true;
		}
		if(trigger.gameObject.name=="bg3" ){
			Arkaplantasima.bg3=true;
		}
		
		// magneta schedules the end of the magnet and magnetanim schedules the end of its
		// animation. The pickup's Magnetenab is marked.
		if(trigger.gameObject.tag=="Magnet"){
			magnetgorunum.enabled=true;
			magnt=true;
			magneta=true;
			magnetanim=true;
			magnetanimator.SetBool("bom",true);
			Magnet.magnet=true;
			magnetanimrenderer.enabled=true;
			((Magnetenab)trigger.GetComponent(typeof(Magnetenab))).mgt=true;
		}
		
		// hide stays true only until the next Update consumes it, so this guard blocks only a
		// second pickup before that frame.
		if(trigger.gameObject.tag=="hs" && hide==false ){
			hideanimator.SetBool("bom",true);
			hideanim=true;
			exprenderer.enabled=true;
			hide=true;
			hider=true;
			((Gorunmez)trigger.GetComponent(typeof(Gorunmez))).y=true;
		}

		if(trigger.gameObject.tag=="Enemy"){
			patlama.transform.active=true;
			magnetgorunum.enabled=false;
			animator.SetBool("patlama",true);
			skor.btobj=false;
			a=true;
			audio.Play();
			StartCoroutine(timer());
		}
		

		if(trigger.gameObject.name=="CT"){
			ct=true;
		}
		
		if(trigger.gameObject.name=="1"){
			spawn=true;
		}
		
		if(trigger.gameObject.name=="2"){
			spawn1=true;
		}
		
		if(trigger.gameObject.name=="3"){
			spawn2=true;
		}
		
	}
	
	
	/// <summary>
	/// Resets shared statics (score, star total, over, powerup, PlatformSpawn.snb) and reactivates
	/// this object, sa and so.
	/// </summary>
	public void GameStart(){
		pausemenu=true;
		patlama.transform.active=false;
		gm=false;
		Yildizdest.yildiztoplam=0;
		skor.score=0;
		sa.transform.active=true;
		so.transform.active=true;
		this.transform.active=true;
		skor.over=false;
		PlatformSpawn.snb=false;
		hider=false;
		magnt=false;
		skor.powerup=false;
	}
	
	/// <summary>
	/// After gorunmezliksure seconds, restores z 0 and the normal sprite and clears hider. Through
	/// hideanim it replays the animation for 0.3 s.
	/// </summary>
	public IEnumerator hidetime(){
		yield return new WaitForSeconds(gorunmezliksure);
		hidesound.Play();
		hideanimator.SetBool("bom",false);
		Vector3 position=transform.position;
		position.z=0;
		transform.position=position;
		hide=false;
		hider=false;
		PlayerRenderer.sprite=playernormal;
		hideanimator.SetBool("bom",true);
		hideanim=true;
		exprenderer.enabled=true;

		
	}
	
	
	
	/// <summary>
	/// bittisd is set at once, which makes SlowDown disable its collider. The explosion then plays
	/// during the 0.8 s wait.
	/// </summary>
	public IEnumerator timer(){
		SlowDown.bittisd=true;
		
		yield return new WaitForSeconds(0.8f);
		GameOver();
	}

	/// <summary>
	/// timeScale 0 stops the climb and hides SlowDown's sprites. Deactivating this object ends its
	/// Update.
	/// </summary>
	public void GameOver(){
		pausemenu=false;
		magnetgorunum.enabled=false;
		this.transform.active=false;
		sa.transform.active=false; 
		so.transform.active=false;
		gm=true;
		Time.timeScale=0;
		skor.over=true;
		PlatformSpawn.snb=false;
	}
	
	
	
}
