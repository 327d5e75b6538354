/*
 * Places three platforms at random x positions in Start. Afterwards, whenever Player raises spawn,
 * spawn1 or spawn2, moves the matching platform 75 units higher to a new random x and clears that
 * flag.
 */
using UnityEngine;

public class PlatformSpawn : MonoBehaviour {

    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
	public static bool snb = false;
    // Use this for initialization
    public virtual void Start () {
        // Random.Range(-9, 10) gives -9..9. Values of ±7 are pushed out to ±8, so x is never ±7,
        // and -8 and 8 each come up with probability 2/19.
        int x1 = Random.Range(-9, 10);

        if (x1 == -7)
            x1 = -8;

        if (x1 == 7)
            x1 = 8;

        int x2 = Random.Range(-9, 10);

        if (x2 == -7)
            x2 = -8;

        if (x2 == 7)
            x2 = 8;

        int x3 = Random.Range(-9, 10);

        if (x3 == -7)
            x3 = -8;

        if (x3 == 7)
            x3 = 8;

        // The y position set in the scene is kept; only x and z are set.
        p1.transform.position = new Vector3(x1, p1.transform.position.y, 1.58746f);
        p2.transform.position = new Vector3(x2, p2.transform.position.y, 1.58746f);
        p3.transform.position = new Vector3(x3, p3.transform.position.y, 1.58746f);
    }
	
	// Update is called once per frame
    public virtual void Update()
    {
        // One x is rolled per frame and shared by all three platforms. If two flags are set in the
        // same frame, both platforms get the same x.
        int x = Random.Range(-9, 10);

        if (x == -7)
            x = -8;

        if (x == 7)
            x = 8;

        if (Player.spawn)
        {

            // Clearing the flag right after the move means each signal raises the platform exactly
            // once.
            p1.transform.position = new Vector3(x, p1.transform.position.y + 75, 1.58746f);
            Player.spawn = false;

        }

        if (Player.spawn1)
        {
            p2.transform.position = new Vector3(x, p2.transform.position.y + 75, 1.58746f);
            Player.spawn1 = false;

        }


        if (Player.spawn2)
        {
            p3.transform.position = new Vector3(x, p3.transform.position.y + 75, 1.58746f);
            Player.spawn2 = false;

        }
	}
}
