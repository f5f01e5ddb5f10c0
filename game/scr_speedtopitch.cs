using UnityEngine;

/// <summary>
/// Halves the audio pitch while global.time_slowdown is true, otherwise keeps it at 1.
/// </summary>
[System.Serializable]
public class scr_speedtopitch : MonoBehaviour
{
	public void Update()
	{
		if(global.time_slowdown==true)
		    audio.pitch=0.5f;
		else
			audio.pitch=1;
	}
	
	public void Main () {}
}
