using UnityEngine;

[System.Serializable]
public class Gorunmez : MonoBehaviour {

    [System.NonSerialized]
    public static bool y = false;

    public Transform playert;

    public virtual void Update()
    {
        int x = Random.Range(-9, 10);

        // Set by any Gorunmez touching "gileri"; because y is static, every Gorunmez instance
        // jumps in the same frame.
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
