/*
 * Moves this planet sprite ahead of the player and swaps its image after every two Player.gezegen
 * signals. Update counts the signals in ks and calls Changepos once two have arrived.
 */
using UnityEngine;

public class Gezegen : MonoBehaviour {

    public Sprite[] gezegenler;
    public Transform Playert;
    SpriteRenderer spritef;
    public int ks;
    private int x;
    private int index;
    private bool ab;


    // Use this for initialization
    public virtual void Start () {
        spritef = (SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer));
	}
	
	// Update is called once per frame
    public virtual void Update()
    {
        index = Random.Range(0, gezegenler.Length);
        // The int overload of Random.Range excludes its maximum, so x lies in -5..4. A new x and
        // index are rolled every frame, and Changepos uses that frame's values.
        x = Random.Range(-5, 5);
        if (Player.gezegen)
        {
            ab = true;
            // Clearing the static flag here means each signal adds exactly 1 to ks.
            ks++;
            Player.gezegen = false;
        }
        if (ks >= 2)
        {
            Changepos();
            ab = true;
        }
    }

    public virtual void Changepos()
    {
        if (ab)
        {
            // The planet is placed 50 units above the player, at z 10.
            transform.position = new Vector3(x, Playert.position.y + 50, 10);
            spritef.sprite = gezegenler[index];
            ks = 0;
            ab = false;
        }
    }

}
