using UnityEngine;

/// <summary>
/// Energy orb. It is picked up on touch, then trails the hero as a chain. During slow motion it is
/// placed one per click. Two or more placed orbs become one polygon collider with a matching mesh.
/// </summary>
[System.Serializable]
public class scr_energy : MonoBehaviour
{
	/// <summary>
	/// The z = 0 plane facing the camera. Mouse rays are cut against it to get a world x,y for
	/// placement.
	/// </summary>
	Plane plane = new Plane(new Vector3(0, 0, -1), Vector3.zero); //Plane to put items on
	public Transform pref_pick; //The 'pick' object
	public Transform pref_energy_form; //The 'energy form'
	public Transform pref_pathline; //The 'pathline' between this and last item placed
	public bool debug;
	
	int energies_placed=0; //Number of energies placed into a form
	bool first_placed=false; //If this energy is the first placed into a form
	
	/*
	Phase 0: Seeking to be placed into inventory
	Phase 1: Entering inventory
	Phase 2: Being picked-up for an energy form
	Phase 3: Placed into an energy form
	*/
	int phase=0; //What 'phase' of being picked-up/placed into form the energy is in
	
	int energy_number=0; //The number in the inventory
	
	Vector2 target_pos=Vector2.zero;
	
	public Transform pref_gfx;
	
	System.Collections.Generic.List<Vector2> m_points = new System.Collections.Generic.List<Vector2>();
	
	public void Start()
	{
		// A random start point and speed so the orbs do not pulse in step.
		animation["energy"].normalizedTime=Random.Range(0f,1);
		animation["energy"].normalizedSpeed=Random.Range(0.6f,1);
		// Every orb zeroes the shared count when it starts, so the inventory starts empty at scene
		// load.
		global.energy_stored=0;
	}
	
