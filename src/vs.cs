using UnityEngine;


/// <summary>
/// Each frame, while slot 5 of Ana.rn holds a type other than -1, places this UI texture at the
/// slot's XZ offset from Ana.aaaa, mapped to local x and y, and shows the radar texture for that
/// type.
/// </summary>
public class rn5_sc : MonoBehaviour{
	UITexture tex;

	void Start () {
		tex = gameObject.GetComponent<UITexture>();
	}
		
	void LateUpdate () {
		// A tur of -1 means nothing wrote slot 5 since the last reset at the end of this method,
		// so the else branch shows radar_texs[29] instead.
		if(Ana.rn [5].tur != -1){
			
			float y,x;
			// When mes is above 100 the offset is scaled by 100/mes, so mes 200 halves it. At 100
			// or below the raw offset is used.
			if(Ana.rn[5].mes>100f) {
				float oran = 100f / Ana.rn [5].mes;
					x = -Ana.aaaa.transform.position.x + Ana.rn [5].pos.x;
					y = -Ana.aaaa.transform.position.z + Ana.rn [5].pos.z;

				x*=1f;
				y*=1f;


				x*=oran;
				y*=oran;
				transform.localPosition = new Vector3(x,y,0);
				}else{

				x = -Ana.aaaa.transform.position.x + Ana.rn [5].pos.x;
				y = -Ana.aaaa.transform.position.z + Ana.rn [5].pos.z;

				x*=1f;
				y*=1f;
				transform.localPosition = new Vector3 (x, y, 0);

				}
			tex.mainTexture = Ana.radar_texs [Ana.rn [5].tur];
			}else { tex.mainTexture = Ana.radar_texs [29];}
		// Resetting after drawing makes slot 5 one-shot. Unity runs every Update before any
		// LateUpdate, so values written in Update show this frame and then clear unless written
		// again.
		Ana.rn [5].tur = -1;
		Ana.rn [5].mes = 12345f;
	}
}

/// <summary>
/// Same logic as rn5_sc, reading and resetting slot 6 of Ana.rn.
/// </summary>
public class rn6_sc : MonoBehaviour{

	UITexture tex;

	void Start () {
		tex = gameObject.GetComponent<UITexture>();
	
	}
		
	void LateUpdate () {

		if(Ana.rn [6].tur != -1){
			
			float y,x;
			if(Ana.rn[6].mes>100f) {
				float oran = 100f / Ana.rn [6].mes;
					x = -Ana.aaaa.transform.position.x + Ana.rn [6].pos.x;
					y = -Ana.aaaa.transform.position.z + Ana.rn [6].pos.z;

				x*=1f;
				y*=1f;


				x*=oran;
				y*=oran;
				transform.localPosition = new Vector3(x,y,0);
				}else{
				x = -Ana.aaaa.transform.position.x + Ana.rn [6].pos.x;
				y = -Ana.aaaa.transform.position.z + Ana.rn [6].pos.z;

				x*=1f;
				y*=1f;
				transform.localPosition = new Vector3(x,y,0);
				}




			tex.mainTexture = Ana.radar_texs [Ana.rn [6].tur];
			}else { tex.mainTexture = Ana.radar_texs [29];}
		Ana.rn [6].tur = -1;Ana.rn [6].mes = 12345f;
	}

}
/// <summary>
/// Same logic as rn5_sc, reading and resetting slot 7 of Ana.rn.
/// </summary>
public class rn7_sc : MonoBehaviour{

	UITexture tex;

	void Start () {
		tex = gameObject.GetComponent<UITexture>();
	
	}
		
	void LateUpdate () {

		if(Ana.rn [7].tur != -1){
			
			float y,x;
			if(Ana.rn[7].mes>100f) {
				float oran = 100f / Ana.rn [7].mes;
					x = -Ana.aaaa.transform.position.x + Ana.rn [7].pos.x;
					y = -Ana.aaaa.transform.position.z + Ana.rn [7].pos.z;

				x*=1f;
				y*=1f;


				x*=oran;
				y*=oran;
				transform.localPosition = new Vector3(x,y,0);
				}else{
				x = -Ana.aaaa.transform.position.x + Ana.rn [7].pos.x;
				y = -Ana.aaaa.transform.position.z + Ana.rn [7].pos.z;

				x*=1f;
				y*=1f;
				transform.localPosition = new Vector3 (x, y, 0);

				}
			tex.mainTexture = Ana.radar_texs [Ana.rn [7].tur];
			}else { tex.mainTexture = Ana.radar_texs [29];}
		Ana.rn [7].tur = -1;
		Ana.rn [7].mes = 12345f;
	}
}
/// <summary>
/// Same logic as rn5_sc, reading and resetting slot 8 of Ana.rn.
/// </summary>
public class rn8_sc : MonoBehaviour{

	UITexture tex;

	void Start () {
		tex = gameObject.GetComponent<UITexture>();
	
	}

	void LateUpdate () {
		if(Ana.rn [8].tur != -1){
			
			float y,x;
			if(Ana.rn[8].mes>100f) {
				float oran = 100f / Ana.rn [8].mes;
					x = -Ana.aaaa.transform.position.x + Ana.rn [8].pos.x;
					y = -Ana.aaaa.transform.position.z + Ana.rn [8].pos.z;

				x*=1f;
				y*=1f;


				x*=oran;
				y*=oran;
				transform.localPosition = new Vector3(x,y,0);
				}else{
				x = -Ana.aaaa.transform.position.x + Ana.rn [8].pos.x;
				y = -Ana.aaaa.transform.position.z + Ana.rn [8].pos.z;

				x*=1f;
				y*=1f;
				transform.localPosition = new Vector3 (x, y, 0);

				}
			tex.mainTexture = Ana.radar_texs [Ana.rn [8].tur];
			}else { tex.mainTexture = Ana.radar_texs [29];}
		Ana.rn [8].tur = -1;
		Ana.rn [8].mes = 12345f;
	}
}
/// <summary>
/// Same logic as rn5_sc, reading and resetting slot 9 of Ana.rn.
/// </summary>
public class rn9_sc : MonoBehaviour{

