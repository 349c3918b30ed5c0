/*
 * Stores this GameObject in Ana.aferin_yildiz2_sprite so other code can reach it.
 */
using UnityEngine;

public class aferin_yildiz2_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferin_yildiz2_sprite = this.gameObject;
	}
	
	void Update () 
	{
		
	}
}
