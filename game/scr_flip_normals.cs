using UnityEngine;

/// <summary>
/// Rewrites the mesh's tangents when global.player_left changes, with w set to 1 facing left and -1
/// facing right. The flipped flag limits this to one write per change.
/// </summary>
[System.Serializable]
public class scr_flip_normals : MonoBehaviour
{
	MeshFilter meshF;
	Mesh meshy;
	bool flipped;
	
	public void Start()
	{
		meshF = (MeshFilter)GetComponent("MeshFilter");
		meshy = meshF.mesh;
	}
	
	public void LateUpdate()
	{
		if(global.player_left&&!flipped)
		{
			// Four entries assume a four-vertex mesh, such as a quad.
			var tangents = new Vector4[4];
			for(var i=0;i<4;i++)
			    tangents[i]=new Vector4(-1,0,0,1);
			flipped=true;
			meshy.tangents=tangents;
		}
		
		if(!global.player_left&&flipped)
		{
			var tangents = new Vector4[4];
			for(var i=0;i<4;i++)
			    tangents[i]=new Vector4(-1,0,0,-1);
			flipped=false;
			meshy.tangents=tangents;
		}
	}
	
	public void Main () {}
}
