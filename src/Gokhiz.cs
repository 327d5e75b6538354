/*
 * Falls at 10 units per second and drifts 5 units per second sideways: left when Goktasi.xs is
 * set, right otherwise.
 */
using UnityEngine;

public class Gokhiz : MonoBehaviour {

  public virtual void Update()
    { 

      if (Goktasi.xs)
          transform.Translate(-5 * Time.deltaTime, -10 * Time.deltaTime, 0);

      if (!Goktasi.xs)
          transform.Translate(5 * Time.deltaTime, -10 * Time.deltaTime, 0);

    }

}
