/*
 * Stores the nearest UILabel on this object or its parents in Ana.aferinmaxscore_label.
 */
using UnityEngine;

public class aferin_maxpuan_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferinmaxscore_label = this.gameObject.GetComponentInParent<UILabel> ();
	}
	
	void Update () 
	{
		
	}
}
