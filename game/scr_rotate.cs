using UnityEngine;

/// <summary>
/// Spins the object around its z axis at speed degrees per second, ten unless set otherwise.
/// </summary>
[System.Serializable]
public class scr_rotate : MonoBehaviour
{
	public float speed;
	
	public scr_rotate()
	{
		speed=10;
	}
	
   	// Update is called once per frame
	public void Update()
	{
		transform.eulerAngles=new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,transform.eulerAngles.z+speed*Time.deltaTime);
	}
	
	public void Main () {}
}
