using UnityEngine;

/// <summary>
/// The state the hero and the energy orbs share. Put on one object of the level: holding "Fire2"
/// is slow motion, at half speed.
/// </summary>
[System.Serializable]
public class global : MonoBehaviour
{
	public static Transform pref_player; //The player
	public static bool player_left; //If the player faces left
	public static float player_speed=5; //Running speed
	public static float player_jump=15; //Jump strength (a jump starts at player_jump/3 upwards)
	public static float player_jetpack=1; //Hover fuel
	public static bool time_slowdown; //If time is slowed down
	
	public static Transform[] energies=new Transform[100]; //The energy inventory slots
	public static Transform[] energies_placing=new Transform[100]; //The energies placed into a form
	public static int energy_stored; //Number of energies in the inventory
	public static int energies_placed; //Number of energies placed into a form
	public static bool energy_placed; //If an energy was placed with this click
	public static bool form_created; //If the energy form exists
	public static Transform prev_energy_placed; //The last-placed energy
	
	public void Update()
	{
		//Slow down time while 'Fire2' is held
		time_slowdown=Input.GetButton("Fire2");
		if(time_slowdown)
			Time.timeScale=0.5f;
		else
			Time.timeScale=1;
	}
	
	public void Main () {}
}
