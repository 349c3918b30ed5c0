/*
 * Starts Google Analytics tracking in Awake, then in Start sends one screen view and one startup
 * event.
 */
using UnityEngine;
using SA.Common.Pattern;

public class my_goanl_sc : MonoBehaviour {
 

    /// <summary>
    /// Awake runs before this object's Start, so the tracker ID is set before anything is sent.
    /// </summary>
    void Awake()
    {
            AndroidGoogleAnalytics.Instance.StartTracking();
            AndroidGoogleAnalytics.Instance.SetTrackerID("UA-XXXXXXXX-X");
    }

	// Use this for initialization
	void Start () {
        AndroidGoogleAnalytics.Instance.SendView("Safari Archer");
        AndroidGoogleAnalytics.Instance.SendEvent("Category_init", "Action_start", "label");
        AndroidGoogleAnalytics.Instance.EnableAdvertisingIdCollection(true);
    }
	
	// Update is called once per frame
	void Update () {

	}
}
