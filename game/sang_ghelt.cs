using UnityEngine;

/// <summary>
/// Any trigger entry hides the plank "Chob" under Game15 and removes its collider, so it no longer
/// blocks.
/// </summary>
public class sang_ghelt : MonoBehaviour {
public GameObject chew;

	// Use this for initialization
	void Start () {
		// The path lookup needs Game15 active at Start, or chew stays null and the trigger throws.
		chew=GameObject.Find ("Game15/Chob");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D collider) {
		// Only rendering and collision are turned off. The plank object itself stays active.
		chew.GetComponent<SpriteRenderer>().enabled=false;
		chew.GetComponent<PolygonCollider2D>().enabled=false;
		audio.Play();

	}



}
