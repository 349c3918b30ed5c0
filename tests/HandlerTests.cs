/*
 * Exercises the input and handler paths through typed commands. Held on-screen buttons turn the
 * rider, the fire button aims then shoots, injected arrow collisions score and count targets, and
 * each menu button opens and closes its screen.
 */
using UnityEngine;
using Xunit;

/// <summary>The receivers and handlers: the rider's on-screen buttons, the targets, the menu buttons.</summary>
public class HandlerTests
{
    static float Yon()
    {
        return Ana.Aci180(GameObject.Find("aaaa").transform.eulerAngles.y);
    }

    [Fact]
    public void OnScreenButtons_TurnTheRider_AndTheFireButtonAimsThenShoots()
    {
        Oyun.Oyna();
        Oyun.Komut("press bt_right\nwait 30\nrelease bt_right");
        float sag = Yon();
        Assert.True(sag > 10, "turned right: " + sag);
        Oyun.Komut("wait 30");
        // Turning stops on release: thirty more waits leave the heading unchanged to three
        // decimals.
        Assert.Equal(sag, Yon(), 3);
        Oyun.Komut("press bt_left\nwait 60\nrelease bt_left");
        Assert.True(Yon() < 0, "turned left: " + Yon());

        Oyun.Komut("click bt_zehir\nwait 70");
        // The first click must set atli_m to 3 within 70 waits; only the second click sends arrow1
        // off faster than 700.
        Assert.Equal(3, Ana.atli_m);
        Oyun.Komut("click bt_zehir\nwait 60");
        Assert.True(Oyun.Bul<Rigidbody>("arrow1").velocity.magnitude > 700);
        Assert.True(Ana.ok_b);
    }

    [Fact]
    public void ArrowOnAnimal_ScoresShowsAndCounts_AndTheLastOneWinsWithStars()
    {
        Oyun.Oyna();
        // The collide command makes the arrow hit the deer directly, so the test does not depend
        // on aim.
        string o = Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow1 kv_geyik1\nwait 2\nshow");
        Assert.True(Ana.puan > 0);
        Assert.Contains("puan1: " + Ana.puan, o);
        Assert.Contains("Label_gorev: 1/2", o);
        Assert.Null(GameObject.Find("geyik1"));

        o = Oyun.Komut("wait 200\n" + Oyun.Atis + "\nwait 30\ncollide arrow2 kv_geyik2\nwait 2\nshow");
        // The second of level 1's two deer completes the mission and opens the level-end panel.
        Assert.Contains("panels: panel_aferin", o);
        o = Oyun.Komut("wait 400\nshow");
        Assert.Contains("aferinnewscore_label: " + Ana.puan, o);
        Assert.NotNull(GameObject.Find("aferin_yildiz1_sprite"));
        Assert.NotNull(GameObject.Find("aferin_nextbt"));
        Assert.Equal(0, Debug.errorCount);

        Oyun.Komut("click aferin_nextbt\nwait 200");
        // The next button loads level 2, with its own mission and the counter back at zero.
        Assert.Equal("Hunt 2 boars!", Oyun.Yazi("GL_oyna_mission"));
        Assert.Equal("0/2", Oyun.Yazi("Label_gorev"));
    }

    [Fact]
    public void ArrowOnAnotherKind_ScoresButDoesNotCount()
    {
        Oyun.Oyna();
        string o = Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow1 kv_domuz1\nwait 2\nshow");
        Assert.True(Ana.puan > 0);
        // Level 1's mission counts deer only, so a boar hit raises the score but leaves the
        // counter at 0/2.
        Assert.Contains("Label_gorev: 0/2", o);
    }

    [Fact]
    public void AnAnimalHitLeavesPlay_UntilTheNextStart()
    {
        Oyun.Oyna();
        Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow1 kv_geyik1\nwait 200");
        Assert.Null(GameObject.Find("geyik1"));
        // The target object survives the hit and is only moved, to x = 123456.
        Assert.Equal(123456f, GameObject.Find("kv_geyik1").transform.position.x);
        Oyun.Komut("click ctrl_pauseSprite\nwait 2\nclick bt_pause_replay\nwait 200");
        Assert.NotNull(GameObject.Find("geyik1"));
        Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow1 kv_geyik1\nwait 2");
        // The pause replay brings the deer back and restarts the count, so a new hit gives 1, not
        // 2.
        Assert.Equal(1, Ana.gorev_c);
    }

    [Fact]
    public void EveryScreen_IsReachedAndLeftByItsButtons()
    {
        Oyun.Baslat();
        string[,] adimlar =
        {
            { "bt_play_back", "panel_bg panel_levels" },
            { "bt_credits", "panel_bg panel_credits" },
            { "bt_credits_back", "panel_bg panel_levels" },
            { "bt_settings", "panel_bg panel_settings" },
            { "bt_settings_back", "panel_bg panel_levels" },
            { "bt_story", "panel_bg panel_select" },
            { "bt_story_back", "panel_bg panel_levels" },
            { "levels 0 0", "panel_bg panel_levels panel_play" },
            { "bt_play", "panel_loading" },
        };
        Oyun.Komut("wait 1");
        for (int i = 0; i < adimlar.GetLength(0); i++)
        {
            // Each step clicks, waits two frames and matches the whole panel list; the newline
            // stops a longer list from passing.
            Assert.Contains("panels: " + adimlar[i, 1] + "\n", Oyun.Komut("click " + adimlar[i, 0] + "\nwait 2\nshow"));
        }
        Assert.Contains("panels: panel_oyna panel_ctrl panel_puananim\n", Oyun.Komut("wait 200\nshow"));
        Assert.Contains("panel_pause", Oyun.Komut("click ctrl_pauseSprite\nwait 2\nshow"));
        Assert.Contains("panels: panel_ctrl panel_puananim\n", Oyun.Komut("click bt_resume\nwait 2\nshow"));
        Assert.True(Ana.game_b);
        Oyun.Komut("click ctrl_pauseSprite\nwait 2");
        string o = Oyun.Komut("click bt_pause_main\nwait 2\nshow");
        Assert.Contains("panels: panel_bg panel_levels\n", o);
        // Leaving from pause must restore time scale 1 and switch the play camera off.
        Assert.Contains("time scale: 1.00", o);
        Assert.False(Ana.play_cam.enabled);
    }
}
