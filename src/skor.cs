/*
 * Runs the in-game score, the star-boost meter and the game-over screen. A coroutine sets skors
 * 0.1 s after it starts, and Update then adds points and restarts it, so the score rises at most
 * about ten times a second. Update also reads static flags (over, skortab, btobj, powerup) and
 * Yildizdest's counters, saves the five-slot high-score table while over is set, and starts a
 * boost when a touch begins on the object named Boost once the meter is full. OnGUI draws the
 * score and star count and, on game over, the result panel chosen by the saved lang key.
 */
using UnityEngine;
using System.Collections;

public class skor : MonoBehaviour {

public static float score;
		public int skorkatsayi;
		public int skorkatsayiboost;
		public float x;
		public float y;

		public float restartx;
		public float restarty;

		public float ymenu;
		public float skormenux;
		public float skormenuy;
		public float xt1;
		public float yt1;
		
		public float xt2;
		public float yt2;
		
		public float xt3;
		public float yt3;
		
		public GUIStyle st;
		public GUIStyle text;
		public Texture2D gameover;
		public Texture2D gameovertr;
		public bool gameov = false;
		public float gmx;
		public float gmy;
public static bool over;
public static bool skortab = false;
		public bool skors;
		public GameObject rs;
		public GameObject bg;
		public AudioSource btn;
		public Texture2D skormenu;
		public Texture2D skormenutr;
		public Texture2D restart;
		public Texture2D yildiz;
		
		public float oldWidth;
		public float oldHeight;
		public float fontSize= 16.0f;
		public float Ratio = 320.0f;
		
		public string loadinglevel; //Set in Inspector
public static bool powerup;
		public GameObject[] booststars;
		
		
		public bool starins;
		public Transform pt;
		public GameObject bt;
		public SpriteRenderer boostsprite;
		public SpriteRenderer blueboost;
		public Sprite[] progressboost;
		public Animator boostanim;
		public SpriteRenderer boostdoldu;
		public AudioSource boostsound;
		
public static bool btobj;
		
		/// <summary>
		/// Set true in Start and cleared by pbof, so the star total is added to Parasistem.ypara
		/// only once per scene load.
		/// </summary>
		private bool pbo;
		
		/// <summary>
		/// Resets Yildizdest.booster to 0, sets Yildizdest.boosterbool, and starts the first score
		/// tick.
		/// </summary>
		public virtual void Start () {
		StartCoroutine(skorsan());
			Yildizdest.booster = 0;
			Yildizdest.boosterbool=true;
			pbo=true;
	}
		
		
	
		/// <summary>
		/// Creates each high-score slot and both star keys with 0 when they are absent.
		/// </summary>
		public virtual void Awake() {
	if (!PlayerPrefs.HasKey("HighScore")) PlayerPrefs.SetInt("HighScore", 0);
	if (!PlayerPrefs.HasKey("HighScore1")) PlayerPrefs.SetInt("HighScore1", 0);
	if (!PlayerPrefs.HasKey("HighScore2")) PlayerPrefs.SetInt("HighScore2", 0);
	if (!PlayerPrefs.HasKey("HighScore3")) PlayerPrefs.SetInt("HighScore3", 0);
	if (!PlayerPrefs.HasKey("HighScore4")) PlayerPrefs.SetInt("HighScore4", 0);
	if (!PlayerPrefs.HasKey("star")) PlayerPrefs.SetInt("star", 0);
		if (!PlayerPrefs.HasKey("starnum")) PlayerPrefs.SetInt("starnum", 0);
}

	/// <summary>
	/// Called every frame while over is set. Example: with a table of 50,40,30,20,10 and a score of
	/// 35, only the HighScore2 check passes; HighScoreDown(2) gives 50,40,30,30,20, and slot 2 then
	/// becomes 35. The saved "star" value is also overwritten with the star total on each call.
	/// </summary>
	public virtual void  SetHighScore (){
		
		// Strict comparisons mean a score equal to an existing entry is never written; each slot
		// only takes a score below the slot above it, and moves its old entry and those under it
		// down a slot first.
		if(score > PlayerPrefs.GetInt("HighScore")) { HighScoreDown(0); PlayerPrefs.SetInt("HighScore", (int)score); }
		if(score < PlayerPrefs.GetInt("HighScore") && score > PlayerPrefs.GetInt("HighScore1")) { HighScoreDown(1); PlayerPrefs.SetInt("HighScore1", (int)score); }
		if(score < PlayerPrefs.GetInt("HighScore1") && score > PlayerPrefs.GetInt("HighScore2")) { HighScoreDown(2); PlayerPrefs.SetInt("HighScore2", (int)score); }
		if(score < PlayerPrefs.GetInt("HighScore2") && score > PlayerPrefs.GetInt("HighScore3")) { HighScoreDown(3); PlayerPrefs.SetInt("HighScore3", (int)score); }
		if(score < PlayerPrefs.GetInt("HighScore3") && score > PlayerPrefs.GetInt("HighScore4")) PlayerPrefs.SetInt("HighScore4", (int)score);
		PlayerPrefs.SetInt("star", Yildizdest.yildiztoplam);

	}
	
