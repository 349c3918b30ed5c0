/*
 * Registers its object with Ana and, on click, plays a sound and sets replay state.
 */
using UnityEngine;

public class mn_aferin_replay : MonoBehaviour
{
	void Start () {
        Ana.aferin_replaybt = this.gameObject;
	}
	
	void Update () {
	
	}
    void OnClick()
    {
        Ana.as_click1.Play();
        Ana.m = 4;
        Ana.re_b = true;
        Ana.m4a = 0;
    }
}
