/*
 * While Player.hider is set, shows the sprite and raises the material's _Cutoff by 0.00164 each
 * frame; otherwise hides the sprite and resets the value to 0.01.
 */
using UnityEngine;

public class gucdolma : MonoBehaviour {
	public float count;
	public SpriteRenderer Rend;
	
	public virtual void Start () {
		
		Rend=gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}

	public virtual void Update () {
		
		gameObject.renderer.material.SetFloat("_Cutoff", count);
		if(Player.hider){
		
			count+=0.00164f;
			
			Rend.enabled=true;

			
		}else{
			count=0.01f;
			Rend.enabled=false;
		
		}
	}
}
