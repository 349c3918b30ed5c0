// Stand-in for the Android services kit (ads, analytics, notifications, rating): a phone's services
// are not here, so each call is printed, and what a caller reads back is kept.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
	/// <summary>One instance a class, made on first use on an object of its own.</summary>
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
				return instance;
			}
		}
	}
}

namespace SA.Common.Models
{
	/// <summary>Named by the scripts' usings; nothing of it is called.</summary>
	internal static class Placeholder { }
}

namespace SA.Common.Data
{
	/// <summary>Named by the scripts' usings; nothing of it is called.</summary>
	internal static class Placeholder { }
}

namespace SA.AndroidNative.Firebase
{
	public static class Analytics
	{
		public static void Init () { Debug.Log("[firebase] init"); }
		public static void SetEnabled (bool enabled) { Debug.Log("[firebase] enabled " + enabled); }
		public static void SetMinimumSessionDuration (long ms) { Debug.Log("[firebase] minimum session " + ms + " ms"); }
		public static void SetSessionTimeoutDuration (long ms) { Debug.Log("[firebase] session timeout " + ms + " ms"); }
	}
}

public class AndroidGoogleAnalytics : SA.Common.Pattern.Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking () { Debug.Log("[analytics] tracking started"); }
	public void SetTrackerID (string id) { Debug.Log("[analytics] tracker " + id); }
	public void SendView (string view) { Debug.Log("[analytics] view " + view); }
	public void SendEvent (string category, string action, string label) { Debug.Log("[analytics] event " + category + "/" + action + "/" + label); }
	public void EnableAdvertisingIdCollection (bool on) { Debug.Log("[analytics] advertising id " + on); }
}

public enum GADBannerSize { BANNER }

public class GoogleMobileAdBanner
{
	public bool ShowOnLoad = true;
	public bool IsLoaded { get; private set; }
	public bool IsOnScreen { get; private set; }

	/// <summary>A banner loads when refreshed.</summary>
	public void Refresh ()
	{
		IsLoaded = true;
		if (ShowOnLoad) Show();
	}

	public void Show ()
	{
		IsOnScreen = true;
		Debug.Log("[admob] banner shown");
	}

	public void Hide ()
	{
		IsOnScreen = false;
		Debug.Log("[admob] banner hidden");
	}
}

public class AndroidAdMobController : SA.Common.Pattern.Singleton<AndroidAdMobController>
{
	public event Action OnInterstitialLoaded;

	public void Init (string bannerUnitId) { Debug.Log("[admob] init " + bannerUnitId); }
	public void SetInterstisialsUnitID (string unitId) { Debug.Log("[admob] interstitial unit " + unitId); }
	public void AddTestDevice (string deviceId) { }
	public void TagForChildDirectedTreatment (bool on) { }

	public GoogleMobileAdBanner CreateAdBanner (TextAnchor anchor, GADBannerSize size)
	{
		return new GoogleMobileAdBanner();
	}

	/// <summary>The interstitial asked for is loaded at once.</summary>
	public void LoadInterstitialAd ()
	{
		Debug.Log("[admob] interstitial loaded");
		if (OnInterstitialLoaded != null) OnInterstitialLoaded();
	}

	public void ShowInterstitialAd () { Debug.Log("[admob] interstitial shown"); }
}

public class AndroidNotificationManager : SA.Common.Pattern.Singleton<AndroidNotificationManager>
{
	int lastId;

	public event Action<int> OnNotificationIdLoaded;

	public void CancelAllLocalNotifications () { Debug.Log("[notifications] all cancelled"); }

	/// <summary>Scheduled notifications get rising ids.</summary>
	public int ScheduleLocalNotification (string title, string message, int seconds)
	{
		Debug.Log("[notifications] #" + (++lastId) + " in " + seconds + " s: " + title + " " + message);
		return lastId;
	}

	/// <summary>The game was started by hand, not by a notification: the id reported is 0.</summary>
	public void LocadAppLaunchNotificationId ()
	{
		if (OnNotificationIdLoaded != null) OnNotificationIdLoaded(0);
	}
}

public class AndroidRateUsPopUp
{
	public static AndroidRateUsPopUp Create (string title, string message, string url, string yes, string later, string no)
	{
		Debug.Log("[rate] " + title + ": " + message + " (" + url + ")");
		return new AndroidRateUsPopUp();
	}
}
