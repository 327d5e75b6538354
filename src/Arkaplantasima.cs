/*
 * Each frame, moves a background transform up by 135 units (x reset to 0, z to 27) whenever its
 * matching static flag is set, then clears that flag.
 */
using UnityEngine;

public class Arkaplantasima : MonoBehaviour {

    public static bool bg1 = false;
    public static bool bg2 = false;
    public static bool bg3 = false;

    public Transform a1;
    public Transform a2;
    public Transform a3;

    public virtual void Update()
    {
        // Clearing the flag right after the move makes each setting of bg1 produce exactly one
        // 135-unit jump, not one per frame.
        if (bg1)
        {
            a1.position = new Vector3(0, a1.position.y + 135, 27);
            bg1 = false;
        }

        if (bg2)
        {
            a2.position = new Vector3(0, a2.position.y + 135, 27);
            bg2 = false;
        }

        if (bg3)
        {
            a3.position = new Vector3(0, a3.position.y + 135, 27);
            bg3 = false;
        }
    }

}
