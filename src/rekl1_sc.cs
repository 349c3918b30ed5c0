/*
 * Each public method opens an Android market details page, then reports the tap as an analytics
 * event labelled with Ana.lev_i and the device model.
 */
using UnityEngine;

public class rekl1_sc : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }


    public void Tik()
    {
        string url = "market://details?id=com.cybevex.forestarcher";
        Application.OpenURL(url);

        // Only the analytics call is wrapped, so its failure is logged and cannot block or undo
        // the store page already opened.
        try
        {


            SA.Common.Pattern.Singleton<AndroidGoogleAnalytics>.Instance.SendEvent("myrek_fa",Ana.lev_i.ToString(),SystemInfo.deviceModel);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }

    }




    public void Tik2()
    {
        string url = "market://details?id=com.cybevex.racing";
        Application.OpenURL(url);
        try
        {


            SA.Common.Pattern.Singleton<AndroidGoogleAnalytics>.Instance.SendEvent("myrek_rg", Ana.lev_i.ToString(), SystemInfo.deviceModel);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

}
