/*
 * Sets up AdMob banner and interstitial units, then each frame shows the banner only while Ana.m
 * is 7 or 8 and hides it otherwise. A loaded interstitial sets Ana.gecis_m to 1.
 */
using UnityEngine;
using SA.Common.Pattern;

public class my_admob_sc : MonoBehaviour {

    const string MY_BANNERS_AD_UNIT_ID= "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    GoogleMobileAdBanner gmab;

	// Use this for initialization
	void Start () {
        AndroidAdMobController.Instance.Init(MY_BANNERS_AD_UNIT_ID);


	// SET THE IDS OBTAINED FOR STATIC INTERSTITIALS
    AndroidAdMobController.Instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);

	// ADD TEST DEVICE IF NEEDED
    AndroidAdMobController.Instance.AddTestDevice("YOUR_TEST_DEVICE_ID");

        AndroidAdMobController.Instance.TagForChildDirectedTreatment(false);

        AndroidAdMobController.Instance.OnInterstitialLoaded += OnInterstisialsLoaded;
        gmab = AndroidAdMobController.Instance.CreateAdBanner(TextAnchor.UpperCenter, GADBannerSize.BANNER);	
        // The banner stays hidden on load so that LateUpdate alone decides when it appears.
        gmab.ShowOnLoad = false;
	}
	
	// Update is called once per frame
	void LateUpdate () {
        if (Ana.m == 7 || Ana.m==8)
        {
            // An unloaded banner is refreshed on every such frame until it loads, and it is shown
            // on a later frame.
            if (!gmab.IsLoaded)
            {
                gmab.Refresh();
            }
            else if (gmab.IsLoaded && !gmab.IsOnScreen)
            {
                gmab.Show();
            }
        }
        else
        {
            if (gmab.IsLoaded && gmab.IsOnScreen)
            {
                gmab.Hide();
            }
           
        }
	}

    public void Show()
    {
        
    }
    public void Hide()
    {
        
    }
    public void Refresh()
    {
        

    }

    /// <summary>
    /// Subscribed in Start and fired when an interstitial finishes loading.
    /// </summary>
    void OnInterstisialsLoaded()
    {
        Ana.gecis_m = 1;
    }
 }