	public void Update()
	{
		if(phase==1) //Move towards energy position (the player at first)
		{
			// The offset sits on the side opposite the facing, so the chain trails behind. Orb 0
			// is 0.5 off the hero; each later orb is 0.25 off the one before.
			float sideadjust=0.5f;
			if(!global.player_left)
				sideadjust=-sideadjust;
			// Orb n follows orb n-1, so global.energies must hold no gaps below energy_number.
			if(energy_number==0) //If the first energy, target the player
				target_pos=new Vector2(global.pref_player.position.x+(sideadjust),global.pref_player.position.y+0.75f);
			else //Target the previous energy if it is any other than the first
				target_pos=new Vector2(global.energies[energy_number-1].position.x+(sideadjust/2),global.energies[energy_number-1].position.y);
			
			// Each frame closes 5% of the gap: 2 units away becomes 1.9, then 1.805.
			transform.position=new Vector3(Mathf.Lerp(transform.position.x,target_pos.x,0.05f),transform.position.y,transform.position.z);
			transform.position=new Vector3(transform.position.x,Mathf.Lerp(transform.position.y,target_pos.y,0.05f),transform.position.z);
			
			if(global.time_slowdown==true)
			{
				// Only the last orb in the chain reacts. energy_placed blocks further placements
				// until the button is released.
				if(Input.GetButtonDown("Fire1")) //Check for mouse click
				if(energy_number==global.energy_stored-1) //Check to make sure this is the last energy in the inventory
				if(!global.energy_placed) //Check to see if any other energy has been placed (ONE PLACED PER CLICK!)
				{
					//Go to mouse position
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					float rayDistance=10.0f; //Set a ray Distance (treat it like a 'z' plane)
					// If the ray misses the plane, the orb is still placed at its trailing
					// position.
					if(plane.Raycast(ray,out rayDistance)) //Check if there was an intersection with a ray
					{
						transform.position=new Vector3(ray.GetPoint(rayDistance).x,transform.position.y,transform.position.z); //Calculate the point where the ray crosses the plane and input x into energy_select
						transform.position=new Vector3(transform.position.x,ray.GetPoint(rayDistance).y,transform.position.z); //Calculate the point where the ray crosses the plane and input y into energy_select
					}
					
					//Move from energy inventory slot into spot where it is currently at
					global.energies_placing[global.energies_placed]=global.energies[energy_number];
					
					//Clear out the energy inventory position
					global.energies[energy_number]=null;
					
					//Decrease number of energies in inventory
					global.energy_stored--;
					
					//Set 'Energy placed' to true to stop accidental double placing
					global.energy_placed=true;
					
					//Go into the 'placing' phase
					phase=2;
					
					//Set animation to stop
					animation.Stop("energy");
					
					//Set the 'graphics' object to where the energy is now (clears movement lag)
					pref_gfx.position=transform.position;
					
					//Make the 'pathline' start out at a lower volume
					pref_pathline.audio.volume=0.75f;
					
					//If there are more than one energies placed in a form, adjust the 'pathline'
					if(global.energies_placed>0)
					{
						//Set parent to last-placed energy
						transform.parent=global.prev_energy_placed;
						
						//Move 'pathline' to last-placed energy
						pref_pathline.localScale=new Vector3(pref_pathline.localScale.x,pref_pathline.localScale.y,-(global.prev_energy_placed.position-transform.position).magnitude); //Extend so that it reaches between this and last-placed energy
						// The z scale is the negative distance to the previous orb. LookAt then
						// turns the pathline's z axis toward that orb.
						pref_pathline.LookAt(global.prev_energy_placed); //Look at the last-placed energy
						pref_pathline.audio.volume=1f;
					}
					else //If not, set 'first_placed' to true so that the 'pathline' is adjusted later
					{
						// The first orb has no predecessor yet. Its pathline is stretched when
						// slow motion ends, to the last orb placed, which closes the outline.
						first_placed=true;
					}
					
					pref_pathline.audio.Play();
					
					pref_pathline.audio.pitch=Random.Range(0.8f,1.2f);
					
					global.energies_placed++; //Increase number of placed energies
					// The 1-based placement order. It decides below whether this orb may build the
					// form.
					energies_placed=global.energies_placed; //Make sure we don't have 'repeat' placement : Set number of energies placed into one form.
							
					//Make the 'previous placed energy' point to this one
					global.prev_energy_placed=transform;
				}
				
				
				if(Input.GetButtonUp("Fire1")) //Check for mouse release
				    global.energy_placed=false; //Stop energy from possibly being placed.
			}
		}
		
		// Runs once per placed orb, on the first frame after slow motion ends.
		if(phase==2&&global.time_slowdown==false) //Just placed, change to next phase
		{
			phase=3;
			
			if(first_placed) //Stretch the 'pathline' to the last-placed energy
			{
				pref_pathline.localScale=new Vector3(pref_pathline.localScale.x,pref_pathline.localScale.y,-(global.prev_energy_placed.position-transform.position).magnitude);
				pref_pathline.LookAt(global.prev_energy_placed);
				first_placed=false;
			}
			
			// The first orb to get here with an order above 1 builds the only form. form_created
			// stops the rest.
			if(energies_placed>1&&global.form_created==false) //If there are more than one energies in this form, create collision and item
			{
				// 0.01 further in z puts the form just behind the orbs.
				var form=(Transform)Instantiate(pref_energy_form,transform.position+new Vector3(0,0,0.01f) ,Quaternion.identity);
				
				// Reparenting first makes the localPosition values below relative to the form.
				for(var i=0;i<global.energies_placed;i++)
				{
					if(global.energies_placing[i]) //Check for placed energy
						global.energies_placing[i].parent=form.transform; //Set parent for all placed pieces of energy
				}
				
				var col=(PolygonCollider2D)form.GetComponent("PolygonCollider2D");
				
				var numPoints=global.energies_placed;
				// The collider path and the triangulation need at least 3 points, so a 2-orb form
				// gets a third slot.
				if(numPoints<3)
					numPoints=3;
				
				var points = new Vector2[numPoints];
				
				for(var i=0;i<global.energies_placed;i++)
				{
					if(global.energies_placing[i]) //Check for placed energy
					    points[i]=new Vector2(global.energies_placing[i].localPosition.x,global.energies_placing[i].localPosition.y); //Declare all collider points (they have to match local space, must be updated dynamically)
				}
				
				//Fix issue with 2 points for collider
				if(global.energies_placed==2)
				{
					// 0.1 off point 1, square to the line through both, so the three never lie on one line.
					// For points (0,0) and (1,0) this adds (1,0.1).
					points[2]=points[1]+new Vector2(points[0].y-points[1].y,points[1].x-points[0].x).normalized*0.1f; //Duplicate point 1, just make it really really close to 1 point (but NOT the same point)
				}
				
				col.SetPath(0,points); //Set path of the collider
				global.form_created=true; //Make sure we only have ONE energy form!
				phase=3;
				
				// The triangulator reads the collider's stored path, so the mesh vertices match it
				// one to one.
				initTriangulator(col.points);
				
				var mesh=new Mesh();
				var verts=new Vector3[col.points.Length];
				
				for(var i=0;i<col.points.Length;i++)
				{
					verts[i]=new Vector3(col.points[i].x,col.points[i].y,0);
				}
				
				mesh.vertices=verts;
				
				var indices=Triangulate();
				
				mesh.triangles=indices;
				
				var filter = (MeshFilter)form.GetComponent("MeshFilter");
				
				filter.mesh=mesh;
			}
			else if(global.prev_energy_placed==transform&&global.form_created==false) //If there is only one energy placed, move back
			{
				// A lone placed orb goes back to the end of the chain instead of forming anything.
				global.energies[global.energy_stored]=transform; //Set the position in energy inventory to this one
				energy_number=global.energy_stored; //Notify this of the number in the inventory
				global.energy_stored++; //Increase number of entries in the inventory
				global.energies_placed=0; //No energy is left placed, so the next one placed starts a new form
				phase=1; //Enter inventory phase
				transform.parent=null; //Reparent
			}
			
			energies_placed=0; //Clear number of energies placed
			
			global.energy_placed=false; //Fix double placing
		}
	}
	
