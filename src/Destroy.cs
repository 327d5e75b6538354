using UnityEngine;

public class Destroy : MonoBehaviour
{

   
    /// <summary>
    /// Matches by object name only, so the line must be named exactly "DestroyLine".
    /// </summary>
    public virtual void OnCollisionEnter(Collision colw)
    {
        if (colw.gameObject.name == "DestroyLine")
            Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider colq)
    {
        if (colq.gameObject.name == "DestroyLine")
            Destroy(gameObject);
    }

}
