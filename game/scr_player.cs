using UnityEngine;

[System.Serializable]
public class scr_player : MonoBehaviour
{
	//Light (GFX)
	public Transform prop_light; //Prop (light) to effect
	float prop_light_intensity=1; //Base intensity of said light
	
	//Jump (GFX)
	public Transform pref_jump; //Jump effect prefab
	
	public Transform pref_gfx; //The prefab for the GFX
	public Transform pref_gfx_parent; //The prefab for the GFX parent
	public Transform pref_grounded_parts; //The prefab for the dust particles when grounded
	public Transform pref_jetpack_parts1; //The prefab for the back jetpack exhaust effect
	public Transform pref_jetpack_parts2; //The prefab for the back jetpack spark effect
	public Transform pref_jetpack_light; //The prefab for the car-like jetpack light
	public AudioClip snd_jump; //The jump sound
	
	float prev_animtime=0; //Previous flap/fall time (for preventing rocket up+back-down animation)
	
	float jump_dynamic=0; //For higher jumping while pressed
	
	bool grounded=false; //Check to see if player is grounded
	bool jump_pressed=false; //Check to see if the jump button has been pressed
	bool jumped=false; //If they player jumped or not (for disabling jetpack after jump)
	
	public LayerMask layer; //The layer to check to see if the player is grounded
	
	public float middlePos; //For calculating initial touch direction
	
	float zarib; //For animating based on movement speed
	
	public int fer;
	
	public scr_player()
	{
		prop_light_intensity=1;
	}
	
    public void Start()
    {
		//Stop particles
		pref_jetpack_parts1.particleSystem.emissionRate=0;
		pref_jetpack_parts2.particleSystem.emissionRate=0;
		
		//Tell global of existence
		global.pref_player=transform;
		
		//Setup animations
		pref_gfx.animation["move"].layer=1; //Combine layer with base layer
		pref_gfx.animation.Play("move");
		pref_gfx.animation["move"].weight=0;
		pref_gfx.animation["jump_up"].layer=2; //Combine layer with base layer
		pref_gfx.animation.Play("jump_up");
		pref_gfx.animation["jump_up"].speed=0;
		pref_gfx.animation["jump_up"].weight=0;
		pref_gfx.animation["land"].layer=3; //Combine layer with base layer
		pref_gfx.animation["land"].blendMode=AnimationBlendMode.Additive;
    }
    
