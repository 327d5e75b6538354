/*
 * Each frame copies Menu.sound into static ses and keeps this object across scene loads.
 */
using UnityEngine;

public class sespr : MonoBehaviour {
public static bool ses;
	
		public virtual void Update () {
		ses=Menu.sound;
		Application.DontDestroyOnLoad(this.gameObject);
	}
		
}
