/*
 * Tracks how far the host object has moved along x, turns that into a stretch index from 1 to 17,
 * and keeps only the matching stretch roots and their immediate neighbours enabled. Start finds
 * the sixteen roots by scene name. It then applies the set for the index saved in PlayerPrefs
 * under "GameObject", so a resumed session opens at the saved place. Update runs every frame: it
 * writes a new index from x, raises "LastLevel" when the index exceeds it, prints the index on
 * change, and reapplies the set. PlayerPrefs carries the index between the two methods and across
 * sessions, and Update relies on the references Start found.
 */
using UnityEngine;

/// <summary>
/// Keeps only the player's current level stretch and its neighbours active. The stretch index lives
/// in PlayerPrefs under "GameObject" and survives restarts. Attach to the object whose x position
/// marks progress.
/// </summary>
public class master_play : MonoBehaviour {

	/// <summary>
	/// game1 to game16 are the stretch roots, in level order. They are filled from the scene by
	/// name in Start, so Inspector values are replaced.
	/// </summary>
	public GameObject game1;
	/// <summary>
	/// Field gameN stands for stretch N, the same number stored under "GameObject". Both switches
	/// depend on that one-to-one match, so a new or reordered root needs its field, its Find name
	/// and its rows in both switches changed together.
	/// </summary>
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	public GameObject game7;
	public GameObject game8;
	public GameObject game9;
	public GameObject game10;
	public GameObject game11;
	public GameObject game12;
	public GameObject game13;
	public GameObject game14;
	public GameObject game15;
	/// <summary>
	/// game16 is the highest root. No field exists for index 17, which the x test in Update writes
	/// once x passes 790.
	/// </summary>
	public GameObject game16;





	/// <summary>
	/// The last stretch index seen, kept only so a change is printed once rather than every frame.
	/// </summary>
	private int printed_stretch;