	UITexture tex;

	void Start () {
		tex = gameObject.GetComponent<UITexture>();
	}


	void LateUpdate () {

		if(Ana.rn [9].tur != -1){
			
			float y,x;
			if(Ana.rn[9].mes>100f) {
				float oran = 100f / Ana.rn [9].mes;
					x = -Ana.aaaa.transform.position.x + Ana.rn [9].pos.x;
					y = -Ana.aaaa.transform.position.z + Ana.rn [9].pos.z;

				x*=1f;
				y*=1f;


				x*=oran;
				y*=oran;
				transform.localPosition = new Vector3(x,y,0);
				}else{
				x = -Ana.aaaa.transform.position.x + Ana.rn [9].pos.x;
				y = -Ana.aaaa.transform.position.z + Ana.rn [9].pos.z;

				x*=1f;
				y*=1f;
				transform.localPosition = new Vector3(x,y,0);
				}




			tex.mainTexture = Ana.radar_texs [Ana.rn [9].tur];
			}else { tex.mainTexture = Ana.radar_texs [29];}
		Ana.rn [9].tur = -1;Ana.rn [9].mes = 12345f;
	}

}
/// <summary>
/// Loops the idleFloor animation at a speed chosen from Ana.yilandur and Ana.yilan_mode.
/// </summary>
public class sasa : MonoBehaviour{

	/// <summary>
	/// Holds the mode seen last frame, so speed is reassigned only when the mode changes.
	/// </summary>
	uint run_mode;
	bool degisti;

	string ani;
	void Start () {

		ani="idleFloor";

		GetComponent<Animation>().Play (ani);
		GetComponent<Animation> () [ani].speed = 1.3f;



	}

	void Update () {
		// While Ana.yilandur is true, speed stays at 13.3. Setting degisti makes the first frame
		// after it ends reapply the mode speed.
		if (Ana.yilandur) {GetComponent<Animation> () [ani].speed = 13.3f; degisti = true; return;}


		if (run_mode != Ana.yilan_mode) {degisti = true;	}

		run_mode = Ana.yilan_mode;

		if (degisti) { degisti = false;

			// Mode 1 gives speed 3.3. Every other mode gives the base speed 1.3.
			if (run_mode == 1) {

				GetComponent<Animation> () [ani].speed = 3.3f;	

			} else {
				GetComponent<Animation> () [ani].speed = 1.3f;

			}

		}

	}
}
/// <summary>
/// Holds only editor-set fields. ExecuteInEditMode lets the component run outside play mode.
/// </summary>
[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour {
	
	public GameObject prefab;
	public int count = 1000;
	public float randomRotationX = 0f;
	public float randomRotationY = 0f;
	public float randomRotationZ = 0f;
}

/// <summary>
/// While visible, swaps between two child colliders by distance to a reference object. When not
/// visible, it disables both.
/// </summary>
public class treem_col_sc : MonoBehaviour{

	Collider[] col;
	Renderer rende;
	const float LIM = 40f;

	void Start () {
		// Indexes 0 and 1 are used below, so the object needs at least two colliders among itself
		// and its children, in the order this call returns them.
		col = gameObject.GetComponentsInChildren<Collider>();
		rende= gameObject.GetComponentInChildren<Renderer>();
	}

	void Update () {
		if (rende.isVisible) {


			GameObject q;

			// When atli_m is 7 or 4, distance is measured to the current Ana.ok entry instead of
			// Ana.aaaa. A null entry falls back to Ana.aaaa on the next line.
			if (Ana.atli_m == 7 || Ana.atli_m == 4) {
				q = Ana.ok[Ana.ok_i];
			} else {
				q = Ana.aaaa;
			}
				
			if (q == null) { q = Ana.aaaa;} 

			float y = Vector3.Distance (transform.position, q.transform.position);
			// Within 40 units col[1] is active. For example, a distance of 25 gives col[1] and 50
			// gives col[0].
			if (y < LIM) {
				col [0].enabled = false;
				col [1].enabled = true;
			} else {
				col [1].enabled = false;
				col [0].enabled = true;
			}
		}
		else { col [0].enabled = false; col [1].enabled = false;}
	}
}
public class zems : MonoBehaviour{

	public Texture[] tx;
}

public class language_buton_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick () {

		// Cycles set_dil through 0, 1, 2 and back to 0, then refreshes which language texture
		// shows.
		Ana.set_dil = (Ana.set_dil + 1) % 3;
		Degis ();

	}

	public void Degis () {

		// GameObject.Find only sees active objects, so all three named textures must exist and be
		// active when this runs.
		UITexture l = GameObject.Find ("Texture_language_0").GetComponent<UITexture> ();
		UITexture g = GameObject.Find ("Texture_language_1").GetComponent<UITexture> ();
		UITexture f = GameObject.Find ("Texture_language_2").GetComponent<UITexture> ();




		// All three are hidden first, so exactly one is shown for set_dil 0 to 2. Any other value
		// leaves all three hidden.
		l.enabled = false;
		g.enabled = false;
		f.enabled = false;

		switch (Ana.set_dil) {

		case 0:
			l.enabled = true;
			break;

		case 1:
			g.enabled = true;
			break;

		case 2:
			f.enabled = true;
			break;

		}


	}
}
