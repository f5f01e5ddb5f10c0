using UnityEngine;
	
[System.Serializable]
public class scr_hammer : MonoBehaviour //Throw up contact points!
{
	float timer; //Countdown of the 5 second push cycle
	float xpos; //Starting x position, to hold the hammer in place
	public Transform hammer_hit; //Effects and sounds to play when hit
	
	public scr_hammer()
	{
		timer=5; //Define 5 seconds
	}
	
	public void Start()
	{
		xpos=transform.position.x; //Get xpos
	}
	
	public void Update()
	{
		// In each 5-second cycle the push acts only while under 3 seconds remain. It is applied
		// per frame, so the total depends on the frame rate.
		if(timer>0&&timer<3) //Only push while less than 3 seconds are left
		rigidbody2D.AddForce(new Vector2(0,1900)); //Keep awesome jumping force going
		
		timer-=Time.deltaTime; //Count down
		if(timer<0) //Timer is negative (5 seconds gone), reset
			timer=5;
		
		// The x velocity equals the offset back to the start x, so drift shrinks without the
		// hammer being locked in place.
		rigidbody2D.velocity=new Vector2(xpos-transform.position.x,rigidbody2D.velocity.y); //Pull back towards the starting x
	}
	
	/// <summary>
	/// Only impacts faster than 2 play the sound and spawn the hit effect.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D collision)
	{
		//Play sound
		if(collision.relativeVelocity.magnitude>2)
		{
			audio.Play();
			
			//Create 'Hit' effect
			Instantiate(hammer_hit,(Vector3)collision.contacts[0].point+Vector3.forward*0.1f,Quaternion.identity);
		}
	}
	
	public void Main () {}
}
