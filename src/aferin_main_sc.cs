/*
 * Registers this GameObject in Ana.aferin_mainbt; a click clears Ana.m and four sub-state
 * counters, sets Ana.re_b, restores normal time and disables the play camera.
 */
using UnityEngine;

public class aferin_main_sc : MonoBehaviour 
{
	void Start () 
	{
		Ana.aferin_mainbt = this.gameObject;
	}
	
	void Update () 
	{
		
	}
	void OnClick()
	{
		Ana.m = 0; Ana.m4a = Ana.m7a = Ana.m5b = Ana.m5a = 0;
		Ana.re_b = true; Time.timeScale = 1;
		Ana.play_cam.enabled =false;
		Ana.gecis_timer_c = 30f;
	}
}