	/// <summary>
	/// Only the first touch while in phase 0 adds the orb. Later touches do nothing.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform==global.pref_player) //Check if colliding object is player
		{
		    if(phase==0) //If the energy has not been in the inventory yet
			{
				// The pick effect spawns 0.75 toward the camera.
				Instantiate(pref_pick,transform.position+new Vector3(0,0,-0.75f),Quaternion.identity);
				
				//Put into inventory
				global.energies[global.energy_stored]=transform;
				energy_number=global.energy_stored;
				global.energy_stored++;
				phase=1; //Enter inventory phase
			}
		}
	}
	
	public void initTriangulator(Vector2[] points)
	{
		m_points = new System.Collections.Generic.List<Vector2>(points);
	}
	
	/// <summary>
	/// Ear clipping. With fewer than 3 points it returns an empty list. V holds the remaining
	/// outline in counterclockwise order.
	/// </summary>
	public int[] Triangulate()
	{
		var indices = new System.Collections.Generic.List<int>();
		
		int n = this.m_points.Count;
		if (n < 3)
			return indices.ToArray();
		
		int[] V = new int[n];
		if (Area() > 0)
		{
			for (int v = 0; v < n; v++)
				V[v] = v;
		}
		else
		{
			for (int v = 0; v < n; v++)
				V[v] = (n - 1) - v;
		}
		
		int nv = n;
		int count = 2 * nv;
		for (int v = nv - 1; nv > 2; )
		{
			// After 2*nv tries without finding an ear, it gives up and returns the triangles found
			// so far.
			if ((count--) <= 0)
				return indices.ToArray();
			
			// u, v, w are three neighbours that wrap around the remaining nv vertices.
			int u = v;
			if (nv <= u)
				u = 0;
			v = u + 1;
			if (nv <= v)
				v = 0;
			int w = v + 1;
			if (nv <= w)
				w = 0;
			
			if (Snip(u, v, w, nv, V))
			{
				int a, b, c, s, t;
				a = V[u];
				b = V[v];
				c = V[w];
				indices.Add(a);
				indices.Add(b);
				indices.Add(c);
				// Removes the clipped ear tip v by shifting the later entries down.
				for (s = v, t = v + 1; t < nv; s++, t++)
					V[s] = V[t];
				nv--;
				count = 2 * nv;
			}
		}
		
		// Reversing flips every triangle from counterclockwise to clockwise, which Unity draws as
		// front-facing.
		indices.Reverse();
		return indices.ToArray();
	}
	
	/// <summary>
	/// Shoelace formula, positive for counterclockwise. The square (0,0),(1,0),(1,1),(0,1) gives 1.
	/// </summary>
	private float Area()
	{
		int n = m_points.Count;
		float A = 0;
		for (int p = n - 1, q = 0; q < n; p = q++)
		{
			Vector2 pval = m_points[p];
			Vector2 qval = m_points[q];
			A += pval.x * qval.y - qval.x * pval.y;
		}
		return (A * 0.5f);
	}
	
	/// <summary>
	/// Rejects the triangle if it is not strictly counterclockwise (collinear counts) or any other
	/// remaining vertex lies inside it or on its edges.
	/// </summary>
	private bool Snip(int u, int v, int w, int n, int[] V)
	{
		int p;
		Vector2 A = m_points[V[u]];
		Vector2 B = m_points[V[v]];
		Vector2 C = m_points[V[w]];
		
		if (float.Epsilon > (((B.x - A.x) * (C.y - A.y)) - ((B.y - A.y) * (C.x - A.x))))
			return false;
		
		for (p = 0; p < n; p++)
		{
			if ((p == u) || (p == v) || (p == w))
				continue;
			
			Vector2 P = m_points[V[p]];
			if (InsideTriangle(A, B, C, P))
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Assumes ABC is counterclockwise. A point on an edge counts as inside.
	/// </summary>
	private bool InsideTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P)
	{
		float ax, ay, bx, by, cx, cy, apx, apy, bpx, bpy, cpx, cpy;
		float cCROSSap, bCROSScp, aCROSSbp;
		
		ax = C.x - B.x;
		ay = C.y - B.y;
		bx = A.x - C.x;
		by = A.y - C.y;
		cx = B.x - A.x;
		cy = B.y - A.y;
		apx = P.x - A.x;
		apy = P.y - A.y;
		bpx = P.x - B.x;
		bpy = P.y - B.y;
		cpx = P.x - C.x;
		cpy = P.y - C.y;
		
		aCROSSbp = ax * bpy - ay * bpx;
		cCROSSap = cx * apy - cy * apx;
		bCROSScp = bx * cpy - by * cpx;
		
		return ((aCROSSbp >= 0.0f) && (bCROSScp >= 0.0f) && (cCROSSap >= 0.0f));
	}
	
	public void Main () {}
}
