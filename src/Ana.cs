/*
 * Shared game state lives in static fields that Awake fills in a fixed order. First it binds each
 * static GameObject or Component field to the scene object of the same name. It then builds 120
 * levels from a formula, taking their lock, stars and records from PlayerPrefs, followed by three
 * language rows, ten radar slots and the animal list. Oyna resets the running state for level
 * lev_i and sends Imp to the rider, the arrows and the animals, while OyunBitti and EnerjiAzalt
 * end a run by setting m and re_b. The Save methods write back the same PlayerPrefs keys that
 * Awake reads, and Rek fills promotion slots from the loaded games.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's central class: the state every script reads and writes, the levels, the language
/// table, the radar slots, the scene objects, and saving. It sits on the scene's Ana object.
/// </summary>
public class Ana : MonoBehaviour
{
    /// <summary>
    /// One level's data: lock_b, stars and rekor_puan come from saved preferences, and everything
    /// else comes from Awake's formula.
    /// </summary>
    public class Lev
    {
        public bool lock_b;
        public int stars, rekor_puan;
        public int gorev_m, gorev_h;
        public int starLim1, starLim2, starLim3;
        public float zaman;
        public int ok_d;
    }

    /// <summary>
    /// A radar slot; a fresh one starts with tur at -1 and mes at 12345.
    /// </summary>
    public class Rn
    {
        public int tur = -1;
        public float mes = 12345f;
        public Vector3 pos;
    }

    // Screens: m picks the screen, m4a..m8a its sub-step; re_b asks MenuMono to run it.
    public static int m, m4a, m5a, m5b, m5c, m7a, m8a, m8c;
    public static bool re_b, re2_b, game_b, m9_b;
    public static int m5_reg, m5_reg2, sv_nextlevel;
    public static bool puan1_b, puan2_b, puan3_b;
    public static int levelok_m, levelok_star;
    public static float levelok_c, oyun_bitti_c, m5_t;
    public static bool levelok_rekor_b, istatistiknokta_b;

    // Ads and promotions
    public static int gecis_m, gecis_ilk_m, gecis_showed_c, video_finished_c, rek_toplam;
    public static float unads_c, unads_c2, gecis_timer_c, total_timer_c, total_timer2_c;
    public static bool gecis_bloke_b, acildi_b, rate_b;
    public static Texture[] mygames_texs;
    public static string[] mygames_labels, mygames_adres;
    public static int[] tiklar;

    // Levels and the running level
    public static Lev[] levs;
    public static GameObject[] lev_go;
    public static uint lev_i, last_lev_no, selected_lev_no;
    public static int puan, gorev_c;
    public static float zaman, zzaman;

    // The rider, the aim and the arrows
    public static int atli_m, atli_mb, atli_mc, m_aaaa, z_anim, rand_cam_m, select_i;
    public static uint yilan_mode;
    public static bool atli_m3_b, snake_die, yilandur, fps_b, saldiri_var_b;
    public static float atli_m3_c, atli_run_c, aaaa_hiz, darbe_c, zehir_t, enerji = 100;
    public static bool ctrl_paw_b, ctrl_walk_b, ctrl_run_b, ctrl_attack_b, ctrl_fps_b;
    public static float joy_x, joy_y, joy_ofs_y, last_aci_x, last_aci_y, clbr_y;
    public static GameObject[] ok;
    public static int ok_i, ok_d;
    public static bool ok_b, vurus_puan_b, head_b, camvur_b, duraksa_b, yavasladi_to_b;
    public static float vurus_puan, duraksa_c, yavasladi_to_c;
    public static Vector3 tokpos;
    public static Quaternion tokrot;
    public static float enkuc_mes = 200f, final_enkuc_mes = 200f, visible_yuruyen_c;
    public static Rn[] rn;
    public static Texture[] radar_texs;
    public static List<hayvan_sc> hayvanlar;

    // Tuning and settings
    public static float speedrun = 26f, XZLIM = 500f, su_y = 0.2f, arti = 1f, darbe_t = 1f;
    public static float set_music = 1f, set_sound = 1f, set_grafik = 1f;
    public static int set_dil, set_cam, set_rate = 1;
    public static bool kalite_b;
    public static string[][] dil_l;

    // Scene objects, found in Awake by the field's own name
    public static GameObject aaaa, go_archerm, go_joyprefab, go_joy, joys, quiver, uiroot, my_admob_go, iz_trail;
    public static GameObject panel_bg, panel_levels, panel_pause, panel_ctrl, panel_play, panel_oyunbitti, panel_aferin;
    public static GameObject panel_msg, panel_puananim, panel_credits, panel_settings, panel_oyna, panel_loading, panel_select;
    public static GameObject enbitti_sprite, ctrl_pauseSprite, sprite_howtoplay, sprite_en_aaaa, sprite_dil, sprite_nisan;
    public static GameObject sprite_select_msg1, sprite_select_msg2, sprite_select_msg3, sprite_select_msg4, sprite_select_msg5, sprite_select_msg6;
    public static GameObject aferin_mainbt, aferin_replaybt, aferin_nextbt, aferin_yildiz1_sprite, aferin_yildiz2_sprite, aferin_yildiz3_sprite;
    public static UILabel GL_play_level, GL_play_high, GL_play_mission, GL_oyna_mission, GL_pause_mission, GL_pause_level, GL_pause_high;
    public static UILabel GL_aferin_level, GL_gameover_level, engbitti_label, fps_label, puan1, puan2, puan3;
    public static UILabel ctrl_puan, ctrl_time, ctrl_uclabel, ctrl_zehirlabel, Label_gorev;
    public static UILabel aferinnewscore_label, aferinmaxscore_label, missionok_label;
    public static AudioSource as_aferin, as_agacok, as_birakma, as_click1, as_gameover, as_germe, as_havasurtunme, as_horse1, as_horse3;
    public static AudioSource as_kayaok, as_music, as_perfect1, as_run, as_saplandi, as_star1, as_star2, as_star3, as_toprakok;
    public static Camera play_cam;
    public static ParticleSystem ps_iz;
    public static UIScrollView scrollView;
    public static UISlider Slider_music_sets, Slider_music2_sets, Slider_grafik_sets;

    /// <summary>The first map button's world position; it moves as the map scrolls.</summary>
    public static Vector3 lev1pos { get { return lev_go[0].transform.position; } }

    /// <summary>Arrows left: the one already shot (ok_b) counts as used.</summary>
    public static int zehir_sayisi { get { return ok_d - ok_i - (ok_b ? 1 : 0); } }

    void Awake()
    {
        // A GameObject field gets the object, a Component field gets that component type from it,
        // and any other field, or a name with no object, is left as it was. Array fields such as
        // ok and lev_go are therefore never set here.
        foreach (FieldInfo f in typeof(Ana).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            GameObject go = GameObject.Find(f.Name);
            if (go == null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(null, go);
            else if (f.FieldType.IsSubclassOf(typeof(Component))) f.SetValue(null, go.GetComponent(f.FieldType));
        }

        // Level i hunts kind i % 4; the count, time, arrows and star limits grow every 30 levels.
        levs = new Lev[120];
        // Example, i = 45: gorev_m 1, gorev_h 3, ok_d 6, zaman 90, star limits 30, 60 and 90.
        // Levels 0 to 29 ask for 2 targets and levels 90 to 119 ask for 5.
        for (int i = 0; i < 120; i++)
        {
            Lev l = new Lev();
            l.gorev_m = i % 4;
            l.gorev_h = 2 + i / 30;
            l.ok_d = l.gorev_h + 3;
            l.zaman = 45 + 15 * l.gorev_h;
            l.starLim1 = 10 * l.gorev_h;
            l.starLim2 = 20 * l.gorev_h;
            l.starLim3 = 30 * l.gorev_h;
            // Only level 0 defaults to unlocked; a stored 1 means locked, and any other stored
            // value means unlocked.
            l.lock_b = PlayerPrefs.GetInt("lock" + i, i == 0 ? 0 : 1) == 1;
            l.stars = PlayerPrefs.GetInt("stars" + i, 0);
            l.rekor_puan = PlayerPrefs.GetInt("rekor" + i, 0);
            levs[i] = l;
        }
        last_lev_no = (uint)PlayerPrefs.GetInt("last_lev_no", 0);
        // The fields' current values serve as defaults when nothing has been saved.
        set_dil = PlayerPrefs.GetInt("set_dil", set_dil);
        set_music = PlayerPrefs.GetFloat("set_music", set_music);
        set_grafik = PlayerPrefs.GetFloat("set_grafik", set_grafik);

        // 0 level, 1 high score, 3 the mission verb, 4 + m the target kinds, 37 game over, 38 time up.
        dil_l = new string[3][];
        dil_l[0] = Dil("Level", "High Score", "Hunt", "deer", "boars", "rabbits", "tigers", "Game Over", "Time Over");
        dil_l[1] = Dil("Seviye", "Rekor", "avla", "geyik", "domuz", "tavşan", "kaplan", "Oyun Bitti", "Süre Bitti");
        dil_l[2] = Dil("Livello", "Record", "Caccia", "cervi", "cinghiali", "conigli", "tigri", "Fine del gioco", "Tempo scaduto");

        rn = new Rn[10];
        for (int i = 0; i < 10; i++)
        {
            rn[i] = new Rn();
        }
        hayvanlar = new List<hayvan_sc>();

        // SetMusic needs as_music, which the binding loop above has set, and set_music, which was
        // just loaded.
        SetMusic();
        // Defers the quality change to the first Update.
        kalite_b = true;
    }

    static string[] Dil(string level, string high, string verb, string t0, string t1, string t2, string t3, string bitti, string zaman_bitti)
    {
        // Each row holds 39 entries, but only indices 0, 1, 3 to 7, 37 and 38 are filled; every
        // other index stays null.
        string[] d = new string[39];
        d[0] = level; d[1] = high; d[3] = verb;
        d[4] = t0; d[5] = t1; d[6] = t2; d[7] = t3;
        d[37] = bitti; d[38] = zaman_bitti;
        return d;
    }

    void Update()
    {
        if (kalite_b)
        {
            kalite_b = false;
            // Maps set_grafik from 0..1 onto quality levels 0 to 5; for example 0.6 gives 3.
            QualitySettings.SetQualityLevel(Mathf.RoundToInt(set_grafik * 5));
        }
    }

    /// <summary>Starts level lev_i afresh, as its first run found it.</summary>
    public static void Oyna()
    {
        // lev_i must already be within 0 to 119.
        Lev l = levs[lev_i];
        puan = 0; gorev_c = 0; zaman = l.zaman;
        ok_i = 0; ok_d = l.ok_d; ok_b = false;
        m5b = 0; m5c = 0; m5_t = 0;
        puan1_b = puan2_b = puan3_b = false;
        atli_m = atli_mb = atli_mc = m_aaaa = 0;
        atli_run_c = 0; atli_m3_b = false; zehir_t = 0; ctrl_paw_b = false;
        vurus_puan_b = false; vurus_puan = 0;
        yavasladi_to_b = duraksa_b = camvur_b = saldiri_var_b = false;
        darbe_c = 0; enerji = 100;
        snake_die = false;
        Time.timeScale = 1;
        // Imp is sent only after every counter is reset. ok must already hold the arrow objects,
        // because Awake's by-name binding skips arrays.
        aaaa.SendMessage("Imp");
        foreach (GameObject o in ok)
        {
            o.SendMessage("Imp");
        }
        foreach (hayvan_sc h in hayvanlar)
        {
            h.Imp();
        }
    }

    /// <summary>Game over because the arrows or the time ran out.</summary>
    public static void OyunBitti()
    {
        // m8c is 1 here and 0 in EnerjiAzalt, which is the only difference between the two ways a
        // run ends.
        m = 8; m8a = 0; m8c = 1; re_b = true;
    }

    public static void EnerjiAzalt(float d)
    {
        enerji -= d;
        // Energy is clamped at 0, and every call that leaves it at or below zero sets the
        // game-over state again; for example, 100 minus 30 four times gives -20, which is stored
        // as 0.
        if (enerji <= 0)
        {
            enerji = 0;
            m = 8; m8a = 0; m8c = 0; re_b = true;
        }
    }

    /// <summary>An angle of 0..360 as signed degrees: 350 gives -10.</summary>
    public static float Aci180(float a)
    {
        // Only one wrap is applied, so the input must lie within one turn of the signed range; for
        // example -200 gives 160.
        if (a > 180) a -= 360;
        else if (a < -180) a += 360;
        return a;
    }

    /// <summary>True with chance p.</summary>
    public static bool Sans(float p)
    {
        // Random.value lies between 0 and 1, so p of 0 or less never returns true and p above 1
        // always does.
        return Random.value < p;
    }

    /// <summary>The ground's height; the terrain is flat.</summary>
    public static float TerH(float x, float z)
    {
        return 0f;
    }

    public static void SaveLevs()
    {
        // Writes the same lock and stars keys that Awake reads back.
        for (int i = 0; i < 120; i++)
        {
            PlayerPrefs.SetInt("lock" + i, levs[i].lock_b ? 1 : 0);
            PlayerPrefs.SetInt("stars" + i, levs[i].stars);
        }
        PlayerPrefs.Save();
    }

    public static void SaveLevs2()
    {
        // Records and last_lev_no are saved separately from locks and stars.
        for (int i = 0; i < 120; i++)
        {
            PlayerPrefs.SetInt("rekor" + i, levs[i].rekor_puan);
        }
        PlayerPrefs.SetInt("last_lev_no", (int)last_lev_no);
        PlayerPrefs.Save();
    }

    public static void SaveSet()
    {
        PlayerPrefs.SetInt("set_dil", set_dil);
        PlayerPrefs.SetFloat("set_music", set_music);
        PlayerPrefs.SetFloat("set_grafik", set_grafik);
        PlayerPrefs.Save();
    }

    public static void SetMusic()
    {
        // Needs as_music already bound by Awake.
        as_music.volume = set_music;
    }

    /// <summary>Puts the stored settings onto the settings screen's sliders.</summary>
    public static void AyarlaraGoreUI()
    {
        // All three sliders must have been bound by Awake.
        Slider_music_sets.value = set_music;
        Slider_music2_sets.value = set_music;
        Slider_grafik_sets.value = set_grafik;
    }

    /// <summary>The loaded games in the menu's promotion slots rek1..rek3.</summary>
    public static void Rek123()
    {
        Rek(1, 3);
    }

    /// <summary>The loaded games in the end screens' slots rek4..rek7.</summary>
    public static void Rek4567()
    {
        Rek(4, 7);
    }

    static void Rek(int ilk, int son)
    {
        // With no games loaded the slots are left untouched, which also avoids a modulo by zero
        // below.
        if (rek_toplam == 0) return;
        for (int i = ilk; i <= son; i++)
        {
            GameObject go = GameObject.Find("rek" + i);
            // A slot name with no object is skipped.
            if (go == null) continue;
            // Slots cycle through the games in turn; with rek_toplam 2, rek4 to rek7 show games 0,
            // 1, 0 and 1.
            int k = (i - ilk) % rek_toplam;
            go.GetComponent<UITexture>().mainTexture = mygames_texs[k];
            go.GetComponentInChildren<UILabel>().text = mygames_labels[k];
        }
    }

    /// <summary>Shows a video ad and counts it.</summary>
    public static void UnReklam()
    {
        Advertisement.Show();
        // The count rises as soon as Show is called, not from a completion callback.
        video_finished_c++;
    }
}
