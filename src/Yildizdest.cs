using UnityEngine;

public class Yildizdest : MonoBehaviour {
	
	public static int yildiztoplam;

	public GameObject playert;
	public static float  booster;
	
	public static bool boosterbool,magyildiz;
	/// <summary>
	/// Set when this star is taken or its Starcol band is passed, so only this star moves on. A
	/// taken group star stays hidden where it is.
	/// </summary>
	public bool y;
	public SpriteRenderer spt;
	public bool group;
	
	public void Awake(){
		playert = GameObject.FindGameObjectWithTag("Player");
	spt = GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}
	
	// Update is called once per frame
	void Update () {
		
	// Repositions 40..44 units above the player, at integer x from -9 to 9.
	int i = Random.Range(40,45);
	int x = Random.Range(-9,10);
			

		if(y){
			transform.position=new Vector3( x, playert.transform.position.y + i, 0.1f);	
			y=false;
		}
		
	}
	
	
	void OnTriggerEnter(Collider trig)
	{
		
		if(trig.tag == "Player" ){
			skor.skortab=true;
			yildiztoplam++;
			// booster counts only while boosterbool is set.
			if(boosterbool==true){
				booster=booster + 1;
			}
			audio.Play();
			if(group==true){
			spt.enabled=false;}
			else y=true;
		}
		
		
	}
	
	
	
	
}
