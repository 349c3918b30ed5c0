/*
 * On click, opens a developer store page, plays a click sound, changes Ana.gecis_ilk_m from 0 to
 * 1, and reports the level and device model.
 */
using System;
using UnityEngine;
using SA.Common.Pattern;

public class nag_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Game+Studio");
        Ana.as_click1.Play();
         if (Ana.gecis_ilk_m==0)
         {
             Ana.gecis_ilk_m = 1;
         }

         // An analytics failure is caught and logged, so it cannot abort the click.
         try
         {
             AndroidGoogleAnalytics.Instance.SendEvent("myrekb_nag", Ana.lev_i.ToString(), SystemInfo.deviceModel);
         }
         catch (Exception e)
         {
            Debug.Log(e.ToString());
         }
    }
}
