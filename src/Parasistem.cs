using UnityEngine;

public class Parasistem : MonoBehaviour
{
    public static int ypara = 0;
    // Update is called once per frame
    public virtual void Update()
    {
        // Called every frame to keep the object across scenes and to save the star balance
        // continuously.
        Application.DontDestroyOnLoad(this);
        PlayerPrefs.SetInt("yildizparasi", ypara);
    }
}
