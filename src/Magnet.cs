using UnityEngine;

public class Magnet : MonoBehaviour {

    public GameObject Player;
    public static bool magnet = false;
    [System.NonSerialized]
    public bool cekim = false;
    // Use this for initialization
    public virtual void Awake() {
        cekim = false;
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // Looked up every frame so the target follows a respawned Player object.
        Player = GameObject.Find("Player");

        // Pulls 12% of the remaining distance per frame only while the magnet power is on and this
        // coin is inside a "malan" area.
        if (magnet && cekim)
            transform.position = Vector3.Slerp(transform.position, Player.transform.position, 0.12f);

    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.tag == "malan")
            cekim = true;
    }

    public virtual void OnTriggerExit(Collider col)
    {
        if (col.tag == "malan")
            cekim = false;

    }

   

}