	// Use this for initialization
	void Start () {	
		// With no saved progress the default is 1, the first stretch.
		printed_stretch=PlayerPrefs.GetInt ("GameObject",1);
		// printed_stretch starts as the saved index, so the first Update prints nothing unless x
		// already maps to a different stretch than the one saved. This print shows where the
		// session resumed.
		print (printed_stretch) ;

		// Find only returns active objects, so every "GameN" root must start active in the scene.
		// Otherwise the field stays null and the SetActive calls below throw.
		game1 = GameObject.Find ("Game1");
		// Each lookup runs once per load. Update only uses the cached references and never
		// searches the scene again, so a root created or renamed after Start is not picked up.
		game2 = GameObject.Find ("Game2");
		game3 = GameObject.Find ("Game3");
		game4 = GameObject.Find ("Game4");
		game5 = GameObject.Find ("Game5");
		game6 = GameObject.Find ("Game6");
		game7 = GameObject.Find ("Game7");
		game8 = GameObject.Find ("Game8");
		game9 = GameObject.Find ("Game9");
		game10 = GameObject.Find ("Game10");
		game11 = GameObject.Find ("Game11");
		game12 = GameObject.Find ("Game12");
		game13 = GameObject.Find ("Game13");
		game14 = GameObject.Find ("Game14");
		game15 = GameObject.Find ("Game15");
		game16 = GameObject.Find ("Game16");


		// Applies the saved stretch at load, before the first Update. A value outside 1 to 17
		// matches no case, and all stretches keep their scene state.
		switch (PlayerPrefs.GetInt ("GameObject",1)) {
		// Stretch 1 has no stretch before it, so only 1 and 2 are active.
		case 1:
			// Case 1 is also the result when the key was never written, since GetInt falls back to
			// 1.
			game1.gameObject.SetActive ( true  );
			game2.gameObject.SetActive ( true  );
			
			// Stretches 3 to 16 are switched off even if they were never visited, so fourteen
			// roots are disabled here.
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		// From here each case n activates n-1, n and n+1 and deactivates the rest. For example, 5
		// keeps 4, 5 and 6 active.
		case 2:
			// At index 2 the window is 1 to 3: stretch 1 behind, stretch 3 ahead.
			game1.gameObject.SetActive ( true  );
			game2.gameObject.SetActive ( true  );
			game3.gameObject.SetActive ( true  );
			
			// The remaining thirteen roots, 4 to 16, are disabled.
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		// The player has left stretch 1 behind, so it is unloaded.
		case 3:
			game1.gameObject.SetActive ( false  );
			// From here the window slides forward by one per index, so exactly three roots are on
			// for each index from 2 to 15, against two for indices 1 and 16.
			game2.gameObject.SetActive ( true  );
			game3.gameObject.SetActive ( true  );
			game4.gameObject.SetActive ( true  );
			
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 4:
			// Worked example: 4 minus 1 is 3 and 4 plus 1 is 5, so game3, game4 and game5 end up
			// on and the other thirteen roots off.
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( true  );
			game4.gameObject.SetActive ( true  );
			game5.gameObject.SetActive ( true  );
			
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 5:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( true  );
			game5.gameObject.SetActive ( true  );
			game6.gameObject.SetActive ( true  );
			
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 6:
			// game4 was on at index 5 and is switched off here as the window moves to 5, 6 and 7.
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( true  );
			game6.gameObject.SetActive ( true  );
			game7.gameObject.SetActive ( true  );
		
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 7:
			// Index 7 is stored for x between 185 and 260. Roots 6, 7 and 8 are on and the other
			// thirteen off.
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( true  );
			game7.gameObject.SetActive ( true  );
			game8.gameObject.SetActive ( true  );
			
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 8:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			// Index 8 keeps 7, 8 and 9. It is the value stored for x between 260 and 370.
			game7.gameObject.SetActive ( true  );
			game8.gameObject.SetActive ( true  );
			game9.gameObject.SetActive ( true  );
			
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 9:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			// Index 9, stored for x between 370 and 450, keeps roots 8, 9 and 10.
			game8.gameObject.SetActive ( true  );
			game9.gameObject.SetActive ( true  );
			game10.gameObject.SetActive ( true  );

			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 10:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			// For index 10, stored for x between 450 and 494, roots 9, 10 and 11 are on and roots
			// 1 to 8 are all off.
			game9.gameObject.SetActive ( true  );
			game10.gameObject.SetActive ( true  );
			game11.gameObject.SetActive ( true  );

			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 11:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( true  );
			game11.gameObject.SetActive ( true  );
			game12.gameObject.SetActive ( true  );
			
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 12:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			// Index 12 covers the widest bounded x band, 550 to 671, with roots 11, 12 and 13 on.
			game11.gameObject.SetActive ( true  );
			game12.gameObject.SetActive ( true  );
			game13.gameObject.SetActive ( true  );
			
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 13:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( true  );
			game13.gameObject.SetActive ( true  );
			game14.gameObject.SetActive ( true  );
			
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 14:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( true  );
			game14.gameObject.SetActive ( true  );
			
			// 14 keeps 13, 14 and 15 active.
			game15.gameObject.SetActive ( true  );
			// game16 is two stretches ahead of 14, so it stays off until the index reaches 15.
			game16.gameObject.SetActive ( false  );
			
			break;
		case 15:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			// 15 keeps 14, 15 and 16 active. 16 is the last stretch root.
			game14.gameObject.SetActive ( true  );
			
			game15.gameObject.SetActive ( true  );
			game16.gameObject.SetActive ( true  );
			
			break;
		// 17 is stored once x passes 790. There is no game17 object, so 17 shows the same
		// stretches as 16.
		case 16:
		// C# lets two labels share one body only when the first label has no statements of its
		// own, which is how 16 and 17 reach the same rows.
		case 17:
			// With no stretch after 16, only two roots stay on, mirroring the two-root window of
			// case 1.
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( true  );
			game16.gameObject.SetActive ( true  );
			
			break;
		}



	
	}
	
