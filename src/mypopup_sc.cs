/*
 * On start, clears pending local notifications, schedules five reminders, and reports the ID of
 * the notification that launched the app to analytics along with the last level. MyRate decides
 * from the level counters and Ana.set_rate whether to open a rate-us popup.
 */
using UnityEngine;
using SA.Common.Pattern;
using SA.Common.Models;
using SA.Common.Data;

public class mypopup_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Cancelling first stops repeated launches from piling up duplicate reminders.
        AndroidNotificationManager.Instance.CancelAllLocalNotifications();
    // The five delays are 3600, 86400, 172800, 259200 and 604800.
    int noti_id=    AndroidNotificationManager.Instance.ScheduleLocalNotification ("Hey!", "Let's play next levels", 60*60 );
    noti_id =    AndroidNotificationManager.Instance.ScheduleLocalNotification("Hey!", "Let's play next levels", 24*60 * 60);
    noti_id = AndroidNotificationManager.Instance.ScheduleLocalNotification("Hey!", "Let's play next levels", 48 * 60 * 60);
    noti_id = AndroidNotificationManager.Instance.ScheduleLocalNotification("Hey!", "Let's play next levels", 72 * 60 * 60);
    noti_id = AndroidNotificationManager.Instance.ScheduleLocalNotification("Hey!", "Let's play next levels", 7 * 24 * 60 * 60);
        // The handler is attached before the load call so that the reply it triggers has a
        // listener.
        AndroidNotificationManager.Instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
        AndroidNotificationManager.Instance.LocadAppLaunchNotificationId();
	}
    void OnNotificationIdLoaded(int notificationid)
    {
        AndroidGoogleAnalytics.Instance.SendEvent("locnot", notificationid.ToString(), Ana.last_lev_no.ToString());
    }

	// Update is called once per frame
	void Update () {
	
	}
    public void MyRate()
    {

        // Level 1 always opens the popup, and later levels must pass every check below.
        if (Ana.last_lev_no != 1)
        {
            // A lev_i below 2 stops the popup at any level but 1.
            if (Ana.lev_i<2)
            {
                return;
            }

            // set_rate chooses the rule: 2 asks only at level 20, 3 only at level 10, and 1 at
            // every third level. With 1, levels 3, 6 and 9 ask but level 4 does not. Other values
            // pass all three checks.
            if (Ana.set_rate==2 && Ana.last_lev_no !=20)
            {
                return;
            }
        
       
            if (Ana.set_rate == 3 && Ana.last_lev_no != 10)
            {
                return;
            }
            if (Ana.set_rate == 1 && Ana.last_lev_no % 3 !=0 )
            {
                return;
            }
        }

        Ana.rate_b = true;
        string Title = "Rate Us";
        string Message = "If you enjoy playing this game, please take a moment to rate it. Thanks for your support!";
        string AppUrl = "market://details?id=com.example.archer";

        // The popup request is logged with lev_i and the system language before it is created.
        AndroidGoogleAnalytics.Instance.SendEvent("myrate_create", Ana.lev_i.ToString(), Application.systemLanguage.ToString());

        AndroidRateUsPopUp.Create(Title, Message, AppUrl, "Yes", "Later", "No");

    }

}
