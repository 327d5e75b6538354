/*
 * Every frame, mutes every active AudioSource when PlayerPrefs "sound" is 1 and unmutes them when
 * it is 0. The object survives scene loads.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {
	
	private AudioSource[] allAudioSources;
	
	// Update is called once per frame
	void Update () {
		DontDestroyOnLoad(this);
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		if(PlayerPrefs.GetInt("sound")==1){
		 foreach (AudioSource audioS in allAudioSources) {
             audioS.mute = true;
      	  }
		}
		
		if(PlayerPrefs.GetInt("sound")==0){
		 foreach (AudioSource audioS in allAudioSources) {
             audioS.mute = false;
      	  }
		}
	}
}
