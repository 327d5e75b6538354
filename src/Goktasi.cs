/*
 * Drops a meteor from above the player at repeating random intervals. Start waits 2 seconds and
 * then runs gok, which waits sn seconds and sets g. When g is set, Update places the meteor and
 * starts gok again. Update also sets the static xs that Gokhiz reads for drift direction.
 */
using UnityEngine;
using System.Collections;

public class Goktasi : MonoBehaviour
{
    public int sn = 0;
    public bool g;
    public Transform playert;
    public static bool xs=false;
	// Use this for initialization
    public virtual void Start () {
  StartCoroutine_Auto(    go());       
	}
	
	// Update is called once per frame
    public virtual void Update()
    {
        // sn is rerolled every frame. gok reads it when it starts, so each wait is a whole number
        // of seconds from 10 to 19.
        sn = Random.Range(10, 20);
        int x = Random.Range(-9, 10);
        int angle = Random.Range(-25, 25);

        if (g)
        { 
                
            transform.position = new Vector3(x, playert.position.y + 50, 2);
            // Rotate adds to the current rotation, so the tilt accumulates across drops.
            transform.Rotate(0, 0, angle);

            // If x is 0, neither branch runs and xs keeps its previous value. A meteor spawned
            // right of centre (x > 0) sets xs, so Gokhiz drifts it left.
            if (x > 0)
                xs = true;

            if (x < 0)
                xs = false;

              g = false;

                  StartCoroutine_Auto(    gok());            
        }


  
   }

    public virtual IEnumerator gok()
    {
        if (!g)
        {
            yield return new WaitForSeconds(sn);
            g = true;
        }

    }

    public virtual IEnumerator go()
    {
        yield return new WaitForSeconds(2);
            StartCoroutine_Auto(    gok());
    }
}
