using UnityEngine;

public class Gorunmez : MonoBehaviour {

    [System.NonSerialized]
    public bool y = false;

    public Transform playert;

    public virtual void Update()
    {
        int x = Random.Range(-9, 10);

        // Set when this pickup touches "gileri" or the Player takes it; only this one jumps.
        if (y)
        {
            transform.position = new Vector3(x, playert.position.y + 800, 0.100f);
            y = false;
        }
    }

    public virtual void OnTriggerEnter(Collider trig)
    {
        if (trig.name == "gileri")
            y = true;
    }

}
