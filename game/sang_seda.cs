using UnityEngine;

/// <summary>
/// Plays its sound when the Player-tagged object hits it.
/// </summary>
public class sang_seda : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D coll) {	
		// Every hit plays the sound again with no cooldown, restarting the clip.
		if(coll.gameObject.tag == "Player") 
			{audio.Play();}
		
	}
}
