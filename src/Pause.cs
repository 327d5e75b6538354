/*
 * Handles in-game pausing. Each frame a ray from the mouse position is tested against colliders
 * named "pause", "resume" and "mainmenu". A mouse press nudges that button's draw position down,
 * and the release performs the action. Pausing sets Time.timeScale to 0 and shows the bg, resume
 * and main objects. Escape can also pause when TTPlay.touch is off. OnGUI draws the button
 * textures, sized and placed as fractions of the screen, in the saved language.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
    public Texture2D pauses;
    public Texture2D resumes;
    public Texture2D mainmenu;
   public Texture2D resumestr;
    public Texture2D  mainmenutr;

    /// <summary>
    /// Screen fractions used by OnGUI. py, ry and my are shifted while a button is held and
    /// restored when it is released.
    /// </summary>
    public float px = 0;
    public float py = 0;
    public float rx = 0;
    public float ry = 0;
    public float mx = 0;
    public float my = 0;
    public bool pause = false;

    public GameObject pausegm;
    public GameObject resume;
    public GameObject bg;
    public GameObject main;
    public AudioSource btn;

    // Update is called once per frame
    public virtual void Update()
    {
        RaycastHit hit;

        Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);

        // Only colliders within 100 units of the camera along the ray count as hits.
        if (Physics.Raycast(r, out hit, 100))
        {


            if (hit.transform.name == "pause" && Input.GetMouseButtonUp(0) && !pause)
            {
                pause = true;
                Time.timeScale = 0;

                bg.active = true;
                resume.active = true;
                main.active = true;
                btn.Play();
            }

            // Holding the pause button moves its drawn icon down to 1% of the screen height.
            if (hit.transform.name == "pause" && Input.GetMouseButtonDown(0) && !pause)
                py = 0.010f;


            // The resume button responds only while paused. It hides the menu objects and restores
            // normal time.
            if (hit.transform.name == "resume" && Input.GetMouseButtonUp(0) && pause)
            {
                pause = false;
                resume.active = false;
                main.active = false;
                Time.timeScale = 1;
                btn.Play();

                bg.active = false;

            }

            // A press shifts resume down from its released position of 0.43 to 0.44 of the screen
            // height.
            if (hit.transform.name == "resume" && Input.GetMouseButtonDown(0) && pause)
                ry = 0.44f;


            // The main-menu button responds only while paused and loads the "Menu" scene.
            if (hit.transform.name == "mainmenu" && Input.GetMouseButtonUp(0) && pause)
            {

                Application.LoadLevel("Menu");
                btn.Play();

            }

            if (hit.transform.name == "mainmenu" && Input.GetMouseButtonDown(0) && pause)
                my = 0.55f;
        }

        // Any release, on a button or not, restores the resting offsets. Each is 0.01 above its
        // pressed value.
        if (Input.GetMouseButtonUp(0))
        {
            py = 0;
            ry = 0.43f;
            my = 0.54f;
        }

        // Re-enables the pause object every frame while not in touch mode; nothing here hides it
        // again.
        if (!TTPlay.touch)
            pausegm.active = true;

        // Escape pauses once; holding it down does nothing more.
        if (Input.GetKey(KeyCode.Escape)&& !TTPlay.touch && !pause)
        {
                pause = true;
                Time.timeScale = 0;

                resume.active = true;
                main.active = true;
                bg.active = true;
                btn.Play();

        }
    }


    /// <summary>
    /// Sizes scale with the screen. For example, on 1920×1080 the pause icon is 320×180. The
    /// Turkish resume texture is 1080/2.2 ≈ 491 pixels tall instead of 540. Nothing is drawn unless
    /// Player.pausemenu is set.
    /// </summary>
    public virtual void OnGUI()
    {

        if (PlayerPrefs.GetInt("lang") == 1 && Player.pausemenu && !TTPlay.touch)
        {
            if (!pause)
                GUI.Label(new Rect(Screen.width * px, Screen.height * py, Screen.width / 6, Screen.height / 6), pauses);

            if (pause)
            {
                GUI.Label(new Rect(Screen.width * rx, Screen.height * ry, Screen.width / 2, Screen.height / 2), resumes);
                GUI.Label(new Rect(Screen.width * mx, Screen.height * my, Screen.width / 1.1f, Screen.height / 1.1f), mainmenu);
            }
        }



        if (PlayerPrefs.GetInt("lang") == 0 && Player.pausemenu && !TTPlay.touch)
        {
            if (!pause)
                GUI.Label(new Rect(Screen.width * px, Screen.height * py, Screen.width / 6, Screen.height / 6), pauses);

            if (pause)
            {
                GUI.Label(new Rect(Screen.width * rx, Screen.height * ry, Screen.width / 2, Screen.height / 2.2f), resumestr);
                GUI.Label(new Rect(Screen.width * mx, Screen.height * my, Screen.width / 1.1f, Screen.height / 1.1f), mainmenutr);
            }
        }


    }
}
