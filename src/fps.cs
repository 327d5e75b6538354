/*
 * Shows a frame rate on the attached GUIText: every updateInterval seconds it writes the mean of
 * the per-frame timeScale / deltaTime values to two decimals, then resets the sums.
 */
using UnityEngine;

public class fps : MonoBehaviour {
	
	public float updateInterval = 0.5f;
	private float accum = 0f;
	private int frames = 0;
	private float timeleft;
	 
	public virtual void Start() {
		if(!guiText) {
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	public virtual void Update() {
		timeleft -= Time.deltaTime;
		// A 0.02 s frame at timeScale 1 adds 50 here.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		if( timeleft <= 0.0f ) {
			guiText.text = "" + (accum/frames).ToString("f2");
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
