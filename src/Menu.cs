/*
 * Drives the main menu. Start seeds missing PlayerPrefs keys and applies the saved sound and
 * language settings. Button handlers switch language, toggle sound, open or close panels, step
 * through a three-rocket selector (croket), buy unlocks with Parasistem.ypara, and load the chosen
 * rocket's scene. Every frame, Update rereads the unlock keys and high scores and redraws the
 * currency, the rocket icons and the select/unlock button.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
   
    public Transform highcod;
    public Transform opcod;

    public Transform[] langtr;
    public Transform[] langeng;

    public UILabel yildizpara;

    public UISprite eng;
    public UISprite tr;

    public UICheckbox soundcheck;

    public UISprite cr80c;
    public UISprite cr120c;
    public UISprite select;
    public UISprite selecttr;

    public UILabel selectyazi;
    public Transform yildsl;

    public UILabel[] skorlar;

    /// <summary>
    /// The only code here that changes these sets them to true in Update, from the saved "u1" and
    /// "u2" keys.
    /// </summary>
    public bool unlock1;
    public bool unlock2;

    /// <summary>
    /// Rocket carousel index, kept in 0..2 by prev and next. Rocket 0 is always usable; rockets 1
    /// and 2 need unlock1 and unlock2.
    /// </summary>
    public int croket;

    public Transform roketsecmeesccol;
    public Transform modsecmeesccol;
	
	/// <summary>
	/// true means sound on. The "sound" key stores the reverse: 0 is on and 1 is off.
	/// </summary>
	public static bool sound;
	
		bool soundsy=false;

    // Use this for initialization
    public virtual void Start () {
        // Defaults are written only for missing keys, so saved choices survive restarts. Both
        // rockets start locked, sound starts on, and language starts at 1.
        if (!PlayerPrefs.HasKey("u1"))
            PlayerPrefs.SetInt("u1", 0);

        if (!PlayerPrefs.HasKey("u2"))
            PlayerPrefs.SetInt("u2", 0);

        if (!PlayerPrefs.HasKey("sound"))
            PlayerPrefs.SetInt("sound", 0);

        if (!PlayerPrefs.HasKey("lang"))
            PlayerPrefs.SetInt("lang", 1);


        if (!PlayerPrefs.HasKey("yildizparasi"))
            PlayerPrefs.SetInt("yildizparasi", 0);

        // Loads the saved currency into the shared static. Parasistem writes it back to
        // "yildizparasi" every frame.
        Parasistem.ypara = PlayerPrefs.GetInt("yildizparasi");
		
        highcod.active = false;
        opcod.active = false;

		
		// The checkbox and sound both follow the inverted key: stored 0 means checked and on.
		if(PlayerPrefs.GetInt("sound") == 1)
		soundcheck.isChecked = false;
		
		if(PlayerPrefs.GetInt("sound") == 0)
			soundcheck.isChecked = true;
		
		if(PlayerPrefs.GetInt("sound") == 1)
			sound = false;
			
			if(PlayerPrefs.GetInt("sound") == 0)
			sound = true;

		
		// Language 0 shows langtr and hides langeng, with the tr sprite at full alpha and eng at
		// half. Language 1 does the reverse. Any other stored value leaves both groups as the
		// scene set them.
		if(PlayerPrefs.GetInt("lang") == 0)
		{
		
		Color on = tr.color;
		on.a = 1;
		tr.color = on;
		
		Color off = eng.color;
		off.a = 0.5f;
		eng.color = off;
		
		  for(int k = 0; k < langtr.Length ; k++)
        {	
          	
		  langtr[k].active = true;
		}
		
		for(int j = 0; j < langeng.Length; j++)
		{
		
		langeng[j].active = false;
        }

}

		if(PlayerPrefs.GetInt("lang") == 1)
		{
		
		
		Color off = tr.color;
		off.a = 0.5f;
		tr.color = off;
		
		Color on = eng.color;
		on.a = 1;
		eng.color = on;
		
		  for(int j = 0; j < langeng.Length; j++)
        {	
          	
		  langeng[j].active = true;
		}
		
		for(int k = 0; k < langtr.Length ; k++)
		{

		langtr[k].active = false;
        }
    }

        roketsecmeesccol.active = false;
        modsecmeesccol.active = false;
    }
	
	/// <summary>
	/// Acts only on the frame the mouse button is released. It flips sound and saves the inverted
	/// value, but it does not update the checkbox.
	/// </summary>
	public virtual void Ses()
		{  
		if(Input.GetMouseButtonUp(0))
			if(!sound)
		{
			
			sound = true;
			PlayerPrefs.SetInt("sound", 0);
			
			}
			else {	sound = false;
				PlayerPrefs.SetInt("sound", 1);
			}
		}

    /// <summary>
    /// Does anything only when the current language is 1, so pressing it again while already on 0
    /// does nothing.
    /// </summary>
    public virtual void trl()
    {
        if (PlayerPrefs.GetInt("lang") == 1)
        {


            Color on = tr.color;
            on.a = 1;
            tr.color = on;

            Color off = eng.color;
            off.a = 0.5f;
            eng.color = off;

            for (int k = 0; k < langtr.Length; k++)
            {

                langtr[k].active = true;
            }

            for (int j = 0; j < langeng.Length; j++)
            {

                langeng[j].active = false;
            }

            PlayerPrefs.SetInt("lang", 0);
        }

    }

    /// <summary>
    /// Mirror of trl: switches from 0 to 1 and ignores presses when already on 1.
    /// </summary>
    public virtual void engl()
    {

        if (PlayerPrefs.GetInt("lang") == 0)
        {
            Color on = eng.color;
            on.a = 1;
            eng.color = on;

            Color off = tr.color;
            off.a = 0.5f;
            tr.color = off;

            for (int k = 0; k < langeng.Length; k++)
            {

                langeng[k].active = true;
            }

            for (int j = 0; j < langtr.Length; j++)
            {

                langtr[j].active = false;
            }

            PlayerPrefs.SetInt("lang", 1);
        }

    }


    public virtual void face()
    {
        Application.OpenURL("https://www.facebook.com/pages/ExampleStudio/000000000000000?ref=ts&fref=ts");
    }

    public virtual void twit()
    {
        Application.OpenURL("https://twitter.com/examplestudiogames");
    }

    public virtual void exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Wraps backward. For example, croket 0 becomes -1 and is reset to 2.
    /// </summary>
    public virtual void prev()
    {

        

        croket--;

        if (croket <= -1)
        {
            croket = 2;
        }

    }

    /// <summary>
    /// Wraps forward. For example, croket 2 becomes 3 and is reset to 0.
    /// </summary>
    public virtual void next()
    {
        

        croket++;

        if (croket >= 3)
        {
            croket = 0;
        }

    }

    /// <summary>
    /// The rocket and mode panels are shown one at a time: this opens the rocket panel and closes
    /// the mode panel, and roketsecmeescd does the opposite.
    /// </summary>
    public virtual void roketsecmeesc()
    {

        roketsecmeesccol.active = true;
        modsecmeesccol.active = false;
    }

    public virtual void roketsecmeescd()
    {

        roketsecmeesccol.active = false;
        modsecmeesccol.active = true;
    }

    public virtual void modsecmeesc()
    {
        modsecmeesccol.active = true;
    }

    public virtual void modsecmeescd()
    {
        modsecmeesccol.active = false;
    }

    /// <summary>
    /// Loads the scene for the current rocket. A locked rocket 1 or 2 makes the press do nothing.
    /// </summary>
    public virtual void roketsec()
    {


        if (croket == 0)
            Application.LoadLevel("Roket4");

        if (croket == 1 && unlock1)
            Application.LoadLevel("Roket8");

        if (croket == 2 && unlock2)
            Application.LoadLevel("Roket");

    }

    public virtual void highcol()
    {
        highcod.active = true;
    }

    public virtual void highcold()
    {
        highcod.active = false;
    }


    public virtual void opcol()
    {
        opcod.active = true;
    }

    public virtual void opcold()
    {
        opcod.active = false;
    }

    /// <summary>
    /// Needs at least 150 currency, rocket 1 selected and still locked. For example, a balance of
    /// 200 becomes 50. Only the "u1" key is written here; unlock1 becomes true on the next Update.
    /// </summary>
    public virtual void unlockcr80()
    {
        if (Parasistem.ypara >= 150 && croket == 1 && !unlock1)
        {
            PlayerPrefs.SetInt("u1", 1);
            Parasistem.ypara = Parasistem.ypara - 150;

        }
    }

    /// <summary>
    /// Same as unlockcr80 for rocket 2, at a cost of 500 and using the "u2" key.
    /// </summary>
    public virtual void unlockcr120()
    {

        if (Parasistem.ypara >= 500 && croket == 2 && !unlock2)
        {
            PlayerPrefs.SetInt("u2", 1);
            Parasistem.ypara = Parasistem.ypara - 500;

        }
    }



    // Update is called once per frame
    public virtual void Update()
    {

        // Rereading the keys every frame is what makes a purchase show up in the menu one frame
        // later.
        if (PlayerPrefs.GetInt("u1") == 1)
            unlock1 = true;

        if (PlayerPrefs.GetInt("u2") == 1)
            unlock2 = true;

        

        yildizpara.text = Parasistem.ypara.ToString();

        // skorlar needs at least five labels. A HighScore key that was never saved reads as 0.
        skorlar[0].text = PlayerPrefs.GetInt("HighScore").ToString();
        skorlar[1].text = PlayerPrefs.GetInt("HighScore1").ToString();
        skorlar[2].text = PlayerPrefs.GetInt("HighScore2").ToString();
        skorlar[3].text = PlayerPrefs.GetInt("HighScore3").ToString();
        skorlar[4].text = PlayerPrefs.GetInt("HighScore4").ToString();

        if (unlock1)
            cr80c.spriteName = "cr80";

        if (unlock2)
            cr120c.spriteName = "cr120";


        if (!unlock1)
            cr80c.spriteName = "cr80k";

        if (!unlock2)
            cr120c.spriteName = "cr120k";


        // The select button text depends on croket and the unlock flags. A usable rocket clears
        // the price and hides the star icon yildsl. A locked rocket shows its price (150 or 500)
        // and yildsl. The language picks which sprite is updated: selecttr for 0 and select for 1.
        if (croket == 0)
        {
            selectyazi.text = "";
            yildsl.active = false;


            if (PlayerPrefs.GetInt("lang") == 0)
                selecttr.spriteName = "hazirim";

            if (PlayerPrefs.GetInt("lang") == 1)
                select.spriteName = "select 1";

        }

        if (croket == 1 && !unlock1)
        {
            selectyazi.text = "150";
            yildsl.active = true;

            if (PlayerPrefs.GetInt("lang") == 0)
                selecttr.spriteName = "unlock";

            if (PlayerPrefs.GetInt("lang") == 1)
                select.spriteName = "unlock";

        }

        if (croket == 2 && !unlock2)
        {

            selectyazi.text = "500";
            yildsl.active = true;

            if (PlayerPrefs.GetInt("lang") == 0)
                selecttr.spriteName = "unlock";

            if (PlayerPrefs.GetInt("lang") == 1)
                select.spriteName = "unlock";

        }

        if (croket == 1 && unlock1)
        {
            selectyazi.text = "";
            yildsl.active = false;

            if (PlayerPrefs.GetInt("lang") == 0)
                selecttr.spriteName = "hazirim";

            if (PlayerPrefs.GetInt("lang") == 1)
                select.spriteName = "select 1";

        }

        if (croket == 2 && unlock2)
        {
            selectyazi.text = "";
            yildsl.active = false;

            if (PlayerPrefs.GetInt("lang") == 0)
                selecttr.spriteName = "hazirim";

            if (PlayerPrefs.GetInt("lang") == 1)
                select.spriteName = "select 1";
        }


    }

}