    public void Update()
    {
		//Set sprite based on left/right and move that main object in that direction
		pref_gfx_parent.localScale=new Vector3(1,pref_gfx_parent.localScale.y,pref_gfx_parent.localScale.z);
		// Movement and jump input are rebuilt from touches every frame. No touch means no movement
		// and no jump.
		zarib=0;
		fer=0;
		// Integer division: a width of 1001 gives 500.
		middlePos=Screen.width/2;
		
		int TouchCount = 0;
		
		foreach (Touch touch in Input.touches)
		   if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
		      TouchCount++; //TouchCount is how many touches are happening
		
		if(TouchCount>0)
		{
			// A double tap on the first touch counts as the jump/hover press for this frame.
			if(Input.touches[0].tapCount>1)
				fer++;
			// zarib runs from -1 at the left edge to +1 at the right. With a width of 1000, a
			// touch at 750 gives 0.5.
			if(Input.touches[0].position.x>middlePos+10)
			{
				global.player_left=false;
				print("right");
				zarib=(Input.touches[0].position.x-middlePos)/middlePos;
			}
			else if(Input.touches[0].position.x<middlePos+10)
			{
				global.player_left=true;
				print("left");
				zarib=(Input.touches[0].position.x-middlePos)/middlePos;
			}
		}
		
		if(!global.player_left) //Right
		if(pref_gfx_parent.localScale.x==-1)
	    {
			pref_gfx_parent.localScale=new Vector3(1,pref_gfx_parent.localScale.y,pref_gfx_parent.localScale.z);
		}
		
		if(global.player_left) //Left
		if(pref_gfx_parent.localScale.x==1)
		{
			pref_gfx_parent.localScale=new Vector3(-1,pref_gfx_parent.localScale.y,pref_gfx_parent.localScale.z);
		}
		
		// Footsteps are silent in the air. On the ground, zarib 0.5 gives volume 0.75 and pitch
		// 1.1; slow motion halves the pitch.
		if(!grounded)
		    audio.volume=0;
		else
			audio.volume=0.5f;
		if(zarib!=0)
		{
			if(grounded)
			{
				audio.volume=0.5f+Mathf.Abs(zarib)*0.5f;
				audio.pitch=1f+Mathf.Abs(zarib)*0.2f;
			}
			else
			{
				audio.volume=0f;
			}
		}
		else
			audio.pitch=1f;
		
		if(global.time_slowdown==true)
			audio.pitch=audio.pitch/2;
		
		//Move player left or right on screen
		if(grounded)
			rigidbody2D.velocity=new Vector2(zarib*global.player_speed,rigidbody2D.velocity.y);
		else
		{
			rigidbody2D.AddForce(new Vector2(zarib*global.player_speed*2,0)); //A-OK
			
			if(rigidbody2D.velocity.x>global.player_speed) //Maximum speed LIMIT
				rigidbody2D.velocity=new Vector2(global.player_speed,rigidbody2D.velocity.y);
			if(rigidbody2D.velocity.x<-global.player_speed) //Maximum speed -LIMIT
				rigidbody2D.velocity=new Vector2(-global.player_speed,rigidbody2D.velocity.y);
		}
		
		// A circle of radius 0.2, centred 0.36 below the pivot, tested against the layer mask.
		if(Physics2D.OverlapCircle(new Vector2(transform.position.x,(transform.position.y-0.36f)),0.2f,layer)) //Check if the player is standing on the ground
		{
			// The landing animation plays only on the frame the hero goes from air to ground.
			if(!grounded)
			{
				pref_gfx.animation.Blend("jump_up",0,0.2f);
				pref_gfx.animation.CrossFade("land",0.1f);
				prev_animtime=0; //The next airborne stretch starts its flap afresh
			}
			grounded=true;
			pref_grounded_parts.particleSystem.emissionRate=8;
			// Touching ground refills the fuel to 1, which drains by fixedDeltaTime per hovering
			// frame.
			global.player_jetpack=1;
		}
		else
		{
		    grounded=false;			
			pref_grounded_parts.particleSystem.emissionRate=0;
			pref_gfx.animation.Blend("jump_up",1,0.1f);
		}
		
		if(fer>0)
		{
		    // A jump happens only on the first frame of a press while grounded.
		    if(grounded&&jump_pressed==false)
			{
					rigidbody2D.velocity=new Vector2(rigidbody2D.velocity.x,global.player_jump/3); //Give awesome-sauce optimal jump
				    jumped=true; //So we can prevent hover from occurring after the initial jump
					
					//Setup time
					prev_animtime=0;
					// Adds force 40 per frame for 0.15 worth of fixedDeltaTime steps. At 0.02 that
					// is 8 frames.
					jump_dynamic=0.15f; //Set dynamic jump time
					
					//GFX
					((Transform)Instantiate(pref_jump,transform.position+new Vector3(0,-0.1f,-0.2f),Quaternion.identity)).transform.eulerAngles=new Vector3(90,180,0);
				
					//Flash light
					prop_light_intensity=8;
			}
			
			//Make dynamic jump thing so it doesn't ALWAYS apply gravity!
			if(jump_dynamic>0)
			{
			    jump_dynamic-=Time.fixedDeltaTime;
			    rigidbody2D.AddForce(new Vector2(0,40));
			}
			
			// Hover needs the airborne state without a jump in this press. jumped clears only on
			// release.
			if(!grounded&&jumped==false) //If player is in the air, and didn't jump
			{
				if(global.player_jetpack>0) //If player has jetpack fuel left, enable hover
				{
					// Pulls the vertical speed toward 5. Falling at -5 gains 1 per frame.
					rigidbody2D.velocity=new Vector2(rigidbody2D.velocity.x,rigidbody2D.velocity.y+(0.5f-rigidbody2D.velocity.y/10)); //Counter falling speed
					
					pref_jetpack_parts1.particleSystem.emissionRate=60;
					pref_jetpack_parts1.audio.volume=1;
					pref_jetpack_parts2.particleSystem.emissionRate=40;
					pref_jetpack_light.light.intensity=Random.Range(1.5f,3); //Vary intensity ala car jetpack
				}
				global.player_jetpack-=Time.fixedDeltaTime; //Decrement fuel
				if(global.player_jetpack<=0)
				{
					global.player_jetpack=0; //Set back jetpack to 0 if LESS THAN zero
					pref_jetpack_parts1.audio.volume=0;
					pref_jetpack_parts1.particleSystem.emissionRate=0;
					pref_jetpack_parts2.particleSystem.emissionRate=0;
					pref_jetpack_light.light.intensity=0;
				}
			}
			
			jump_pressed=true;
		}
		else
		{
			// Releasing re-arms the jump and hover and turns the jetpack effects off.
			jumped=false;
			jump_pressed=false;
			if(global.player_jetpack>0)
			{
				pref_jetpack_parts1.particleSystem.emissionRate=0;
                pref_jetpack_parts2.particleSystem.emissionRate=0;				
				pref_jetpack_light.light.intensity=0;
				pref_jetpack_parts1.audio.volume=0;
			}
		}
    }
	
	public void LateUpdate()
	{
		//Setup flap controls
		if(!grounded)
		{
			// Rising at 5 gives time 0; falling at -5 gives 1. It never goes back within one
			// airborne stretch; a jump or a landing resets it.
			pref_gfx.animation["jump_up"].normalizedTime=0.5f-rigidbody2D.velocity.y/10; //No intereference from 'Update()'
			if(pref_gfx.animation["jump_up"].normalizedTime<prev_animtime) //Don't let the flap go back
				pref_gfx.animation["jump_up"].normalizedTime=prev_animtime;
			prev_animtime=pref_gfx.animation["jump_up"].normalizedTime;
		}
		
		//Dynamic light
		if(prop_light_intensity>1)
		{
		    // The flash drops from 8 to 1 at 16 per second, in about 0.44 s. The light shows twice
		    // this value.
		    prop_light_intensity-=Time.deltaTime*16;
			if(prop_light_intensity<1) //Keep in range
				prop_light_intensity=1;
			
			prop_light.light.intensity=(prop_light_intensity*2);
		}
		
		//Movement animations
		pref_gfx.animation["move"].weight=Mathf.Abs(zarib);
	}
	
	public void Main () {}
}
