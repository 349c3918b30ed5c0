/*
 * While enabled, copies stickTo's world position each frame. After Dis, it holds the local
 * position it had at Start until En is called.
 */
using UnityEngine;

public class stickTo_sc : MonoBehaviour 
{
	public Transform stickTo;
	public bool disabled;
	private Vector3 resetPosition;
	
	void Start () 
	{
		resetPosition = transform.localPosition;
	}

	void Update () 
	{
		if(!disabled)
		{
			transform.position = stickTo.position;
		}	
		else
		{
			transform.localPosition = resetPosition;
		}
	}

	void Dis()
	{
		disabled = true;
	}

	void En()
	{
		disabled = false;
	}
}
