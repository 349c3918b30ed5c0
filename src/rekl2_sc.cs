/*
 * Each public method opens an Android market details page for a different app, then sends an
 * analytics event whose second and third fields are Ana.lev_i as text and the device model.
 */
using UnityEngine;

public class rekl2_sc : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }


    public void Tik3()
    {
        string url = "market://details?id=com.cybevex.dinosaurs";
        Application.OpenURL(url);
        
      
        try
        {


            SA.Common.Pattern.Singleton<AndroidGoogleAnalytics>.Instance.SendEvent("myrek_da", Ana.lev_i.ToString(), SystemInfo.deviceModel);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }

    }


    public void Tik4()
    {
        string url = "market://details?id=com.cybevex.anaconda";
        Application.OpenURL(url);
       

        // Exceptions from the analytics call are only logged, so the store page opened above still
        // stands.
        try
        {


            SA.Common.Pattern.Singleton<AndroidGoogleAnalytics>.Instance.SendEvent("myrek_ss", Ana.lev_i.ToString(), SystemInfo.deviceModel);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

}