	// Update is called once per frame
	void Update () {

		// Only x is used. The thresholds are world units and must match where the stretch roots
		// sit in the scene.
		Vector2 position=transform.position;
		// The ranges use strict comparisons, so an x exactly on a boundary such as 23 or 44
		// matches no branch. The stored stretch then stays as it was, which avoids flicker at the
		// seam. The 23 to 44 test comes first but does not overlap the -7 to 23 test, so the order
		// does not change the result.
		if (position.x >23 &&position.x<44) {						
			// Example: at x = 30 the test passes, and 2 is written again on every frame the object
			// stays between 23 and 44. PlayerPrefs holds the value in memory and writes it to disk
			// when the application quits or PlayerPrefs.Save is called.
			PlayerPrefs.SetInt ("GameObject",2);
		}
		else if (position.x >-7&&position.x<23) {
			// x of -7 or less matches nothing and leaves the saved value unchanged.
			PlayerPrefs.SetInt ("GameObject",1);
		}
		else if (position.x >44 &&position.x<97) {
			// x = 60 lies between 44 and 97 and stores 3. The bands differ in width, from 9 to 121
			// units, so they do not follow a fixed stretch length.
			PlayerPrefs.SetInt ("GameObject",3);
		}
		else if (position.x >97 &&position.x <110) {
			// This band is 13 units wide. If x moves more than that in one frame, the index can go
			// from 3 straight to 5. The switch below rebuilds the whole set from the index alone,
			// so the skipped index leaves no root in the wrong state.
			PlayerPrefs.SetInt ("GameObject",4);
		}
		else if (position.x >110 &&position.x <150) {
			// x = 120 stores 5. The x test runs before the LastLevel check and the switch, so both
			// read the index written in this same frame.
			PlayerPrefs.SetInt ("GameObject",5);
		}
		else if (position.x >150 &&position.x <185) {
			// x = 160 stores 6. x = 150 exactly lies on the seam, matches neither 5 nor 6, and
			// keeps whatever was stored on the last frame.
			PlayerPrefs.SetInt ("GameObject",6);
		}
		else if (position.x >185 &&position.x <260) {
			PlayerPrefs.SetInt ("GameObject",7);
		}
		else if (position.x >260 &&position.x <370) {
			PlayerPrefs.SetInt ("GameObject",8);
		}
		else if (position.x >370 &&position.x <450) {
			PlayerPrefs.SetInt ("GameObject",9);
		}
		else if (position.x >450 &&position.x <494) {
			// x = 470 stores 10.
			PlayerPrefs.SetInt ("GameObject",10);
		}
		else if (position.x >494 &&position.x <550) {
			PlayerPrefs.SetInt ("GameObject",11);
		}
		else if (position.x >550 &&position.x <671) {
			// At 121 units, 550 to 671 is the widest bounded band. x = 600 stores 12.
			PlayerPrefs.SetInt ("GameObject",12);
		}
		else if (position.x >671 &&position.x <720) {
			PlayerPrefs.SetInt ("GameObject",13);
		}
		else if (position.x >720 &&position.x <750) {
			// x = 730 stores 14.
			PlayerPrefs.SetInt ("GameObject",14);
		}
		else if (position.x >750 &&position.x <781) {
			PlayerPrefs.SetInt ("GameObject",15);
		}
		else if (position.x >781 &&position.x <790) {
			// At 9 units, 781 to 790 is the narrowest band. x = 785 stores 16.
			PlayerPrefs.SetInt ("GameObject",16);
		}		
		else if (position.x >790) {
			// This is the only open-ended test: every x above 790 stores 17. The switch below has
			// no case 17, so from that frame on it changes no root. The set left by the last index
			// it did match stays as it was. On the next load, Start's case 17 applies the same set
			// as index 16.
			PlayerPrefs.SetInt ("GameObject",17);
		}			


		// LastLevel records the furthest stretch ever reached and only grows. Walking back lowers
		// "GameObject" but not LastLevel. It defaults to 1 like the stretch index.
		if (PlayerPrefs.GetInt("LastLevel",1)<PlayerPrefs.GetInt("GameObject",1))
			{PlayerPrefs.SetInt("LastLevel",PlayerPrefs.GetInt("GameObject",1));}




		// Logs only on a change. printed_stretch is not used to skip the switch below, which still runs
		// every frame.
		if (printed_stretch!=PlayerPrefs.GetInt ("GameObject",1)) {
			// The new index is stored before printing, so later frames in the same band compare
			// equal and each change prints once.
			printed_stretch = PlayerPrefs.GetInt ("GameObject",1);
			print (printed_stretch) ;
		}

		// Re-applies the active set every frame from the value just stored, so a crossed boundary
		// takes effect on the same frame. Calling SetActive with an unchanged state has no effect
		// on the object.
		switch (PlayerPrefs.GetInt ("GameObject",1)) {
		// Each case mirrors the one in Start for the same index. Keep both switches in step when
		// adding or moving stretches.
		case 1:
			// Walking back below x 23 from band 2 lands here and switches game3 off again, since
			// the index follows x in both directions.
			game1.gameObject.SetActive ( true  );
			game2.gameObject.SetActive ( true  );
			
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		// Entering band 2 enables game3 on the same frame, so stretch 3 is already active before x
		// reaches 44.
		case 2:
			game1.gameObject.SetActive ( true  );
			game2.gameObject.SetActive ( true  );
			game3.gameObject.SetActive ( true  );
			
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 3:
			// Crossing x 44 forward disables game1 here. Crossing back selects case 2, which
			// enables it again.
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( true  );
			game3.gameObject.SetActive ( true  );
			game4.gameObject.SetActive ( true  );
			
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 4:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( true  );
			game4.gameObject.SetActive ( true  );
			game5.gameObject.SetActive ( true  );
			
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 5:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( true  );
			game5.gameObject.SetActive ( true  );
			game6.gameObject.SetActive ( true  );
			
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 6:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( true  );
			game6.gameObject.SetActive ( true  );
			game7.gameObject.SetActive ( true  );
			
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 7:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( true  );
			game7.gameObject.SetActive ( true  );
			game8.gameObject.SetActive ( true  );
			
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 8:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( true  );
			game8.gameObject.SetActive ( true  );
			game9.gameObject.SetActive ( true  );
			
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 9:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( true  );
			game9.gameObject.SetActive ( true  );
			game10.gameObject.SetActive ( true  );
			
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 10:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( true  );
			game10.gameObject.SetActive ( true  );
			game11.gameObject.SetActive ( true  );
			
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 11:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			// Index 11 is stored for x between 494 and 550. Roots 10, 11 and 12 are on.
			game10.gameObject.SetActive ( true  );
			game11.gameObject.SetActive ( true  );
			game12.gameObject.SetActive ( true  );
			
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 12:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( true  );
			game12.gameObject.SetActive ( true  );
			game13.gameObject.SetActive ( true  );
			
			game14.gameObject.SetActive ( false  );
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 13:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			// x between 671 and 720 selects this case, with roots 12, 13 and 14 on.
			game12.gameObject.SetActive ( true  );
			game13.gameObject.SetActive ( true  );
			game14.gameObject.SetActive ( true  );
			
			game15.gameObject.SetActive ( false  );
			game16.gameObject.SetActive ( false  );
			
			break;
		case 14:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			// Index 14 covers x between 720 and 750. game15 is switched on here, so the stretch
			// ahead is active before x reaches 750.
			game13.gameObject.SetActive ( true  );
			game14.gameObject.SetActive ( true  );
			game15.gameObject.SetActive ( true  );
			
			game16.gameObject.SetActive ( false  );
			
			break;
		case 15:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			// Index 15, for x between 750 and 781, is the last case with three roots on. game16
			// first becomes active here.
			game14.gameObject.SetActive ( true  );
			game15.gameObject.SetActive ( true  );
			game16.gameObject.SetActive ( true  );
			
			break;
		// Case 16 here matches Start's case 16 but, unlike there, is not shared with 17.
		case 16:
			game1.gameObject.SetActive ( false  );
			game2.gameObject.SetActive ( false  );
			game3.gameObject.SetActive ( false  );
			game4.gameObject.SetActive ( false  );
			game5.gameObject.SetActive ( false  );
			game6.gameObject.SetActive ( false  );
			game7.gameObject.SetActive ( false  );
			game8.gameObject.SetActive ( false  );
			game9.gameObject.SetActive ( false  );
			game10.gameObject.SetActive ( false  );
			game11.gameObject.SetActive ( false  );
			game12.gameObject.SetActive ( false  );
			game13.gameObject.SetActive ( false  );
			game14.gameObject.SetActive ( false  );
			// For index 16, game14 is switched off, leaving only 15 and 16 on.
			game15.gameObject.SetActive ( true  );
			game16.gameObject.SetActive ( true  );
			
			break;
			

		}





	}

}