	// The entries from slot on move down one slot each; the last one drops off.
	public virtual void HighScoreDown (int slot){
		// Works from the bottom up so each key is read before it is overwritten; when k is 1 it
		// reads the unnumbered top key "HighScore".
		for(int k = 4; k > slot; k--)
			PlayerPrefs.SetInt("HighScore" + k, PlayerPrefs.GetInt(k == 1 ? "HighScore" : "HighScore" + (k - 1)));
	}
	
	public virtual void Update () {
		// Fixed layout offsets for screens 320 or 480 pixels wide override the Inspector values
		// each frame.
		if(Screen.width == 320){
			gmy = 0.23f;
			yt2 = 0.44f;
			yt3 = 0.53f;
		}
		if(Screen.width == 480){
			gmy = 0.235f;
			yt2 = 0.425f;
			yt3 = 0.51f;
		}
		
		// fontSize follows the shorter screen side: 640 / Ratio 320 gives 2, so text gets size 2
		// and st gets 22.
		if(oldWidth != Screen.width || oldHeight != Screen.height){
			oldWidth = Screen.width;
			oldHeight = Screen.height;
		
			fontSize = Mathf.Min(Screen.width, Screen.height) / Ratio;
		}
		
		  RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// A left-button release over the object named restart loads the scene named in
			// loadinglevel and plays the button sound.
			if (Physics.Raycast(ray, out hit, 100))
			    if (hit.transform.name == "restart" && Input.GetMouseButtonUp(0))
			{
					Application.LoadLevel(loadinglevel);
				btn.Play();
			}
			// While over is set, both assigned objects are activated; when over is cleared, only
			// rs is deactivated.
			if(over){
			rs.active=true;
			bg.active=true;
			gameov=true;
			}else{
			
			gameov=false;
			rs.active=false;
			}
			
			// One score tick adds skorkatsayi, or a flat 10 while powerup is set, then clears
			// skors and restarts the timer.
			if(skors){
			if(powerup == false) score=score+skorkatsayi;
			if(powerup == true)score=score+10;
			skors = false;	
			StartCoroutine(skorsan());
			
			}
			
			text.fontSize= (int)fontSize;
			st.fontSize= (int)fontSize+20;
			// skortab is one-shot: each time it is set, 40 points are added once and the flag is
			// cleared.
			if(skortab){
			score = score + 40;
			
			skortab=false;
			}	
			
			 // Rounding keeps score whole so the (int) casts in SetHighScore and the labels agree.
			 score = Mathf.Round(score);
			if(over) SetHighScore();
			
			// At 25 the meter counts as full: boosterbool is cleared and starins allows a Boost
			// touch to fire.
			if(Yildizdest.booster >= 25f) {
				Yildizdest.boosterbool=false;
			starins=true;
			}
			// booster is truncated to an index, so (int)25 selects entry 25, and 26 sprites cover
			// the values 0 to 25.
			boostsprite.sprite = progressboost[(int)Yildizdest.booster];
			// The boost UI is hidden when btobj is false. While btobj is true, the UI is shown at
			// timeScale 1 and hidden at 0; any other time scale leaves it as it was.
			if(btobj == false){
				bt.active=false;
				boostsprite.enabled=false;
				blueboost.enabled=false;
				boostdoldu.enabled=false;
			}else{
				if(Time.timeScale == 1 && btobj == true){
					bt.active=true;
						boostsprite.enabled=true;
						blueboost.enabled=true;
						boostdoldu.enabled=true;
				}
				if(Time.timeScale == 0){
					bt.active=false;
						boostsprite.enabled=false;
						blueboost.enabled=false;
						boostdoldu.enabled=false;
				}
			}
		
			// Chosen every frame whether or not a boost fires: i picks one of three star prefabs,
			// starx an x position from -5 to 4.
			int i = Random.Range(0, 3);
			int starx = Random.Range(-5, 5);
		
		// A touch that begins on Boost while starins is set turns powerup on, empties the meter
		// and spawns star prefab i at x starx, 35 units above pt.
		foreach(Touch touch in Input.touches)
  {
    Ray raye = Camera.main.ScreenPointToRay (touch.position);

    if (Physics.Raycast (raye, out hit, 1000)) {
			if (starins && hit.transform.name == "Boost" && touch.phase == TouchPhase.Began) 
				{
					powerup = true;
		            boostsound.Play();
		            Yildizdest.booster=0;
		            Yildizdest.boosterbool=false;
		           Instantiate(booststars[i], new Vector3(starx, pt.position.y + 35, 0), Quaternion.identity);
		          		starins=false;
		           
				}

	    }
	   if(starins == true) boostdoldu.enabled=true;
  }
  			
  				// With no boost running and none ready, boosterbool is set again and the
  				// full-meter sprite is hidden.
  				if(powerup == false && starins == false) {
  					Yildizdest.boosterbool=true;
  					boostdoldu.enabled=false;
  			}
  			
				if(powerup == true)
				{	boostanim.enabled = true;
					boostanim.SetBool("boost",true);
				}
				else
				{
					boostanim.SetBool("boost",false);
					boostanim.enabled = false;
						
				}
				
		if(gameov) pbof();


	}
		
