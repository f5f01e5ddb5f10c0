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
		// Both calls drive one source; PlayDelayed schedules it time seconds later.
		audio.Play();
		audio.PlayDelayed(time);
	}
	
	public void Main () {}
}
