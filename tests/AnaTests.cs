/*
 * Drives the game through the Oyun helpers, which relaunch with fresh static state and a chosen
 * save file, type commands and return the printed state or a label's text. Each test launches,
 * waits the frames its step needs, then checks panels, labels or Ana's static fields. Together
 * they cover the map at launch, localized details, the countdown, the three game-over causes,
 * saved progress and settings, angle wrapping, stars and records.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Ana's jobs: the map, the details, play, game over, saving, and the rules they rest on.</summary>
public class AnaTests
{
    [Fact]
    public void Launch_ShowsTheMapWithOnlyLevelOneOpen()
    {
        Oyun.Baslat();
        string o = Oyun.Komut("wait 1\nshow");
        Assert.Contains("panels: panel_bg panel_levels panel_play", o);
        // Only the first level is open, with zero stars, and the other 119 are counted as locked.
        Assert.Contains("map open: v001:0*, locked: 119", o);
        // Baslat zeroes the error count, so any error logged during launch or the first frame
        // fails here.
        Assert.Equal(0, Debug.errorCount);
    }

    [Theory]
    [InlineData(0, "Level-1", "High Score: 0", "Hunt 2 deer!")]
    [InlineData(1, "Seviye-1", "Rekor: 0", "2 geyik avla!")]
    [InlineData(2, "Livello-1", "Record: 0", "Caccia 2 cervi!")]
    public void LevelDetails_InTheStoredLanguage(int dil, string level, string high, string mission)
    {
        string dosya = Path.GetTempFileName();
        // The temp file becomes the save file, so the stored language index picks the text; 0, 1
        // and 2 give English, Turkish and Italian.
        File.WriteAllText(dosya, "set_dil=" + dil + "\n");
        Oyun.Baslat(dosya);
        Oyun.Komut("wait 2");
        Assert.Equal(level, Oyun.Yazi("GL_play_level"));
        Assert.Equal(high, Oyun.Yazi("GL_play_high"));
        Assert.Equal(mission, Oyun.Yazi("GL_play_mission"));
    }

    [Fact]
    public void Play_TheHudCountsDown()
    {
        Oyun.Oyna();
        Assert.Equal("72.0", Oyun.Yazi("ctrl_time"));
        Assert.Equal("0/2", Oyun.Yazi("Label_gorev"));
        Assert.Equal("5", Oyun.Yazi("ctrl_zehirlabel"));
        Oyun.Komut("wait 120");
        Assert.Equal("70.0", Oyun.Yazi("ctrl_time"));
    }

    [Fact]
    public void GameOver_WhenTheTimeRunsOut()
    {
        Oyun.Oyna();
        string o = Oyun.Komut("wait 4400\nshow");
        Assert.Contains("panels: panel_oyunbitti panel_msg", o);
        Assert.Contains("engbitti_label: Time Over!!!", o);
    }

    [Fact]
    public void GameOver_WhenTheArrowsRunOut_AndAReplayStartsAfresh()
    {
        Oyun.Oyna();
        for (int i = 0; i < 5; i++)
        {
            Oyun.Komut(Oyun.Atis + "\nwait 400");
        }
        Assert.Equal("0", Oyun.Yazi("ctrl_zehirlabel"));
        // A draw with no arrows left is what ends the game here.
        string o = Oyun.Komut("key x\nwait 1\nunkey x\nwait 60\nshow");
        Assert.Contains("engbitti_label: Game Over!!!", o);

        Oyun.Komut("click bt_over_replay\nwait 200");
        // Replay must restore the arrow count, the mission counter and normal time scale, and put
        // the first arrow back in the quiver.
        Assert.Equal(5, Ana.zehir_sayisi);
        Assert.Equal("0/2", Oyun.Yazi("Label_gorev"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(GameObject.Find("quiver").transform, GameObject.Find("arrow1").transform.parent);
    }

    [Fact]
    public void GameOver_WhenTheEnergyRunsOut_ShowsItsSprite()
    {
        Oyun.Oyna();
        Ana.EnerjiAzalt(60);
        Assert.Equal(5, Ana.m);
        // The second cut of 60 must end the game, and this cause also shows the energy sprite.
        Ana.EnerjiAzalt(60);
        string o = Oyun.Komut("wait 2\nshow");
        Assert.True(GameObject.Find("enbitti_sprite").activeSelf);
        Assert.Contains("engbitti_label: Game Over!!!", o);
    }

    [Fact]
    public void Progress_AndSettings_AreFoundAfterARestart()
    {
        Oyun.Oyna();
        Oyun.Komut("click ctrl_pauseSprite\nwait 2\nslide Slider_music2_sets 0.25\nclick bt_resume\nwait 2");
        Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow1 kv_geyik1\nwait 200");
        Oyun.Komut(Oyun.Atis + "\nwait 30\ncollide arrow2 kv_geyik2\nwait 400");
        int rekor = Ana.puan;

        // Relaunching on the same file must find level 2 open (locked drops from 119 to 118), the
        // record, the last level and the music volume.
        Oyun.Baslat(Oyun.kayit);
        string o = Oyun.Komut("wait 1\nshow");
        Assert.Contains("map open: v001:" + Ana.levs[0].stars + "* v002:0*, locked: 118", o);
        Assert.Equal(rekor, Ana.levs[0].rekor_puan);
        Assert.Equal(1u, Ana.last_lev_no);
        Assert.Equal(0.25f, Bul("as_music").volume);
    }

    static AudioSource Bul(string ad)
    {
        return Oyun.Bul<AudioSource>(ad);
    }

    [Theory]
    [InlineData(350f, -10f)]
    [InlineData(180f, 180f)]
    [InlineData(-190f, 170f)]
    public void Aci180_GivesSignedDegrees(float aci, float beklenen)
    {
        // 350 becomes -10 and -190 becomes 170, while 180 itself stays 180 rather than -180.
        Assert.Equal(beklenen, Ana.Aci180(aci), 3);
    }

    /// <summary>Ends level 1 with the given score, as the target's win does, and lets the stars show.</summary>
    static void Bitir(int puan)
    {
        Ana.puan = puan;
        Ana.m = 7; Ana.m7a = 0; Ana.re_b = true;
        Oyun.Komut("wait 400");
    }

    [Theory]
    [InlineData(20, 0)]
    [InlineData(21, 1)]
    [InlineData(60, 2)]
    [InlineData(61, 3)]
    public void Stars_OnlyAboveEachLimit(int puan, int yildiz)
    {
        // The limits are strict: 20 gives no star and 21 one, 60 gives two and 61 three, and the
        // third star's sprite exists only at three.
        Oyun.Oyna();
        Bitir(puan);
        Assert.Equal(yildiz, Ana.levs[0].stars);
        Assert.Equal(yildiz > 2, GameObject.Find("aferin_yildiz3_sprite") != null);
    }

    [Fact]
    public void LevelEnd_UnlocksOnlyTheNextLevel_AndKeepsTheRecordOnlyOnAHigherScore()
    {
        Oyun.Oyna();
        // 30 is above 20 but not above 60, so level 1 ends with one star, which the map shows
        // later.
        Bitir(30);
        Assert.False(Ana.levs[1].lock_b);
        Assert.True(Ana.levs[2].lock_b);
        Assert.Equal(30, Ana.levs[0].rekor_puan);

        Oyun.Komut("click aferin_replaybt\nwait 200");
        Bitir(30);
        // An equal score is not a new record; only 31 replaces 30.
        Assert.False(Ana.levelok_rekor_b);
        Bitir(31);
        Assert.True(Ana.levelok_rekor_b);
        Assert.Equal(31, Ana.levs[0].rekor_puan);
        Assert.Equal(1u, Ana.last_lev_no);

        string o = Oyun.Komut("click aferin_mainbt\nwait 2\nshow");
        // The trailing newline makes the panel list exact, so no play panel may stay open.
        Assert.Contains("panels: panel_bg panel_levels\n", o);
        Assert.Contains("map open: v001:1* v002:0*, locked: 118", o);
    }
}
