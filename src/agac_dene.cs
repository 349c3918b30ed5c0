/*
 * Exp disables the collider and moves the object to a fixed point high on the y axis; Imp only
 * re-enables the collider and leaves the position unchanged.
 */
using UnityEngine;

public class agac_dene : MonoBehaviour 
{
	int c = 0;
	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
	
	void Exp()
	{
		this.GetComponent<Collider>().enabled = false; 
		this.transform.position = new Vector3 (0,1234567f,0);
	}
	void Imp()
	{
		this.GetComponent<Collider>().enabled = true;
	}
}
