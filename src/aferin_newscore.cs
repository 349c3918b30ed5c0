/*
 * Stores the nearest UILabel on this object or its parents in Ana.aferinnewscore_label.
 */
using UnityEngine;

public class aferin_newscore : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferinnewscore_label = this.gameObject.GetComponentInParent<UILabel> ();
	}
	
	void Update () 
	{
		
	}
}
