using UnityEngine;
using System.Collections;

/// <summary>
/// Turns its own collider off for 4 seconds after touching an object tagged "zendegi", letting it
/// pass through.
/// </summary>
public class rooh : MonoBehaviour {
	public GameObject panah ; 
	// Use this for initialization
	void Start () {
		// Looked up by tag, but the collision test below compares the tag directly and does not
		// use this field.
		panah=GameObject.FindWithTag("zendegi");
		collider2D.enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter2D(Collision2D collider) {
		if(collider.gameObject.tag=="zendegi")
		{collider2D.enabled=false;
			StartCoroutine(Waitting());
		}

	}
	IEnumerator Waitting(){
		yield return new WaitForSeconds(4);
		collider2D.enabled=true;
	}
}
