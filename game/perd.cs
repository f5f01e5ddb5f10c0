using UnityEngine;
using System.Collections;

/// <summary>
/// Plays its sound on any trigger entry, then ignores further entries for twice the clip length.
/// </summary>
public class perd : MonoBehaviour {
	private bool rayeg=true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D collider) {
		if(rayeg)
		{
			// Cleared before playing so entries during the cooldown neither restart nor layer the
			// sound.
			rayeg=false;
			audio.Play();
			StartCoroutine(Waitting());
		}
		

	}
	IEnumerator Waitting(){
		// Example: a 1.5 s clip blocks replays for 3 s. Needs an AudioSource with a clip on this
		// object.
		yield return new WaitForSeconds(2*audio.clip.length);
		rayeg=true;
	}
}
