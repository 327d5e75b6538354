/*
 * Each frame mirrors two static flags onto the two animators and their sprites: Magnet.magnet
 * drives the kirmizi "k" bool and renderer, and Player.hider drives the mavi "m" bool and
 * renderer. Both sprites start hidden.
 */
using UnityEngine;

public class progressbar : MonoBehaviour {
	public Animator mavi;
	public Animator kirmizi;
	
	public SpriteRenderer mavirenderer;
	public SpriteRenderer kirmizirenderer;
		public bool progressm;
public bool progressg;

		public virtual void Start () {
	kirmizirenderer.enabled=false;
	mavirenderer.enabled=false;
}

	public virtual void Update () {
		
		if(Magnet.magnet){
			kirmizi.SetBool("k",true);
			kirmizirenderer.enabled=true;
		}
		else{
			kirmizi.SetBool("k",false);
			kirmizirenderer.enabled=false;
		}
		if(Player.hider){
			mavi.SetBool("m",true);
			mavirenderer.enabled=true;
		}else{
			
			mavi.SetBool("m",false);
			mavirenderer.enabled=false;
		}
	}
}
