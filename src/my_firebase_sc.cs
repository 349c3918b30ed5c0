using UnityEngine;
using SA.AndroidNative.Firebase;

public class my_firebase_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Analytics.Init();
        Analytics.SetEnabled(true);
        // Durations are in milliseconds: 10000 is 10 s, 1800000 is 30 min.
        Analytics.SetMinimumSessionDuration(10000);
        Analytics.SetSessionTimeoutDuration(1800000);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
