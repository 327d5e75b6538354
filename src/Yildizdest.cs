using UnityEngine;

public class Yildizdest : MonoBehaviour {
	
	public static int yildiztoplam;

	public GameObject playert;
	public static float  booster;
	
	/// <summary>
	/// y is static, so one pickup moves every instance of this star.
	/// </summary>
	public static bool boosterbool,y,magyildiz;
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
	int z = Random.Range(-9,10);
			

		if(y){
			transform.position=new Vector3( z, playert.transform.position.y + i, 0.1f);	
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
			y=true;
		}
		
		
	}
	
	
	
	
}
