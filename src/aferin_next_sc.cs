/*
 * Registers itself as Ana.aferin_nextbt; a click advances Ana.lev_i, wrapping 119 round to 1,
 * plays a click sound and sets Ana.m to 4.
 */
using UnityEngine;

public class aferin_next_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferin_nextbt = this.gameObject;
	}
	
	void Update () 
	{
		
	}
	void OnClick()
	{
		Ana.lev_i++; if(Ana.lev_i>119) Ana.lev_i = 1;
		Ana.as_click1.Play ();
		Ana.m = 4; Ana.re_b = true; Ana.m4a = 0;
	}
}
