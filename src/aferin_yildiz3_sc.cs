/*
 * Stores this GameObject in Ana.aferin_yildiz3_sprite so other code can reach it.
 */
using UnityEngine;

public class aferin_yildiz3_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferin_yildiz3_sprite = this.gameObject;
	}
	
	void Update () 
	{
		
	}
}
