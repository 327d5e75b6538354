using UnityEngine;

public class Magnetenab : MonoBehaviour {

public SpriteRenderer sren;
	[System.NonSerialized]
	public bool mgt=false;
	
	public Transform playert;
	
	// Update is called once per frame
    public virtual void Update()
    {
		
		  int x = Random.Range(-9, 10);
		
		  // Set when this pickup touches "gileri" or the Player takes it; only this one repositions
		  // 800 units above the player.
		  if(mgt)
 {	  transform.position = new Vector3(x,playert.position.y +800, 0.100f);
		   mgt = false;	}
		
    }

    public virtual void Awake()
    {
		  sren = (SpriteRenderer)this.gameObject.GetComponent(typeof(SpriteRenderer));
	}
	
	  public virtual void OnTriggerEnter(Collider col)
    {
		// The sprite is hidden and act immediately shows it again in the same frame.
		if(col.tag == "Player")
		{
			sren.enabled = false;
			this.audio.Play();
			act();
		}
		if(col.name == "gileri")
		mgt = true;
	}
	
	     public virtual void act()
		{
			sren.enabled = true;
		}

	
}
