/*
 * These tests drive the game through text scripts passed to Oyun.Komut, made of lines such as
 * wait, key and unkey, click, slide, joy, mouse, send, collide, trigger and show. After each
 * script they check scene objects, the static fields on Ana and the output text that Komut
 * returns. Each test first sets the scene up with Oyun.Baslat or Oyun.Oyna. Because Ana's fields
 * are static and shared, some tests write them directly, for example Ana.zaman or Ana.snake_die,
 * to reach a branch without playing up to it.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The jobs run from the start, each through the scene it builds.</summary>
public class StartTests
{
    /// <summary>
    /// Finds the named object through GameObject.Find, which only finds active objects; if nothing
    /// matches it returns null and reading the transform throws.
    /// </summary>
    static Transform T(string ad)
    {
        return GameObject.Find(ad).transform;
    }

    /// <summary>
    /// Walks the AnimationStates of the Animation that Oyun.Bul finds on the named object and
    /// returns the name of the first enabled one, or null when none is enabled.
    /// </summary>
    static string Klip(string ad)
    {
        foreach (AnimationState s in Oyun.Bul<Animation>(ad))
        {
            // If two clips are enabled at once, the order in which the Animation lists its states
            // decides which name is returned.
            if (s.enabled) return s.name;
        }
        return null;
    }

    [Fact]
    public void Map_PicksAnOpenLevelByPosition_AndRefusesALockedOne()
    {
        // Baslat is given a new temp file holding the single line lock1=0, so the run starts from
        // known file contents.
        string dosya = Path.GetTempFileName();
        File.WriteAllText(dosya, "lock1=0\n");
        Oyun.Baslat(dosya);
        Oyun.Komut("wait 1\nclick levels 0.4722 0\nwait 2");
        Assert.Equal("Level-2", Oyun.Yazi("GL_play_level"));
        // A click at a second position and then at a third must leave both the label and the index
        // unchanged, because the level chosen first stays selected.
        Oyun.Komut("click levels 0.9444 0\nwait 2\nclick levels 0 -0.646\nwait 2");
        Assert.Equal("Level-2", Oyun.Yazi("GL_play_level"));
        // This must match the label: index 1 goes with Level-2.
        Assert.Equal(1u, Ana.lev_i);
    }

    [Fact]
    public void Ride_ByKeysAndStick_HorseAndArcherAnimate_AndTheCameraFollows()
    {
        Oyun.Oyna();
        Oyun.Komut("key up\nwait 150");
        Assert.Equal("horseRun", Klip("horse"));
        Assert.Equal("runHorse", Klip("go_archerm"));
        Vector3 p = T("aaaa").position;
        Assert.True(p.z > 50, "ran ahead: " + p);
        // The camera's z must lie within 15 behind the rider's z, at most level with it.
        Assert.InRange(T("play_cam").position.z, p.z - 15, p.z);

        // Up is released before down is held, so the rider walks back instead of pressing both
        // keys at once.
        Oyun.Komut("unkey up\nwait 10\nkey down\nwait 30\nunkey down");
        Assert.True(T("aaaa").position.z < p.z, "walked back");
        Oyun.Komut("joy 1 0\nwait 30\njoy 0 0\nwait 2");
        // Holding the stick right for 30 must leave the rider's yaw, as Ana.Aci180 gives it, above
        // 10.
        Assert.True(Ana.Aci180(T("aaaa").eulerAngles.y) > 10);
        // The flag is set directly, and one wait lets the scene act on it before the horse's
        // renderer is checked.
        Ana.snake_die = true;
        Oyun.Komut("wait 1");
        Assert.False(Oyun.Bul<Renderer>("horse").enabled);
    }

    [Fact]
    public void Aim_IsLimited_ShowsTheCrosshair_AndTheShotSlowsTime()
    {
        Oyun.Oyna();
        // One tap of x starts aiming. Then left and up are held long enough to reach the limits,
        // which are -36 for y and -24 for x.
        Oyun.Komut("key x\nwait 1\nunkey x\nwait 70\nkey left\nkey up\nwait 200\nunkey left\nunkey up");
        Assert.Equal(-36f, Ana.last_aci_y, 2);
        Assert.Equal(-24f, Ana.last_aci_x, 2);
        Assert.NotNull(GameObject.Find("sprite_nisan"));
        // The opposite keys stop at 36 and 15. The y limits are symmetric and the x limits are
        // not.
        Oyun.Komut("key right\nkey down\nwait 300\nunkey right\nunkey down");
        Assert.Equal(36f, Ana.last_aci_y, 2);
        Assert.Equal(15f, Ana.last_aci_x, 2);

        Oyun.Komut("key x\nwait 1\nunkey x\nwait 5");
        // A second tap of x fires. Soon after, time runs at 0.2, and 60 waits later it runs at
        // 0.3.
        Assert.Equal(0.2f, Time.timeScale);
        Oyun.Komut("wait 60");
        Assert.Equal(0.3f, Time.timeScale);
        // Ana.atli_m reads 7 while the arrow flies, 8 after a cancel and 0 once a flight ends.
        Assert.Equal(7, Ana.atli_m);
    }

    /// <summary>
    /// Each row sends a collision or a trigger to arrow1. Only rows that name a sound check that
    /// this AudioSource plays.
    /// </summary>
    [Theory]
    [InlineData("collide", "Terrain", "as_toprakok")]
    [InlineData("collide", "agac1", "as_agacok")]
    [InlineData("collide", "agack1", "as_kayaok")]
    [InlineData("trigger", "Rock1", null)]
    [InlineData("trigger", "tr_yakin", null)]
    public void ArrowHits_EndTheFlight(string komut, string hedef, string ses)
    {
        Oyun.Oyna();
        // Oyun.Atis is the script that fires a shot. The 30 waits let the arrow fly before the
        // hit.
        Oyun.Komut(Oyun.Atis + "\nwait 30");
        Vector3 ucus = T("arrow1").position;
        Oyun.Komut(komut + " arrow1 " + hedef);
        Assert.Equal(0, Ana.atli_m);
        // After the hit the arrow is sent far below the world, under -1e6 on y.
        Assert.True(T("arrow1").position.y < -1e6);
        // The camera stays exactly where the arrow was just before the hit.
        Assert.Equal(ucus, T("play_cam").position);
        if (ses != null) Assert.True(Oyun.Bul<AudioSource>(ses).isPlaying);
        Oyun.Komut("wait 70");
        // After 70 waits time runs at normal speed again.
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CancelAim_PutsTheArrowBack()
    {
        Oyun.Oyna();
        // Pressing s while aiming cancels the shot.
        Oyun.Komut("key x\nwait 1\nunkey x\nwait 70\nkey s\nwait 1\nunkey s");
        Assert.Equal(8, Ana.atli_m);
        Oyun.Komut("wait 60");
        Assert.Equal(0, Ana.atli_m);
        Assert.Equal(T("quiver"), T("arrow1").parent);
        // The count stays at 5 here. After a real shot the radar test sees 4.
        Assert.Equal("5", Oyun.Yazi("ctrl_zehirlabel"));
    }

    [Fact]
    public void Pause_StopsTheClockAndMusic_AndResumeGoesOn()
    {
        Oyun.Oyna();
        Oyun.Komut("click ctrl_pauseSprite\nwait 2");
        float z = Ana.zaman;
        Oyun.Komut("wait 120");
        // While paused, 120 waits must leave the clock unchanged.
        Assert.Equal(z, Ana.zaman);
        Assert.False(Ana.as_music.isPlaying);
        Oyun.Komut("click bt_resume\nwait 120");
        // After resuming, 120 waits must lower Ana.zaman by more than 1.9, so the clock counts
        // down.
        Assert.True(Ana.zaman < z - 1.9f);
        Assert.True(Ana.as_music.isPlaying);
    }

    [Fact]
    public void Settings_LanguageFlag_Sliders_AndRiverVolume()
    {
        Oyun.Baslat();
        Oyun.Komut("wait 1\nclick bt_settings\nwait 2");
        Assert.True(Oyun.Bul<UITexture>("Texture_language_0").enabled);
        // Komut returns the script's output. The graphics slider at 0.4 must print 0.4 and set
        // quality level 2.
        string o = Oyun.Komut("click sprite_dil\nslide Slider_music_sets 0.3\nslide Slider_grafik_sets 0.4\nwait 2");
        Assert.Equal(1, Ana.set_dil);
        Assert.False(Oyun.Bul<UITexture>("Texture_language_0").enabled);
        Assert.True(Oyun.Bul<UITexture>("Texture_language_1").enabled);
        Assert.Equal(0.3f, Ana.as_music.volume);
        // The music slider's value is copied to the second music slider.
        Assert.Equal(0.3f, Ana.Slider_music2_sets.value);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Contains("0.4", o);

        // Writing set_sound directly, followed by one wait, must change the river's AudioSource
        // volume.
        Ana.set_sound = 0.5f;
        Oyun.Komut("wait 1");
        Assert.Equal(0.5f, Oyun.Bul<AudioSource>("akarsu_ses").volume);
    }

    [Fact]
    public void Ads_BannerOnlyOnEndScreens_InterstitialAndVideo()
    {
        Oyun.Baslat();
        string o = Oyun.Komut("wait 1\nclick bt_play\nwait 200");
        Assert.Contains("[admob] interstitial shown", o);
        // During play an interstitial is shown, but no banner.
        Assert.DoesNotContain("banner shown", o);
        // Moving the clock near zero and setting unads_c to 31 brings the end screen within 60
        // waits, and with it the banner and a video.
        Ana.zaman = 0.05f;
        Ana.unads_c = 31;
        o = Oyun.Komut("wait 60");
        Assert.Contains("[admob] banner shown", o);
        Assert.Contains("[ads] video ad shown", o);
        Assert.Equal(1, Ana.video_finished_c);
        // Leaving the end screen through bt_over_main hides the banner.
        Assert.Contains("[admob] banner hidden", Oyun.Komut("click bt_over_main\nwait 2"));
    }

    [Fact]
    public void Analytics_Notifications_Rating_StorePages_AndPromotions()
    {
        Oyun.Baslat();
        string o = Oyun.Komut("wait 1\nshow");
        Assert.Contains("[analytics] event Category_init/Action_start/label", o);
        Assert.Contains("[firebase] session timeout 1800000 ms", o);
        Assert.Contains("[notifications] #5 in 604800 s", o);
        Assert.Contains("[analytics] event locnot/0/0", o);
        Assert.Contains("rek1_ad: Game 1", o);
        Assert.Contains("rek3_ad: Game 3", o);

        // Each send line calls a method by name on an object. Here that opens store pages and logs
        // myrek events.
        o = Oyun.Komut("send rek1 Tik\nsend rek2 Tik4\nclick bt_nag");
        Assert.Contains("OpenURL: market://details?id=", o);
        Assert.Contains("[analytics] event myrek_fa/0/", o);
        Assert.Contains("[analytics] event myrek_ss/0/", o);
        Assert.Contains("OpenURL: https://play.google.com/store/apps/developer", o);
        Assert.Equal(1, Ana.gecis_ilk_m);

        // Ana.last_lev_no is set to 1 before MyRate, and the rating prompt then appears and sets
        // rate_b.
        Ana.last_lev_no = 1;
        Assert.Contains("[rate] Rate Us", Oyun.Komut("send my_admob_go MyRate"));
        Assert.True(Ana.rate_b);
    }

    [Fact]
    public void Radar_MarksTheNearestTargets_AndTheArrowsLeftAreShown()
    {
        Oyun.Oyna();
        Assert.Equal("radar0", Oyun.Bul<UITexture>("rn5").mainTexture.name);
        Assert.Equal(new Vector3(-45, 55, 0), T("rn5").localPosition);
        Vector3 uzak = T("rn9").localPosition;
        // Marker rn9 lies exactly 100 from the radar's centre.
        Assert.Equal(100f, uzak.magnitude, 2);
        // Ana.final_enkuc_mes must equal the distance from the origin to domuz1.
        Assert.Equal(Vector3.Distance(Vector3.zero, T("domuz1").position), Ana.final_enkuc_mes, 2);

        Oyun.Komut(Oyun.Atis);
        // One shot lowers the count to 4, on both the NGUI label and the GUIText.
        Assert.Equal("4", Oyun.Yazi("ctrl_zehirlabel"));
        Assert.Equal("4", Oyun.Bul<GUIText>("zehir_gui").text);
    }

    [Fact]
    public void Scenery_ScriptsRun()
    {
        Oyun.Oyna();
        float gem = T("gem").eulerAngles.y;
        Oyun.Komut("wait 1");
        Assert.NotEqual(gem, T("gem").eulerAngles.y);
        Assert.InRange(T("su").position.y, Ana.su_y, Ana.su_y + 0.05f);
        // The object sugez is held 300 from the rider, measured on the ground plane only.
        Assert.Equal(300f, Vector3.Distance(T("aaaa").position, new Vector3(T("sugez").position.x, 0, T("sugez").position.z)), 2);
        Assert.Equal(T("rightHand").position, T("bowStringHand").position);
        Assert.Equal("Run", Klip("kaplan1"));
        Assert.Equal("idle", Klip("ankylosaurus"));
        Assert.Equal(T("geyik1").position, T("kv_geyik1").position);
        Assert.True(Oyun.Bul<Collider>("tr_yakin").enabled);
        Assert.False(Oyun.Bul<Collider>("tr_uzak").enabled);

        // With yilan_mode set to 1, the snake's idleFloor clip must play at speed 3.3.
        Ana.yilan_mode = 1;
        Vector3 bulut = Oyun.Bul<TOD_Animation>("sky").CloudUV;
        Oyun.Komut("mouse 1 0\nsend agac1 Exp\nclick sprite_howtoplay\nwait 2");
        Assert.Equal(3.3f, Oyun.Bul<Animation>("yilan")["idleFloor"].speed);
        Assert.NotEqual(bulut, Oyun.Bul<TOD_Animation>("sky").CloudUV);
        Assert.Equal(30f, T("mouselook").eulerAngles.y, 2);
        // Mouse look keeps its 30 degree yaw after the mouse stops.
        Oyun.Komut("mouse 0 0\nwait 2");
        Assert.Equal(30f, T("mouselook").eulerAngles.y, 2);
        Assert.Equal(1234567f, T("agac1").position.y);
        Assert.Null(GameObject.Find("sprite_howtoplay"));
        Assert.True(Ana.as_click1.isPlaying);

        // After riding ahead, the near trigger turns off and the far one turns on.
        Oyun.Komut("key up\nwait 200");
        Assert.False(Oyun.Bul<Collider>("tr_yakin").enabled);
        Assert.True(Oyun.Bul<Collider>("tr_uzak").enabled);
        Ana.m_aaaa = 1;
        Oyun.Komut("wait 130");
        Assert.Equal("run", Klip("ankylosaurus"));
    }

    [Fact]
    public void AName_ThatIsNotThere_IsSaid_AndTheRunGoesOn()
    {
        Oyun.Baslat();
        // Each bad line is reported in the output, and the lines after it still run.
        string o = Oyun.Komut("click nowhere\nslide\nmouse 1\nfly away\nwait 1\nshow");
        Assert.Contains("nowhere is not there", o);
        Assert.Contains("cannot read: slide", o);
        Assert.Contains("cannot read: mouse 1", o);
        Assert.Contains("unknown command: fly", o);
        Assert.Contains("map open: v001:0*", o);
    }
}