		/// <summary>
		/// Adds the star total to Parasistem.ypara on the first call only, guarded by pbo.
		/// </summary>
		public virtual void pbof (){
			
			if(pbo){
			Parasistem.ypara = Parasistem.ypara + Yildizdest.yildiztoplam;
			pbo=false;
			}
		
		}
		
		/// <summary>
		/// WaitForSeconds runs on scaled time, so no tick completes while timeScale is 0.
		/// </summary>
		public virtual IEnumerator skorsan (){
		if(skors ==false){
			yield return new WaitForSeconds(0.1f);
			skors = true;
		}
		}


	/// <summary>
	/// The HUD is drawn only at timeScale 1, and the panel whenever over is set, at positions given
	/// as fractions of the screen size. A lang of 1 picks skormenu and gameover, 0 picks the tr
	/// textures, and any other value draws neither.
	/// </summary>
	public virtual void OnGUI ()
	{
	if(Time.timeScale == 1){
		GUI.Label(new Rect (Screen.width * 0, Screen.height * 0, Screen.width / 10,Screen.height /10),yildiz);
		GUI.Label(new Rect((Screen.width * x), (Screen.height * y), Screen.width, Screen.height), "X " + Yildizdest.yildiztoplam, text);
		GUI.Label(new Rect((Screen.width * 0), (Screen.height * ymenu), Screen.width, Screen.height), "" + score, st);
		
		}
		
		if(over)
		{	
		GUI.Label(new Rect(Screen.width * restartx, Screen.height * restarty, Screen.width / 3, Screen.height /3),restart);
		if(PlayerPrefs.GetInt("lang") == 1)GUI.Label(new Rect(Screen.width * skormenux, Screen.height * skormenuy, (Screen.width / 1.3f),Screen.height / 1.3f),skormenu);
			if(PlayerPrefs.GetInt("lang") == 0)GUI.Label(new Rect(Screen.width * skormenux, Screen.height * skormenuy, (Screen.width / 1.3f),Screen.height / 1.3f),skormenutr);
		
			GUI.Label(new Rect((Screen.width * xt1), (Screen.height * yt1), Screen.width, Screen.height), "" + score, text);
		GUI.Label(new Rect((Screen.width * xt2), (Screen.height * yt2), Screen.width, Screen.height), "" + Yildizdest.yildiztoplam, text);
		GUI.Label(new Rect((Screen.width * xt3), (Screen.height * yt3), Screen.width, Screen.height), "" + PlayerPrefs.GetInt("HighScore"), text);
			if(gameov && PlayerPrefs.GetInt("lang") == 1) GUI.Label(new Rect (Screen.width * gmx, Screen.height * gmy, (Screen.width / 1.4f),Screen.height),gameover);
			if(gameov && PlayerPrefs.GetInt("lang") == 0) GUI.Label(new Rect (Screen.width * gmx, Screen.height * gmy, (Screen.width / 1.4f),Screen.height),gameovertr);
		}				  
	}              
}
