/*
 * Stores the nearest UILabel on this object or its parents in Ana.missionok_label.
 */
using UnityEngine;

public class aferin_missionok_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.missionok_label = this.gameObject.GetComponentInParent<UILabel> ();
	}
	
	void Update () 
	{
		
	}
}
