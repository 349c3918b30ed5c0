/*
 * Acts as a detachable collider for its parent: in Start it sends Meco to the parent, and after
 * Imp it unparents and follows the parent each LateUpdate, adding its own starting x and y tilt to
 * the parent's angles. Its collider is on only while the parent's renderer is visible and
 * Ana.atli_m is 7 or 4. Exp moves it far away, and Vuruldun is passed on to the parent.
 */
using UnityEngine;

public class mesh_col2_sc : MonoBehaviour
{
	public GameObject go;
	Renderer rende; 
	public bool imp_b; 

	public float xaci;
	public float yaci;

	void Start()
	{
		go = transform.parent.gameObject;
		rende = transform.parent.gameObject.GetComponentInChildren<Renderer>();

		xaci = transform.localEulerAngles.x;
		yaci = transform.localEulerAngles.y;

		go.SendMessage("Meco", this.gameObject);
	}

	void Imp()
	{
		transform.parent = null;
		imp_b = true;
		transform.localScale = go.transform.localScale;
	}

	void Exp()
	{
		transform.parent = null;
		imp_b = false;
		Vector3 yeni = new Vector3( 123456, 0, Random.Range(-123456, 123456));
		transform.position = yeni;
	}
	void LateUpdate()
	{
		if(!imp_b) return;
		transform.position = go.transform.position;
		transform.rotation = Quaternion.Euler(go.transform.rotation.eulerAngles.x + xaci, go.transform.rotation.eulerAngles.y + yaci, 0);
		if(rende.isVisible)
		{
			if(Ana.atli_m == 7 || Ana.atli_m == 4)
				GetComponent<Collider>().enabled = true;
			else
				GetComponent<Collider>().enabled = false;
		}
		else
		{
			GetComponent<Collider>().enabled = false;
		}
	}

	void Vuruldun()
	{
		go.SendMessage("Vuruldun");
	}
}
