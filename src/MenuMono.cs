/*
 * Drives the menu and in-game UI of a 120-level game as a frame-by-frame state machine whose state
 * lives in static members of Ana. Start looks up the 120 level buttons, paints their lock and star
 * sprites and queues the first pass. LateUpdate then advances timers and, only when Ana.re_b is
 * set, runs the branch chosen by Ana.m and its sub-state fields (m4a, m5a, m7a, m8a) to switch
 * panels, fill labels, record results and request ads. A branch that must keep running sets
 * Ana.re_b again; one that does not stays idle until Ana.m changes with the flag raised.
 * YildizLock, RePlayStars and RePauseStars toggle sprites by child name, ScrollAyarla positions
 * the level list, and GOLOReklam chooses between a Unity Ads show and an AdMob interstitial.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using SA.Common.Pattern;

/// <summary>
/// Holds only per-instance counters and flags. The screen state, panels and level data it reads and
/// writes are static members of Ana, so other code switches screens by setting Ana.m, the sub-state
/// fields and Ana.re_b.
/// </summary>
public class MenuMono : MonoBehaviour
{
    /// <summary>
    /// Call counter for ReLabels. It goes 1, 2, 3, and on the fourth call it passes 3, resets to 0
    /// and lets the two time labels refresh, so those labels change on every fourth call.
    /// </summary>
    private uint c;
    /// <summary>
    /// Value of Ana.gecis_showed_c at the last analytics check. An event is sent only when the live
    /// count has risen above this value.
    /// </summary>
    private int gecis_c_z;
    /// <summary>
    /// Value of Ana.video_finished_c at the last analytics check, used in the same way as
    /// gecis_c_z.
    /// </summary>
    private int video_finished_c_z;
    /// <summary>
    /// Last text built by MissionLabel. The play-start and pause branches copy it into their labels
    /// without rebuilding it.
    /// </summary>
    private string mission_s;
    private float pre_t;
    /// <summary>
    /// Unscaled seconds since Ana.gecis_bloke_b was last cleared. The count restarts every 15
    /// seconds.
    /// </summary>
    private float gecis_bloke_c;
    /// <summary>
    /// Seconds spent in the Ana.m 4 loading sub-states. It is zeroed when loading starts and again
    /// between the 2-second wait and the 0.2-second transition.
    /// </summary>
    private float loading_c;
    /// <summary>
    /// Set when loading starts and consumed on the first gameplay frame, so the Show-or-Hide
    /// message to my_admob_go is sent once per level start.
    /// </summary>
    private bool banner_oyunici_b;
    /// <summary>
    /// Set once GOLOReklam has shown an ad, after which GOLOReklam returns at once. Only the end of
    /// the loading wait clears it, so each level end or game over shows at most one ad through
    /// GOLOReklam.
    /// </summary>
    private bool golo_b;

    // Use this for initialization
    void Start()
    {
        // Starts ReLabels' counter at zero, so the first time-label refresh comes on the fourth
        // call.
        c = 0;
        string vs = "v";
        int i = 0;
        // Level buttons are found by name. Index i holds the object named v plus the three-digit
        // form of i + 1, so v001 lands at index 0 and v120 at index 119.
        Ana.lev_go = new GameObject[120];
        for (i = 0; i < 120; i++)
        {
            // Worked values: i = 4 gives x = 5 and the name v005, i = 44 gives v045, and i = 119
            // gives v120. Ana.levs uses the same zero-based index.
            int x = i + 1;
            if (x < 10) vs = "v00" + x;
            else if (x < 100) vs = "v0" + x;
            else vs = "v" + x;
            // GameObject.Find returns only active objects, so every button must be active when
            // Start runs.
            Ana.lev_go[i] = GameObject.Find(vs);
        }

        // Each call reads Ana.levs[i].lock_b and Ana.levs[i].stars, so Ana.levs must already hold
        // data for all 120 indices when Start runs.
        for (i = 0; i < 120; i++)
        {
            YildizLock(Ana.lev_go[i], i);
        }

        // Sets the opening panels: background, level list and control panel on, the rest off. The
        // first LateUpdate pass replaces this with the level-selected layout.
        NGUITools.SetActive(Ana.panel_bg, true);
        NGUITools.SetActive(Ana.panel_levels, true);
        NGUITools.SetActive(Ana.panel_pause, false);
        NGUITools.SetActive(Ana.panel_ctrl, true);
        NGUITools.SetActive(Ana.panel_play, false);
        NGUITools.SetActive(Ana.panel_oyunbitti, false);
        NGUITools.SetActive(Ana.panel_aferin, false);
        NGUITools.SetActive(Ana.panel_msg, false);
        NGUITools.SetActive(Ana.panel_puananim, false);
        NGUITools.SetActive(Ana.panel_credits, false);
        NGUITools.SetActive(Ana.panel_settings, false);
        // Raising both flags with Ana.m = 1 makes the first LateUpdate repaint the buttons and run
        // the level-selected branch. That branch indexes Ana.levs with Ana.lev_i, so Ana.lev_i
        // must already be in the range 0 to 119.
        Ana.re_b = true;
        Ana.re2_b = true;
        Ana.m = 1;
        // Positions the level list from Ana.selected_lev_no as it stands at startup.
        ScrollAyarla();
    }

    // Update is called once per frame
    void LateUpdate()
    {

        // These timers advance with unscaled time, so they keep running while Time.timeScale is 0
        // during pause, level end and game over. GOLOReklam compares unads_c with 30 seconds and
        // unads_c2 with 20 seconds.
        Ana.unads_c += Time.unscaledDeltaTime;
        Ana.unads_c2 += Time.unscaledDeltaTime;
        Ana.gecis_timer_c += Time.unscaledDeltaTime;
        Ana.total_timer_c += Time.unscaledDeltaTime;
        // Uses scaled time, so this total stops while the game is frozen.
        Ana.total_timer2_c += Time.deltaTime;
        // Every 15 unscaled seconds Ana.gecis_bloke_b is cleared and the count restarts.
        gecis_bloke_c += Time.unscaledDeltaTime;
        if (gecis_bloke_c > 15) { gecis_bloke_c = 0; Ana.gecis_bloke_b = false; }

        // All 120 buttons are repainted once per request. The flag is cleared before painting, and
        // branches that can change stars or locks set it again.
        if (Ana.re2_b)
        {
            Ana.re2_b = false;
            for (int i = 0; i < 120; i++)
            {
                YildizLock(Ana.lev_go[i], i);
            }

        }

        // The flag is cleared before the branch runs, so a branch runs once unless it sets
        // Ana.re_b again. Timed or animated steps re-arm it on every pass. Menu, settings, pause,
        // story and the settled gameplay step run once and then idle until Ana.m changes elsewhere
        // with the flag raised.
        if (Ana.re_b)
        {
            Ana.re_b = false;
            switch (Ana.m)
            {
                ///////////////// MENU O
                case 0:
                    // Ana.Rek123 is called before the panels change. Afterwards only the
                    // background and level list stay visible, the list is scrolled and the buttons
                    // are queued for repaint.
                    Ana.Rek123();
                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, true);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, false);
                    ScrollAyarla();
                    Ana.re2_b = true;

                    // Interstitial pattern repeated across branches. When Ana.gecis_m is 0, a load
                    // is requested and the value becomes 2, so no second load is requested while
                    // it stays 2. In this class only a value of 1 leads to ShowInterstitialAd,
                    // which then resets it to 0.
                    if (Ana.gecis_m == 0)
                    {
                        Ana.gecis_m = 2;
                        Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
                    }
                    break;
                ///////////////// LEVEL SELECTED
                case 1:
                    // Shows the play panel over the level list and fills it from
                    // Ana.levs[Ana.lev_i]. Ana.re_b is set again at the end, so this branch
                    // rebuilds its labels every frame while Ana.m is 1.
                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, true);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, true);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, false);

                    // Level numbers are shown one-based. Ana.lev_i 4 gives word 0 of
                    // Ana.dil_l[Ana.set_dil], a dash and 5. Word 1 prefixes the level's rekor_puan
                    // on the next line.
                    Ana.GL_play_level.text = Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i + 1).ToString();
                    Ana.GL_play_high.text = Ana.dil_l[Ana.set_dil][1] + ": " + Ana.levs[Ana.lev_i].rekor_puan.ToString();
                    // MissionLabel also stores its text in mission_s, which later branches reuse.
                    Ana.GL_play_mission.text = MissionLabel(Ana.levs[Ana.lev_i].gorev_m, Ana.levs[Ana.lev_i].gorev_h);

                    // RePlayStars runs after panel_play has been activated above, so its
                    // GameObject.Find can locate go_play_stars if that object sits under the
                    // panel.
                    RePlayStars(Ana.levs[Ana.lev_i].stars);

                    // Queues a repaint of the level buttons for each frame this branch repeats.
                    Ana.re2_b = true;

                    // selected_lev_no follows the chosen level, so ScrollAyarla scrolls to it.
                    Ana.selected_lev_no = Ana.lev_i;
                    ScrollAyarla();

                    if (Ana.gecis_m == 0)
                    {
                        Ana.gecis_m = 2;
                        Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
                    }

                    Ana.re_b = true;
                    break;
                ///////////////// CREDITS
                case 2:
                    // Credits layout: only the background and credits panel are shown. Ana.re_b is
                    // re-armed, so this repeats every frame while Ana.m is 2.
                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, true);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, false);

                    Ana.re_b = true;
                    break;
                ///////////////// SETTINGS
                case 3:
                    // Settings branch, run once. After the panels switch, the sprite_dil object is
                    // sent a Degis message and Ana.AyarlaraGoreUI is called.
                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, true);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, false);
                    Ana.sprite_dil.SendMessage("Degis");
                    Ana.AyarlaraGoreUI();
                    break;
                ///////////////// PLAY
                case 4:
                    // Play start is a chain of sub-states in Ana.m4a: 0 shows loading, 1 calls
                    // Ana.Oyna, 3 waits, 5 waits briefly and switches cameras, and 4 hands over to
                    // Ana.m 5. Each step re-arms the flag until the handover.
                    switch (Ana.m4a)
                    {
                        case 0: // Pre-init game
                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, false);
                            NGUITools.SetActive(Ana.panel_oyna, false);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, false);
                            NGUITools.SetActive(Ana.panel_aferin, false);
                            NGUITools.SetActive(Ana.panel_msg, false);
                            NGUITools.SetActive(Ana.panel_puananim, false);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, true);
                            NGUITools.SetActive(Ana.panel_select, false);
                            // Only the loading panel stays visible. loading_c restarts here, and
                            // istatistiknokta_b is armed so the analytics counts are checked once
                            // the game next reaches pause, level end or game over.
                            Ana.m4a = 1;
                            loading_c = 0; Ana.re_b = true;
                            Ana.istatistiknokta_b = true;

                            // This branch also requests a load when gecis_m is already 2, so a new
                            // interstitial load is requested at every level start unless gecis_m
                            // is 1.
                            if (Ana.gecis_m == 0 || Ana.gecis_m == 2)
                            {
                                Ana.gecis_m = 2;
                                Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
                            }

                            // Arms the banner decision taken on the first gameplay frame.
                            banner_oyunici_b = true;
                            // A failure to send the analytics event is logged and swallowed, so
                            // loading goes on to sub-state 1 regardless.
                            try
                            {
                                AndroidGoogleAnalytics.Instance.SendEvent("Category_play", "Action_loading", Ana.lev_i.ToString());
                            }
                            catch (Exception excc)
                            {
                                Debug.Log(excc.ToString());
                            }

                            break;
                        case 1: // Init startint game
                            loading_c += Time.deltaTime;
                            // Ana.Oyna runs in a single frame, and the next pass goes straight to
                            // the wait in sub-state 3.
                            Ana.Oyna();
                            Ana.m4a = 3;
                            Ana.re_b = true;
                            break;
                        case 3: // Init geme complete
                            loading_c += Time.deltaTime;
                            // Leaves loading after more than 2 seconds of scaled time, or at once
                            // when gecis_m is 1. In that case the interstitial is shown first and
                            // counted in gecis_showed_c. Otherwise the flag is re-armed to check
                            // again next frame.
                            if (loading_c > 2 || Ana.gecis_m == 1)
                            {
                                loading_c = 0;

                                if (Ana.gecis_m == 1)
                                {
                                    Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();
                                    Ana.gecis_showed_c++;
                                    Ana.gecis_m = 0;
                                }

                                // Clearing golo_b here is what lets GOLOReklam show an ad again at
                                // the coming level end or game over.
                                golo_b = false;

                                Ana.m4a = 5;
                                Ana.re_b = true;
                                pre_t = 0;
                            }
                            else Ana.re_b = true;
                            break;
                        case 5: // Transtition
                            loading_c += Time.deltaTime;
                            // After a further 0.2 seconds, the UI camera is set to
                            // CameraClearFlags.Nothing so it draws over the existing frame instead
                            // of clearing it, and the play camera is enabled.
                            if (loading_c > 0.2f)
                            {
                                Ana.m4a = 4;
                                Ana.re_b = true;
                                pre_t = 0;
                                UICamera.currentCamera.clearFlags = CameraClearFlags.Nothing;
                                Ana.play_cam.enabled = true;
                            }
                            else Ana.re_b = true;
                            break;
                        case 4:
                            // go game
                            Ana.m = 5;
                            // Hands over to gameplay: Ana.m becomes 5 with m5a 0, and the raised
                            // flag makes that branch run on the next frame. The gameplay panels
                            // are also set on this same frame.
                            Ana.m5a = 0;
                            Ana.re_b = true;

                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, true);
                            NGUITools.SetActive(Ana.panel_oyna, true);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, false);
                            NGUITools.SetActive(Ana.panel_aferin, false);
                            NGUITools.SetActive(Ana.panel_msg, false);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, false);

                            NGUITools.SetActive(Ana.enbitti_sprite, false);
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            // The three puan pop-up labels are hidden here, but their puan1_b to
                            // puan3_b flags are left untouched.
                            NGUITools.SetActive(Ana.puan1.gameObject, false);
                            NGUITools.SetActive(Ana.puan2.gameObject, false);
                            NGUITools.SetActive(Ana.puan3.gameObject, false);

                            // Enables and rewinds the first UITweener found under panel_oyna.
                            Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled = true;
                            Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();

                            // The return value is discarded. The text reaches GL_oyna_mission
                            // through mission_s, which MissionLabel sets as a side effect.
                            MissionLabel(Ana.levs[Ana.lev_i].gorev_m, Ana.levs[Ana.lev_i].gorev_h);
                            Ana.GL_oyna_mission.text = mission_s;

                            if (Ana.gecis_m == 0)
                            {
                                Ana.gecis_m = 2;
                                Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
                            }

                            break;
                    }
                    break;
                ///////////////// GAME STARTED
                case 5:

                    // Gameplay sub-states in Ana.m5a. Value 0 sets the panels for a fresh start
                    // and value 1 for a resume, and both move to 2, where the puan pop-ups are
                    // handled. The post-switch check sets Ana.game_b only for m5a 2.
                    switch (Ana.m5a)
                    {
                        case 0:
                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, true);
                            NGUITools.SetActive(Ana.panel_oyna, true);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, false);
                            NGUITools.SetActive(Ana.panel_aferin, false);
                            NGUITools.SetActive(Ana.panel_msg, false);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, false);
                            NGUITools.SetActive(Ana.enbitti_sprite, false);
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            NGUITools.SetActive(Ana.puan1.gameObject, false);
                            NGUITools.SetActive(Ana.puan2.gameObject, false);
                            NGUITools.SetActive(Ana.puan3.gameObject, false);
                            // The howtoplay sprite is hidden on a fresh start. The m5_t check
                            // after the switch hides it again.
                            NGUITools.SetActive(Ana.sprite_howtoplay, false);

                            Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled = true;
                            Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();

                            Ana.m5a = 2;
                            break;
                        // Resume path. Unlike 0, it keeps panel_oyna hidden and resets the
                        // sprite_en_aaaa slider to 0. It also sets Time.timeScale back to 1, which
                        // the pause branch sets to 0, and switches the cameras the same way play
                        // start does.
                        case 1:
                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, true);
                            NGUITools.SetActive(Ana.panel_oyna, false);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, false);
                            NGUITools.SetActive(Ana.panel_aferin, false);
                            NGUITools.SetActive(Ana.panel_msg, false);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, false);

                            NGUITools.SetActive(Ana.enbitti_sprite, false);
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                            NGUITools.SetActive(Ana.panel_puananim, true);
                            NGUITools.SetActive(Ana.puan1.gameObject, false);
                            NGUITools.SetActive(Ana.puan2.gameObject, false);
                            NGUITools.SetActive(Ana.puan3.gameObject, false);
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
                            Ana.sprite_en_aaaa.GetComponent<UISlider>().value = 0;

                            Time.timeScale = 1;

                            Ana.play_cam.enabled = true;
                            UICamera.currentCamera.clearFlags = CameraClearFlags.Nothing;

                            Ana.m5a = 2;

                            break;
                        case 2:
                            if (Ana.m5b == 1) // Puan anims
                            {
                                // When m5c is 2, m5_reg2 is copied into m5_reg and m5c drops to 1
                                // with the flag raised. The next pass then takes the m5c 1 route,
                                // which clears both m5b and m5c. Both passes go on to fill a
                                // pop-up below.
                                if (Ana.m5c == 1)
                                {
                                    Ana.m5b = 0;
                                    Ana.m5c = 0;
                                }
                                else if (Ana.m5c == 2)
                                {
                                    Debug.Log("123");

                                    Ana.m5c = 1; Ana.re_b = true;
                                    Ana.m5_reg = Ana.m5_reg2;
                                }

                                // Pop-up slots are used in order: the first of puan1, puan2 and
                                // puan3 whose flag is false gets m5_reg as text and restarts its
                                // first two tweeners. The flags are not cleared here, so once all
                                // three are set, further passes show nothing until the flags are
                                // cleared elsewhere.
                                if (!Ana.puan1_b)
                                {  Ana.puan1_b = true;
                                    Ana.puan1.text = Ana.m5_reg.ToString();
                                    NGUITools.SetActive(Ana.puan1.gameObject, true);
                                    // Indexes 0 and 1 require each pop-up to have at least two
                                    // UITweener components among its children.
                                    Ana.puan1.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                    Ana.puan1.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                    Ana.puan1.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                    Ana.puan1.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                }
                                else if (!Ana.puan2_b)
                                {
                                    Ana.puan2_b = true;
                                    Ana.puan2.text = Ana.m5_reg.ToString();
                                    NGUITools.SetActive(Ana.puan2.gameObject, true);
                                    Ana.puan2.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                    Ana.puan2.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                    Ana.puan2.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                    Ana.puan2.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                }
                                else if (!Ana.puan3_b)
                                {
                                    Ana.puan3_b = true;
                                    Ana.puan3.text = Ana.m5_reg.ToString();
                                    NGUITools.SetActive(Ana.puan3.gameObject, true);
                                    Ana.puan3.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                    Ana.puan3.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                    Ana.puan3.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                    Ana.puan3.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                }

                            }


                            break;
                    }
                    break;

                ///////////////// PAUSE
                case 6:
                    // Pause branch, run once. It freezes the game with timeScale 0, clears game_b
                    // and fills the pause panel from the current level. Only the pause and control
                    // panels are toggled; all other panels keep their state.
                    NGUITools.SetActive(Ana.panel_pause, true);
                    NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    Ana.game_b = false;
                    Time.timeScale = 0;

                    // mission_s holds whatever MissionLabel built last, which is normally the text
                    // built at play start for this level.
                    Ana.GL_pause_mission.text = mission_s;
                    Ana.GL_pause_level.text = Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i + 1).ToString();
                    Ana.GL_pause_high.text = Ana.dil_l[Ana.set_dil][1] + ": " + Ana.levs[Ana.lev_i].rekor_puan.ToString();

                    RePauseStars(Ana.levs[Ana.lev_i].stars);

                    // The music is paused here. During play, the check after the switch calls Play
                    // again on Ana.as_music whenever it is not playing.
                    if (Ana.as_music.isPlaying)
                    {
                        Ana.as_music.Pause();
                    }

                    if (Ana.gecis_m == 0)
                    {
                        Ana.gecis_m = 2;
                        Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
                    }

                    break;
                ///////////////// LEVEL END
                case 7:
                    // Level-end sub-states in Ana.m7a: 0 shows panel_aferin and plays as_aferin, 1
                    // records the result, and 2 runs the timed star reveal followed by the
                    // end-screen ad logic.
                    switch (Ana.m7a)
                    {
                        case 0:
                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, false);
                            NGUITools.SetActive(Ana.panel_oyna, false);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, false);
                            NGUITools.SetActive(Ana.panel_aferin, true);
                            NGUITools.SetActive(Ana.panel_msg, false);
                            NGUITools.SetActive(Ana.panel_puananim, false);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, false);
                            NGUITools.SetActive(Ana.enbitti_sprite, false);
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
                            Ana.GL_aferin_level.text = Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i + 1).ToString();


                            // m7a becomes 1 before the post-switch check runs, so ReLabels
                            // refreshes the in-game labels once more on this frame.
                            Ana.m7a = 1;
                            Ana.re_b = true;


                            Ana.as_aferin.Play();
                            if (Ana.as_music.isPlaying)
                            {
                                Ana.as_music.Stop();
                            }
                            break;
                        case 1:
                            // Ana.Rek4567 runs first. The game is then frozen, so the reveal in
                            // m7a 2 measures unscaled time in levelok_c.
                            Ana.Rek4567();

                            Ana.m7a = 2; Ana.re_b = true;

                            Time.timeScale = 0;

                            // Resets the reveal step and its clock for m7a 2.
                            Ana.levelok_m = 0; Ana.levelok_c = 0;
                            // Stars are decided by strict comparisons from the top limit down.
                            // With limits 100, 200 and 300, a puan of 250 earns 2 stars, and a
                            // puan of exactly 100 earns 0.
                            if (Ana.puan > Ana.levs[Ana.lev_i].starLim3)
                            {
                                Ana.levelok_star = 3;
                            }
                            else if (Ana.puan > Ana.levs[Ana.lev_i].starLim2)
                            {
                                Ana.levelok_star = 2;
                            }
                            else if (Ana.puan > Ana.levs[Ana.lev_i].starLim1)
                            {
                                Ana.levelok_star = 1;
                            }
                            else
                            {
                                Ana.levelok_star = 0;
                            }


                            // Only a strictly higher puan replaces rekor_puan. The replacement
                            // happens before step 0 fills aferinmaxscore_label, so that label
                            // shows the new value whenever levelok_rekor_b is true.
                            if (Ana.puan > Ana.levs[Ana.lev_i].rekor_puan)
                            {
                                Ana.levelok_rekor_b = true;
                                Ana.levs[Ana.lev_i].rekor_puan = Ana.puan;
                            }
                            else
                            {
                                Ana.levelok_rekor_b = false;
                            }


                            // Unlocks the next level only when this level passes the furthest one
                            // reached. With lev_i 4 and last_lev_no 4, last_lev_no becomes 5 and
                            // levs[5] is unlocked. Index 119 never unlocks anything, which keeps
                            // the index within the 120 entries.
                            if (Ana.lev_i < 119 && Ana.lev_i + 1 > Ana.last_lev_no)
                            {
                                Ana.last_lev_no = Ana.lev_i + 1;
                                Ana.levs[Ana.last_lev_no].lock_b = false;
                            }

                            // The stored star count only ever rises, so a worse run keeps the
                            // earlier value.
                            if (Ana.levelok_star > Ana.levs[Ana.lev_i].stars)
                            {
                                Ana.levs[Ana.lev_i].stars = Ana.levelok_star;
                            }


                            // Pointing selected_lev_no at the furthest level makes the next
                            // ScrollAyarla call scroll there.
                            Ana.selected_lev_no = Ana.last_lev_no;
                            break;
                        case 2:

                            // Re-armed on every pass so the reveal advances each frame. levelok_m
                            // steps from 0 to 6 against the shared clock levelok_c.
                            Ana.re_b = true;
                            Ana.levelok_c += Time.unscaledDeltaTime;

                            switch (Ana.levelok_m)
                            {
                                case 0:
                                    // Step 0 hides the three buttons and fills both puan labels.
                                    // It runs the new-puan tweener only when levelok_rekor_b is
                                    // true, always restarts the missionok tweener, and hides all
                                    // three star sprites.
                                    NGUITools.SetActive(Ana.aferin_mainbt, false);
                                    NGUITools.SetActive(Ana.aferin_replaybt, false);
                                    NGUITools.SetActive(Ana.aferin_nextbt, false);

                                    Ana.aferinnewscore_label.text = Ana.puan.ToString();
                                    Ana.aferinmaxscore_label.text = Ana.levs[Ana.lev_i].rekor_puan.ToString();

                                    if (Ana.levelok_rekor_b)
                                    {
                                        Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().enabled = true;
                                    }
                                    else
                                    {
                                        Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().enabled = false;
                                        Ana.aferinnewscore_label.GetComponentInChildren<UITweener>().ResetToBeginning();
                                    }

                                    Ana.missionok_label.GetComponentInChildren<UITweener>().enabled = true;
                                    Ana.missionok_label.GetComponentInChildren<UITweener>().ResetToBeginning();

                                    NGUITools.SetActive(Ana.aferin_yildiz1_sprite, false);
                                    NGUITools.SetActive(Ana.aferin_yildiz2_sprite, false);
                                    NGUITools.SetActive(Ana.aferin_yildiz3_sprite, false);


                                    Ana.levelok_m = 1;
                                    break;
                                case 1:
                                    // Reveal times on levelok_c: star 1 after 3.5 s, star 2 after
                                    // 4 s, star 3 after 4.5 s and the buttons after 5 s. When a
                                    // star is not earned, the clock jumps past 5 so step 4 shows
                                    // the buttons on the next frame. For example, with 1 star,
                                    // star 1 appears at 3.5 s, no second star comes at 4 s, the
                                    // clock is set to 10.5 and the buttons appear at once.
                                    if (Ana.levelok_c > 3.5f)
                                    {
                                        if (Ana.levelok_star > 0)
                                        {
                                            if (!Ana.as_star1.isPlaying)
                                            { Ana.as_star1.Play(); }
                                            NGUITools.SetActive(Ana.aferin_yildiz1_sprite, true);
                                            Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                            Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                            Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                            Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();

                                            Ana.levelok_m = 2;
                                        }
                                        else
                                        {
                                            // With no stars, the reveal skips straight to the
                                            // button step.
                                            Ana.levelok_c = 10;
                                            Ana.levelok_m = 4;
                                        }
                                    }
                                    break;
                                case 2:
                                    if (Ana.levelok_c > 4)
                                    {
                                        if (Ana.levelok_star > 1)
                                        {
                                            if (!Ana.as_star2.isPlaying)
                                            { Ana.as_star2.Play(); }
                                            NGUITools.SetActive(Ana.aferin_yildiz2_sprite, true);
                                            Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                            Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                            Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                            Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
                                            Ana.levelok_m = 3;
                                        }
                                        else
                                        {
                                            Ana.levelok_m = 4;
                                            Ana.levelok_c = 10.5f;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (Ana.levelok_c > 4.5)
                                    {

                                        if (Ana.levelok_star > 2)
                                        {
                                            if (!Ana.as_star3.isPlaying)
                                            { Ana.as_star3.Play(); }
                                            NGUITools.SetActive(Ana.aferin_yildiz3_sprite, true);
                                            Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].enabled = true;
                                            Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
                                            Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].enabled = true;
                                            Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();

                                            Ana.levelok_m = 4;
                                            // Setting 6.2 keeps the clock past the 5-second test,
                                            // so the buttons follow on the next frame.
                                            Ana.levelok_c = 6.2f;
                                        }
                                        else
                                        {
                                            Ana.levelok_m = 4;
                                            Ana.levelok_c = 10.5f;
                                        }
                                    }
                                    break;
                                case 4:
                                    // The buttons appear together with the calls to Ana.SaveLevs,
                                    // SaveLevs2 and SaveSet, which run once per level end after
                                    // the reveal. The Next button is shown only for indexes below
                                    // 119.
                                    if (Ana.levelok_c > 5)
                                    {
                                        NGUITools.SetActive(Ana.aferin_mainbt, true);
                                        NGUITools.SetActive(Ana.aferin_replaybt, true);
                                        if (Ana.lev_i < 119) NGUITools.SetActive(Ana.aferin_nextbt, true);
                                        Ana.SaveLevs();
                                        Ana.SaveLevs2();
                                        Ana.SaveSet();
                                        Ana.levelok_m = 5;
                                    }
                                    break;
                                case 5:
                                    // When Ana.rate_b is false, a MyRate message goes to
                                    // my_admob_go once. Step 6 then calls GOLOReklam every frame
                                    // while rate_b stays false. When rate_b is true, the sequence
                                    // stops here.
                                    if (!Ana.rate_b)
                                    {
                                        Ana.my_admob_go.SendMessage("MyRate");
                                    }
                                    Ana.levelok_m = 6;
                                    break;
                                case 6:
                                    if (!Ana.rate_b)
                                    {
                                        GOLOReklam();
                                    }
                                    break;
                            }


                            break;
                    }

                    break;
                ///////////////// GAME OVER
                case 8:
                    // Game-over sub-states in Ana.m8a: 0 switches panels and plays as_gameover, 1
                    // chooses the message, 2 waits just over half a second before freezing, and 3
                    // calls GOLOReklam every frame.
                    switch (Ana.m8a)
                    {
                        case 0: // Game Over Proc
                            NGUITools.SetActive(Ana.panel_bg, false);
                            NGUITools.SetActive(Ana.panel_levels, false);
                            NGUITools.SetActive(Ana.panel_pause, false);
                            NGUITools.SetActive(Ana.panel_ctrl, false);
                            NGUITools.SetActive(Ana.panel_oyna, false);
                            NGUITools.SetActive(Ana.panel_play, false);
                            NGUITools.SetActive(Ana.panel_oyunbitti, true);
                            NGUITools.SetActive(Ana.panel_aferin, false);
                            NGUITools.SetActive(Ana.panel_msg, true);
                            NGUITools.SetActive(Ana.panel_puananim, false);
                            NGUITools.SetActive(Ana.panel_credits, false);
                            NGUITools.SetActive(Ana.panel_settings, false);
                            NGUITools.SetActive(Ana.panel_loading, false);
                            // enbitti_sprite is shown only when Ana.m8c is 0.
                            if (Ana.m8c == 0)
                            {
                                NGUITools.SetActive(Ana.enbitti_sprite, true);
                            }
                            else
                            {
                                NGUITools.SetActive(Ana.enbitti_sprite, false);
                            }
                            NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
                            // Zeroes oyun_bitti_c for the half-second wait in step 2. Ana.SaveSet
                            // is also called in this first step.
                            Ana.snake_die = true; Ana.oyun_bitti_c = 0; Ana.m8a = 1;
                            Ana.re_b = true;
                            Ana.GL_gameover_level.text = Ana.dil_l[Ana.set_dil][0] + "-" + (Ana.lev_i + 1).ToString();

                            Ana.as_gameover.Play();
                            if (Ana.as_music.isPlaying)
                            {
                                Ana.as_music.Stop();
                            }

                            Ana.SaveSet();
                            break;
                        case 1:
                            Ana.Rek4567();
                            // The gameplay countdown clamps zaman to exactly 0 before calling
                            // Ana.OyunBitti. That path therefore shows word 38, and any ending
                            // with time left shows word 37.
                            if (Ana.zaman == 0)
                            {
                                Ana.engbitti_label.text = Ana.dil_l[Ana.set_dil][38] + "!!!";
                            }
                            else
                            {
                                Ana.engbitti_label.text = Ana.dil_l[Ana.set_dil][37] + "!!!";
                            }
                            Ana.m8a = 2;
                            Ana.re_b = true;




                            break;
                        case 2:
                            // The wait counts unscaled time, so it ends after 0.51 s even if
                            // timeScale is already 0. Only then is the game frozen.
                            Ana.oyun_bitti_c += Time.unscaledDeltaTime;
                            if (Ana.oyun_bitti_c > 0.51)
                            {

                                Ana.oyun_bitti_c = 0; Time.timeScale = 0;

                                NGUITools.SetActive(Ana.panel_oyunbitti, true);
                                NGUITools.SetActive(Ana.ctrl_pauseSprite, false);

                                Ana.m8a = 3;
                            }
                            Ana.re_b = true;


                            break;
                        case 3:

                            // Called every frame. After it has shown an ad, GOLOReklam returns at
                            // once; until then it keeps retrying its two conditions.
                            GOLOReklam();


                            Ana.re_b = true;
                            break;
                    }
                    break;
                ///////////////// Story
                case 9:
                    // Story branch, run once. It shows the background and select panel, hides the
                    // six select message sprites and clears Ana.m9_b.
                    NGUITools.SetActive(Ana.panel_bg, true);
                    NGUITools.SetActive(Ana.panel_levels, false);
                    NGUITools.SetActive(Ana.panel_pause, false);
                    NGUITools.SetActive(Ana.panel_ctrl, false);
                    NGUITools.SetActive(Ana.panel_oyna, false);
                    NGUITools.SetActive(Ana.panel_play, false);
                    NGUITools.SetActive(Ana.panel_oyunbitti, false);
                    NGUITools.SetActive(Ana.panel_aferin, false);
                    NGUITools.SetActive(Ana.panel_msg, false);
                    NGUITools.SetActive(Ana.panel_puananim, false);
                    NGUITools.SetActive(Ana.panel_credits, false);
                    NGUITools.SetActive(Ana.panel_settings, false);
                    NGUITools.SetActive(Ana.panel_loading, false);
                    NGUITools.SetActive(Ana.panel_select, true);
                    NGUITools.SetActive(Ana.sprite_select_msg1.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_select_msg2.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_select_msg3.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_select_msg4.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_select_msg5.gameObject, false);
                    NGUITools.SetActive(Ana.sprite_select_msg6.gameObject, false);
                    Ana.m9_b = false;
                    break;
            }
        }

        // game_b is recomputed every frame from the state alone and is true only in gameplay
        // sub-state 2. Any other state, pause included, skips the countdown and music check below.
        if (Ana.m == 5 && Ana.m5a == 2)
        { Ana.game_b = true; }
        else { Ana.game_b = false; }


        // Labels refresh during play and on the frame the level end enters m7a 1.
        if (Ana.game_b || (Ana.m == 7 && Ana.m7a == 1))
        {
            ReLabels();
        }
        if (Ana.game_b)
        {
            // Starts Ana.as_music whenever it is not playing during play, including after the
            // pause branch paused it.
            if (!Ana.as_music.isPlaying)
            {
                Ana.as_music.Play();
            }

            // Banner decision, once per level start. Ana.Sans receives 1 on both paths, and its
            // result picks the Show or Hide message.
            if (banner_oyunici_b)
            {
                banner_oyunici_b = false;
                float banner_sans = 1;
                if (Ana.lev_i > 2) banner_sans = 1;
                if (Ana.Sans(banner_sans))
                {
                    Ana.my_admob_go.SendMessage("Show");
                }
                else
                {
                    Ana.my_admob_go.SendMessage("Hide");
                }
            }

            // Countdown in scaled seconds. At or below zero it is clamped to 0 and Ana.OyunBitti
            // is called. For example, zaman 0.01 with a 0.02 s frame becomes -0.01 and is then set
            // to 0.
            Ana.zaman -= Time.deltaTime;
            if (Ana.zaman <= 0)
            {
                Ana.zaman = 0;
                Ana.OyunBitti();
            }

            Ana.m5_t += Time.deltaTime;
            // m5_t jumps to 5 once it passes 1.8 s, so this block runs once and the window between
            // 1.8 and 4 is not entered again unless m5_t is reset elsewhere.
            if (Ana.m5_t > 1.8f && Ana.m5_t < 4)
            {
                Ana.m5_t = 5f;
                if (Ana.lev_i == 0) NGUITools.SetActive(Ana.sprite_howtoplay, false);
                else NGUITools.SetActive(Ana.sprite_howtoplay, false);
            }

        }
        else
        {
            // Outside play, the Hide message is sent in every state. In pause, level end and game
            // over, the analytics counts are also checked, once for each time istatistiknokta_b is
            // armed.
            if (Ana.m != 6 && Ana.m != 7 && Ana.m != 8)
            {
                Ana.my_admob_go.SendMessage("Hide");
            }
            else
            {
                Ana.my_admob_go.SendMessage("Hide");
                if (Ana.istatistiknokta_b)
                {
                    Ana.istatistiknokta_b = false;

                    try
                    {
                        // Sends the gecis_c and video_c events only when a count has grown since
                        // the last check, and records the count either way. If an exception is
                        // thrown, it is logged, and the flag stays cleared, so that check is not
                        // retried.
                        if (Ana.gecis_showed_c > gecis_c_z)
                        {
                            AndroidGoogleAnalytics.Instance.SendEvent("ist", "gecis_c", Ana.gecis_showed_c.ToString());
                        }
                        gecis_c_z = Ana.gecis_showed_c;
                        if (Ana.video_finished_c > video_finished_c_z)
                        {
                            AndroidGoogleAnalytics.Instance.SendEvent("ist", "video_c", Ana.video_finished_c.ToString());
                        }
                        video_finished_c_z = Ana.video_finished_c;
                    }
                    catch (Exception exceptionb)
                    {
                        Debug.Log(exceptionb.ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows at most one full-screen ad per level end or game over. golo_b stays set until the
    /// loading wait clears it, so repeated calls return at once.
    /// </summary>
    void GOLOReklam()
    {
        if (golo_b) return;
        // Requests an interstitial load when gecis_m is 0, following the same pattern as the
        // branches.
        if (Ana.gecis_m == 0)
        {
            Ana.gecis_m = 2;
            Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
        }

        bool ShowUnityAds_b = false;

        // Unity Ads is chosen when Advertisement.IsReady() is true and either more than 30
        // unscaled seconds have passed in unads_c or Ana.acildi_b is set. It then clears acildi_b
        // and the timer and calls Ana.UnReklam.
        if (Advertisement.IsReady())
        {
            if (Ana.unads_c > 30 || Ana.acildi_b)
            {
                ShowUnityAds_b = true;
            }
        }

        if (ShowUnityAds_b)
        {
            Ana.acildi_b = false;
            Ana.unads_c = 0;
            Ana.UnReklam();
            golo_b = true;
        }
        else if (Ana.unads_c2 > 20 && Ana.gecis_m == 1)
        {
            Ana.my_admob_go.SendMessage("Hide");
            Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();
            Ana.gecis_showed_c++;
            Ana.gecis_m = 0;
            Ana.unads_c2 = 0;
            golo_b = true;
        }
    }

    /// <summary>
    /// Positions the level list from Ana.selected_lev_no and does nothing when scrollView is null.
    /// </summary>
    void ScrollAyarla()
    {
        if (Ana.scrollView != null)
        {
            // The index is clamped at 0, mirrored to 119 minus itself above 60, capped at 55, and
            // then scaled by 170 units, with clipOffset and localPosition moved by equal and
            // opposite amounts. Examples: 10 gives 1700; 100 mirrors to 19 and gives 3230; 62
            // mirrors to 57, is capped to 55 and gives 9350.
            float f_a = Ana.selected_lev_no;

            if (f_a < 0) f_a = 0;
            if (f_a > 60)
            {
                f_a = 119 - f_a;
            }

            if (f_a > 55)
            {
                f_a = 55;
            }

            Ana.scrollView.panel.clipOffset = new Vector2(f_a * 170, Ana.scrollView.panel.clipOffset.y);
            Ana.scrollView.transform.localPosition = new Vector3(f_a * -170, Ana.scrollView.transform.localPosition.y, Ana.scrollView.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Sets Ana.sv_nextlevel to 1 and then compares it with no, so the first UITweener under go is
    /// enabled and restarted only when no is 1.
    /// </summary>
    void TweenDurumu(GameObject go, int no)
    {
        Ana.sv_nextlevel = 1;
        if (Ana.sv_nextlevel == no)
        {
            go.GetComponentInChildren<UITweener>().enabled = true;
            go.GetComponentInChildren<UITweener>().ResetToBeginning();
        }
    }

    /// <summary>
    /// Paints one level button from Ana.levs[nn]. A locked level shows only the kilit sprite; an
    /// unlocked one shows starz plus its first stars star sprites and hides kilit. For example,
    /// stars 2 shows starz, star1 and star2 and hides star3 and kilit. An unlocked level whose
    /// stars lies outside 0 to 3 leaves every sprite as it was.
    /// </summary>
    void YildizLock(GameObject gob_a, int nn)
    {
        if (Ana.levs[nn].lock_b)
        {
            // GetComponentsInChildren is called without includeInactive, so only sprites on active
            // objects are found. Children are matched by exact name, so sprites with any other
            // name are left untouched.
            Component[] com = gob_a.GetComponentsInChildren<UISprite>();
            foreach (Component comm in com)
            {
                if (comm.gameObject.name == "starz")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star1")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star2")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star3")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "kilit")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
            }
        }
        else if (Ana.levs[nn].stars == 0)
        {
            Component[] com = gob_a.GetComponentsInChildren<UISprite>();
            foreach (Component comm in com)
            {
                if (comm.gameObject.name == "starz")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star1")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star2")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star3")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "kilit")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
            }
        }
        else if (Ana.levs[nn].stars == 1)
        {
            Component[] com = gob_a.GetComponentsInChildren<UISprite>();
            foreach (Component comm in com)
            {
                if (comm.gameObject.name == "starz")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star1")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star2")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "star3")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "kilit")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
            }
        }
        else if (Ana.levs[nn].stars == 2)
        {
            Component[] com = gob_a.GetComponentsInChildren<UISprite>();
            foreach (Component comm in com)
            {
                if (comm.gameObject.name == "starz")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star1")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star2")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star3")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
                else if (comm.gameObject.name == "kilit")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
            }
        }
        else if (Ana.levs[nn].stars == 3)
        {
            Component[] com = gob_a.GetComponentsInChildren<UISprite>();
            foreach (Component comm in com)
            {
                if (comm.gameObject.name == "starz")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star1")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star2")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "star3")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = true;
                }
                else if (comm.gameObject.name == "kilit")
                {
                    comm.gameObject.GetComponent<UISprite>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Writes Ana.puan, the two time values, Ana.zehir_sayisi and the gorev_c/gorev_h pair into the
    /// control labels. The puan, zehir and gorev labels change on every call, while the two time
    /// labels change only on every fourth call, as counted by c.
    /// </summary>
    void ReLabels()
    {
        Ana.ctrl_puan.text = (Ana.puan).ToString();

        // A small epsilon and four padding zeros keep the string long enough for the cuts below.
        // The cut length depends on magnitude: 100 or more keeps 3 characters, 10 to 100 keeps 4,
        // 1 to 10 keeps 3, and below 1 keeps 1. For example, zaman 12.5 yields text starting
        // 12.5001, cut to 12.5, and zaman 7.25 is cut to 7.2.
        string sss = (Ana.zaman + 0.0001f).ToString() + "0000";

        if ((c += 1) > 3)
        {
            c = 0;
            if (Ana.zaman >= 100) sss = sss.Substring(0, 3);
            else if (Ana.zaman >= 10) sss = sss.Substring(0, 4);
            else if (Ana.zaman >= 1) sss = sss.Substring(0, 3);
            else sss = sss.Substring(0, 1);
            Ana.ctrl_time.text = sss;
            // Ana.zzaman gets the same magnitude-based cuts after 0.01 is added.
            float yyy = Ana.zzaman + 0.01f;
            if (yyy >= 100) sss = (yyy).ToString().Substring(0, 3);
            else if (yyy >= 10) sss = (yyy).ToString().Substring(0, 4);
            else if (yyy >= 1) sss = (yyy).ToString().Substring(0, 3);
            else sss = (yyy).ToString().Substring(0, 1);
            Ana.ctrl_uclabel.text = sss;
        }

        Ana.ctrl_zehirlabel.text = (Ana.zehir_sayisi).ToString();

        // Shown as done/needed, for example 3/10.
        Ana.Label_gorev.text=Ana.gorev_c.ToString()+"/"+Ana.levs[Ana.lev_i].gorev_h;
    }

    /// <summary>
    /// Builds the text from word 3, the count h, and word 4 + m of Ana.dil_l[Ana.set_dil].
    /// Languages 0 and 2 put word 3 first, language 1 puts the count first and word 3 last, and any
    /// other value leaves a single space. For language 0 with m 1 and h 20, the result is word 3,
    /// then 20, then word 5, then an exclamation mark.
    /// </summary>
    string MissionLabel(int m, int h)
    {
        string gorev_s=" ";

        switch (Ana.set_dil)
        {
            case 0: // english
               gorev_s = Ana.dil_l[Ana.set_dil][3] + " " + h.ToString() + " " + Ana.dil_l[Ana.set_dil][4 + m] + "!"; break;
            case 1: // turkish
                gorev_s = h.ToString() + " " + Ana.dil_l[Ana.set_dil][4 + m] + " " + Ana.dil_l[Ana.set_dil][3] + "!"; break;
            case 2: //italian
                gorev_s = Ana.dil_l[Ana.set_dil][3] + " " + h.ToString() + " " + Ana.dil_l[Ana.set_dil][4 + m] + "!"; break;
        }

        // The result is also kept in mission_s for the branches that reuse it without calling this
        // method.
        mission_s = gorev_s;
        return gorev_s;
    }

    /// <summary>
    /// Shows starz plus the first m star sprites under the object named go_play_stars, which is
    /// looked up by name on every call. A value of m outside 0 to 3 changes nothing, and no kilit
    /// sprite is handled here.
    /// </summary>
    void RePlayStars(int m)
    {
        // GameObject.Find finds only active objects, so go_play_stars must be active when this
        // runs.
        GameObject go_play_stars_a = GameObject.Find("go_play_stars");

        Component[] spr1 = go_play_stars_a.GetComponentsInChildren<UISprite>();

        switch (m)
        {
            case 0:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                }


                break;
            case 1:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                }

                break;
            case 2:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                }

                break;
            case 3:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                }

                break;
        }
    }

    /// <summary>
    /// Paints go_pause_stars the same way, from the level's stored star count, when the pause
    /// branch runs.
    /// </summary>
    void RePauseStars(int m)
    {
        // The pause branch activates panel_pause before calling here, and GameObject.Find only
        // finds go_pause_stars if it is active.
        GameObject go_pause_stars_a = GameObject.Find("go_pause_stars");

        Component[] spr1 = go_pause_stars_a.GetComponentsInChildren<UISprite>();

        switch (m)
        {
            case 0:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }

                }

                break;
            case 1:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }

                }

                break;
            case 2:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = false;
                    }

                }

                break;
            case 3:
                foreach (Component comp1 in spr1)
                {
                    if (comp1.gameObject.name == "starz")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star1")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star2")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }
                    else if (comp1.gameObject.name == "star3")
                    {
                        comp1.gameObject.GetComponent<UISprite>().enabled = true;
                    }

                }

                break;
        }
    }
}
