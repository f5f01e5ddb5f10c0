using UnityEngine;
using System.Collections;

/// <summary>
/// Plays its sound on any collision, at most once per clip length, so hits never overlap the sound.
/// </summary>
public class zanjir : MonoBehaviour {
	private bool rayeg=true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D coll) {	
		if(rayeg)
		{
			// Cleared before playing so collisions during playback are ignored.
			rayeg=false;
		audio.Play();
			StartCoroutine(Waitting());
		} 
		
	}
	IEnumerator Waitting(){
		// The wait equals one clip length, so the next hit can only play after the current sound
		// ends.
		yield return new WaitForSeconds( audio.clip.length);
		rayeg=true;
	}
}
