using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start command does, in this process, and types commands into it.
/// </summary>
public static class Oyun
{
    /// <summary>Draws an arrow, holds it, and lets it go: the x key twice, past the cooldown.</summary>
    public const string Atis = "key x\nwait 1\nunkey x\nwait 70\nkey x\nwait 1\nunkey x\nwait 60";

    public static string kayit;
    static Dictionary<FieldInfo, object> ilk;

    /// <summary>
    /// A new launch: the static state as a new process finds it, progress in the file given (a new
    /// one when null).
    /// </summary>
    public static void Baslat(string dosya = null)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        if (ilk == null)
        {
            ilk = new Dictionary<FieldInfo, object>();
            foreach (Type t in new[] { typeof(Ana), typeof(UIItemSlot) })
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!f.IsLiteral && !f.IsInitOnly) ilk[f] = f.GetValue(null);
                }
            }
        }
        foreach (KeyValuePair<FieldInfo, object> kv in ilk)
        {
            kv.Key.SetValue(null, kv.Value);
        }
        UltimateJoystick.SetPosition("Movement", Vector2.zero);
        UnityEngine.Random.InitState(1);
        if (dosya == null)
        {
            dosya = Path.GetTempFileName();
            File.Delete(dosya);
        }
        kayit = dosya;
        PlayerPrefs.path = dosya;
        Debug.errorCount = 0;
        Sahne.Kur();
    }

    /// <summary>Types the commands, one a line, and gives back what the run printed.</summary>
    public static string Komut(string komutlar)
    {
        StringWriter w = new StringWriter();
        TextWriter eski = Console.Out;
        Console.SetOut(w);
        try
        {
            foreach (string s in komutlar.Split('\n'))
            {
                Program.Komut(s);
            }
        }
        finally
        {
            Console.SetOut(eski);
        }
        return w.ToString();
    }

    /// <summary>Launches and starts level 1; the loading screen is over.</summary>
    public static string Oyna()
    {
        Baslat();
        return Komut("wait 1\nclick bt_play\nwait 200");
    }

    public static T Bul<T>(string ad) where T : Component
    {
        return GameObject.Find(ad).GetComponent<T>();
    }

    public static string Yazi(string ad)
    {
        return Bul<UILabel>(ad).text;
    }
}
