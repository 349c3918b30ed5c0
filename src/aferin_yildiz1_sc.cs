/*
 * Stores this GameObject in Ana.aferin_yildiz1_sprite so other code can reach it.
 */
using UnityEngine;

public class aferin_yildiz1_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferin_yildiz1_sprite = this.gameObject;
	}
	
	void Update () 
	{
		
	}
}
