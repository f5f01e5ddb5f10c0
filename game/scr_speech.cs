using UnityEngine;

[System.Serializable]
public class scr_speech : MonoBehaviour
{
	public float time;
	
	public scr_speech()
	{
		time=3;
	}
	
	public void Start()
	{
		// Plays now and again time seconds later. A one-shot is not cut off by PlayDelayed.
		audio.PlayOneShot(audio.clip);
		audio.PlayDelayed(time);
	}
	
	public void Main () {}
}
