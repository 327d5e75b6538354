/*
 * Destroys its own GameObject when it collides with or enters a trigger on an object named
 * "DestroyLine".
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{

   
    public virtual void OnCollisionEnter(Collision col)
    {
        // The match is on the exact object name, not the tag.
        if (col.gameObject.name == "DestroyLine")
            Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "DestroyLine")
            Destroy(gameObject);
    }

}
