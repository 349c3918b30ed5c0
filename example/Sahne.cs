// The engine's part of the start: the game's scene, built in code as the engine would load it from
// the scene file. Every object a script finds or Ana names, with the scripts on it; the art is
// blank placeholders (clips with a length, empty textures).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the hierarchy with the exact names that Program's commands and Ana.Awake look up;
/// renaming an object here means a lookup by its old name finds nothing.
/// </summary>
public static class Sahne
{
    /// <summary>
    /// Creates a named object, parents it under ust when one is given, and adds each listed
    /// component type in the order given.
    /// </summary>
    static GameObject Yap(string ad, GameObject ust, params Type[] bilesenler)
    {
        GameObject go = new GameObject(ad);
        if (ust != null) go.transform.SetParent(ust.transform);
        foreach (Type t in bilesenler)
        {
            go.AddComponent(t);
        }
        return go;
    }

    /// <summary>
    /// Sets the position after parenting, so x, y and z are relative to ust.
    /// </summary>
    static GameObject Yap(string ad, GameObject ust, float x, float y, float z, params Type[] bilesenler)
    {
        GameObject go = Yap(ad, ust, bilesenler);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// A child object carrying a UILabel whose text starts as yazi, which is empty unless a value
    /// is passed.
    /// </summary>
    static void Etiket(GameObject ust, string ad, string yazi = "")
    {
        Yap(ad, ust, typeof(UILabel)).GetComponent<UILabel>().text = yazi;
    }

    /// <summary>
    /// A button made of a sprite plus menu_bt_sc, with ekran set to the given number; for example
    /// bt_credits gets 2 and every back button gets 0.
    /// </summary>
    static void Tus(GameObject ust, string ad, int ekran)
    {
        Yap(ad, ust, typeof(UISprite), typeof(menu_bt_sc)).GetComponent<menu_bt_sc>().ekran = ekran;
    }

    /// <summary>
    /// Adds the starz, star1, star2 and star3 sprites, plus a kilit sprite when kilit is true;
    /// Program.Goster reads kilit's enabled flag to decide whether a button is locked.
    /// </summary>
    static void Yildizlar(GameObject go, bool kilit)
    {
        foreach (string s in new[] { "starz", "star1", "star2", "star3" })
        {
            Yap(s, go, typeof(UISprite));
        }
        if (kilit) Yap("kilit", go, typeof(UISprite));
    }

    /// <summary>Clips of one second that loop; the bow shot is two seconds and plays once.</summary>
    static void Klipler(GameObject go, params string[] adlar)
    {
        Animation a = go.AddComponent<Animation>();
        foreach (string ad in adlar)
        {
            // Only idleHorseBowShoot becomes a two-second clip that plays once; every other name
            // gets a one-second loop, so horseRun lasts 1 s and repeats.
            bool atis = ad == "idleHorseBowShoot";
            a.AddClip(ad, atis ? 2f : 1f);
            a[ad].wrapMode = atis ? WrapMode.Once : WrapMode.Loop;
        }
    }

    /// <summary>
    /// Makes n textures named ad followed by an index; for example Dokular("logo", 4) gives logo0
    /// to logo3, and each carries only its name.
    /// </summary>
    static Texture[] Dokular(string ad, int n)
    {
        Texture[] t = new Texture[n];
        for (int i = 0; i < n; i++)
        {
            t[i] = new Texture(ad + i);
        }
        return t;
    }

    /// <summary>A slider whose change is wired to its script's Degisti.</summary>
    static void Slider(GameObject ust, string ad, Type betik)
    {
        GameObject go = Yap(ad, ust, typeof(UISlider), betik);
        // The handler sends Degisti to the slider's own object, so whatever script type was passed
        // in as betik receives it each time onChange fires, including from Program's slide
        // command.
        go.GetComponent<UISlider>().onChange += () => go.SendMessage("Degisti");
    }

    /// <summary>The game's promotion slots: a logo with the game's name under it.</summary>
    static void Reklamlar(GameObject ust, int ilk, int son)
    {
        for (int i = ilk; i <= son; i++)
        {
            // Odd slots get rekl1_sc and even slots rekl2_sc, so rek1, rek3, rek5 and rek7 share
            // the first; each slot's child label rekN_ad is the one Ana.Rek fills with a game's
            // name.
            GameObject go = Yap("rek" + i, ust, typeof(UITexture), i % 2 == 1 ? typeof(rekl1_sc) : typeof(rekl2_sc));
            Etiket(go, "rek" + i + "_ad");
        }
    }

    /// <summary>Builds the scene afresh; the engine then runs it frame by frame.</summary>
    public static void Kur()
    {
        // Reset comes before anything is created, so every object below goes into the state it
        // leaves.
        Engine.Reset();

        // The UI: root scaled to 1/360, camera, and the panels MenuMono switches.
        GameObject uiroot = Yap("uiroot", null);
        // Scaling the root by 1/360 turns the UI's pixel-sized local positions into small world
        // units; for example, the map's 170 step becomes about 0.47.
        uiroot.transform.localScale = Vector3.one * (1f / 360f);
        Yap("ui_cam", uiroot, typeof(Camera), typeof(UICamera));
        Yap("panel_bg", uiroot, typeof(UISprite));

        // The map: 60 levels a row, 170 apart; the second row runs back from 120.
        GameObject levels = Yap("panel_levels", uiroot);
        GameObject sv = Yap("scrollView", levels, typeof(UIScrollView));
        for (int i = 0; i < 60; i++)
        {
            // Each pass fills one column with two buttons: the top row counts v001 to v060 left to
            // right, and the bottom row counts v120 down to v061, so v001 sits above v120 and v060
            // above v061.
            Yildizlar(Yap("v" + (i + 1).ToString("000"), sv, i * 170, 0, 0, typeof(UISprite)), true);
            Yildizlar(Yap("v" + (120 - i).ToString("000"), sv, i * 170, -232.56f, 0, typeof(UISprite)), true);
        }
        // The levels_scrollwiev_sc script sits on its own child of panel_levels, beside the scroll
        // view rather than on it.
        Yap("levels", levels, typeof(levels_scrollwiev_sc));
        Tus(levels, "bt_credits", 2);
        Tus(levels, "bt_settings", 3);
        Tus(levels, "bt_story", 9);
        Yap("bt_nag", levels, typeof(UISprite), typeof(nag_sc));
        Reklamlar(levels, 1, 3);

        GameObject play = Yap("panel_play", uiroot);
        Etiket(play, "GL_play_level");
        Etiket(play, "GL_play_high");
        Etiket(play, "GL_play_mission");
        // The star rows on the play and pause screens get no kilit sprite, unlike the map buttons.
        Yildizlar(Yap("go_play_stars", play), false);
        Tus(play, "bt_play", 4);
        Tus(play, "bt_play_back", 0);

        GameObject credits = Yap("panel_credits", uiroot);
        Etiket(credits, "credits_label", "Credits");
        Tus(credits, "bt_credits_back", 0);

        GameObject settings = Yap("panel_settings", uiroot);
        Yap("sprite_dil", settings, typeof(UISprite), typeof(language_buton_sc));
        for (int i = 0; i < 3; i++)
        {
            // Creates three textures, Texture_language_0 to Texture_language_2, matching the three
            // language rows that Ana.Awake builds.
            Yap("Texture_language_" + i, settings, typeof(UITexture));
        }
        Slider(settings, "Slider_music_sets", typeof(music_sets_sc));
        Slider(settings, "Slider_grafik_sets", typeof(grafik_sets_sc));
        // The graphics slider also needs ng_slider1_sc; since Slider returns nothing, the object
        // is found again by name to add it.
        GameObject.Find("Slider_grafik_sets").AddComponent<ng_slider1_sc>();
        Tus(settings, "bt_settings_back", 0);

        GameObject select = Yap("panel_select", uiroot);
        for (int i = 1; i <= 6; i++)
        {
            Yap("sprite_select_msg" + i, select, typeof(UISprite));
        }
        Etiket(select, "story_label", "Story");
        Tus(select, "bt_story_back", 0);

        Etiket(Yap("panel_loading", uiroot), "loading_label", "Loading...");

        // This panel carries a UITweener on the panel object itself.
        GameObject oyna = Yap("panel_oyna", uiroot, typeof(UITweener));
        Etiket(oyna, "GL_oyna_mission");
        Yap("sprite_howtoplay", oyna, typeof(UISprite), typeof(howto_x));

        // The play screen's controls, HUD and radar.
        GameObject ctrl = Yap("panel_ctrl", uiroot);
        // Each HUD label starts empty.
        foreach (string ad in new[] { "ctrl_puan", "ctrl_time", "ctrl_uclabel", "ctrl_zehirlabel", "Label_gorev", "fps_label" })
        {
            Etiket(ctrl, ad);
        }
        Tus(ctrl, "ctrl_pauseSprite", 6);
        Yap("bt_right", ctrl, typeof(UISprite), typeof(tex3_sc));
        Yap("bt_left", ctrl, typeof(UISprite), typeof(tikla1_sc));
        Yap("bt_run", ctrl, typeof(UISprite), typeof(tex4_sc));
        Yap("bt_zehir", ctrl, typeof(UISprite), typeof(tex2_sc));
        Yap("sprite_en_aaaa", ctrl, typeof(UISlider));
        Yap("sprite_nisan", ctrl, typeof(UISprite));
        GameObject radar = Yap("radar", ctrl);
        // rnler[i] pairs radar slot rn(i+5) with its own script type, so rn5 gets rn5_sc and rn9
        // gets rn9_sc.
        Type[] rnler = { typeof(rn5_sc), typeof(rn6_sc), typeof(rn7_sc), typeof(rn8_sc), typeof(rn9_sc) };
        for (int i = 0; i < 5; i++)
        {
            Yap("rn" + (i + 5), radar, typeof(UITexture), rnler[i]);
        }
        Yap("zehir_gui", ctrl, typeof(GUIText), typeof(mn_zehirsayisi));

        GameObject puanlar = Yap("panel_puananim", uiroot);
        for (int i = 1; i <= 3; i++)
        {
            // Each score label gets two separate UITweener components besides its label.
            Yap("puan" + i, puanlar, typeof(UILabel), typeof(UITweener), typeof(UITweener));
        }

        GameObject pause = Yap("panel_pause", uiroot);
        Etiket(pause, "GL_pause_mission");
        Etiket(pause, "GL_pause_level");
        Etiket(pause, "GL_pause_high");
        Yildizlar(Yap("go_pause_stars", pause), false);
        Slider(pause, "Slider_music2_sets", typeof(music_sets_sc));
        Tus(pause, "bt_resume", 5);
        Tus(pause, "bt_pause_replay", 4);
        Tus(pause, "bt_pause_main", 0);

        GameObject aferin = Yap("panel_aferin", uiroot);
        Etiket(aferin, "GL_aferin_level");
        Yap("aferinnewscore_label", aferin, typeof(UILabel), typeof(UITweener), typeof(aferin_newscore));
        Yap("aferinmaxscore_label", aferin, typeof(UILabel), typeof(aferin_maxpuan_sc));
        Yap("missionok_label", aferin, typeof(UILabel), typeof(UITweener), typeof(aferin_missionok_sc));
        // The label is reached through a fresh lookup by name, because Yap's return value was not
        // kept.
        GameObject.Find("missionok_label").GetComponent<UILabel>().text = "Mission complete";
        Type[] yildizlar = { typeof(aferin_yildiz1_sc), typeof(aferin_yildiz2_sc), typeof(aferin_yildiz3_sc) };
        for (int i = 0; i < 3; i++)
        {
            // Each star sprite gets two UITweeners plus its own script, with yildizlar[i] matching
            // aferin_yildiz(i+1)_sprite.
            Yap("aferin_yildiz" + (i + 1) + "_sprite", aferin, typeof(UISprite), typeof(UITweener), typeof(UITweener), yildizlar[i]);
        }
        Yap("aferin_mainbt", aferin, typeof(UISprite), typeof(aferin_main_sc));
        Yap("aferin_replaybt", aferin, typeof(UISprite), typeof(mn_aferin_replay));
        Yap("aferin_nextbt", aferin, typeof(UISprite), typeof(aferin_next_sc));
        Reklamlar(aferin, 4, 7);

        GameObject bitti = Yap("panel_oyunbitti", uiroot);
        Etiket(bitti, "GL_gameover_level");
        Etiket(bitti, "engbitti_label");
        Yap("enbitti_sprite", bitti, typeof(UISprite));
        Tus(bitti, "bt_over_main", 0);
        Tus(bitti, "bt_over_replay", 4);
        // The win and game-over screens both create rek4 to rek7, so each of those names belongs
        // to two objects; GameObject.Find returns a single object, so Ana.Rek fills only one of
        // each pair.
        Reklamlar(bitti, 4, 7);

        Etiket(Yap("panel_msg", uiroot), "msg_label");

        // The on-screen stick.
        Yap("Movement", Yap("Canvas", null), typeof(UltimateJoystick));

        // The rider: horse, archer, the quiver with twelve arrows, and the hand that holds them.
        GameObject aaaa = Yap("aaaa", null, typeof(Rigidbody), typeof(Collider), typeof(aaaa));
        // The aaaa script on the rider root gets 30 blank textures, radar0 to radar29.
        aaaa.GetComponent<aaaa>().texs = Dokular("radar", 30);
        GameObject horse = Yap("horse", aaaa, typeof(Renderer));
        Klipler(horse, "horseIdle", "horseSpinRight", "horseSpinLeft", "horseWalk", "horseRun", "horseGetOn", "horseJump");
        // horse_sc's sanim is given an empty list right after the script is added.
        horse.AddComponent<horse_sc>().sanim = new List<string>();
        GameObject archer = Yap("go_archerm", aaaa, typeof(Renderer));
        Klipler(archer, "idleHorse", "spinRightHorse", "spinLeftHorse", "walkHorse", "runHorse", "idleHorseBowShoot", "jumpHorse");
        // The hand is turned so that an arrow held in it points ahead along its local down axis.
        GameObject hand = Yap("rightHand", archer, 0.3f, 1.6f, 0.4f);
        hand.transform.localRotation = Quaternion.Euler(0, 90, 0);
        // rightHand is handed to archer_sc only after the hand object exists and has been turned.
        archer_sc a = archer.AddComponent<archer_sc>();
        a.sanim = new List<string>();
        a.rightHand = hand.transform;
        // bowStringHand's stickTo_sc is pointed at the same hand transform the archer holds arrows
        // in.
        Yap("bowStringHand", archer, 0.2f, 1.6f, 0.5f, typeof(stickTo_sc)).GetComponent<stickTo_sc>().stickTo = hand.transform;
        GameObject quiver = Yap("quiver", archer, 0, 1.4f, -0.3f);
        for (int i = 1; i <= 12; i++)
        {
            // Twelve arrows, arrow1 to arrow12, are spaced 0.02 apart along the quiver's local x,
            // so arrow5 sits at x 0.1; each has a body, a collider and arrow_sc.
            Yap("arrow" + i, quiver, 0.02f * i, 0, 0, typeof(Rigidbody), typeof(Collider), typeof(arrow_sc));
        }
        foreach (string ad in new[] { "aaaardr", "cubex0", "cubex1", "czehir1" })
        {
            // Empty children of the rider, present only so they can be found by name.
            Yap(ad, aaaa);
        }
        Yap("go_joyprefab", null, typeof(joytransform_sc));
        Yap("go_joy", null, typeof(joyendis));
        Yap("my_joy", null, typeof(my_joy_sc));

        takip_aaaa takip = Yap("play_cam", null, 0, 5, -7, typeof(Camera), typeof(takip_aaaa)).GetComponent<takip_aaaa>();
        // The camera starts at 0, 5, -7, and its follow script gets 15, 5 and 7 in xx_x, xx_y and
        // xx_z.
        takip.xx_x = 15; takip.xx_y = 5; takip.xx_z = 7;
        Yap("iz_trail", null, typeof(TrailRenderer));
        Yap("ps_iz", null, typeof(ParticleSystem));

        GameObject sesler = Yap("sounds", null);
        foreach (string ad in new[] { "as_aferin", "as_agacok", "as_birakma", "as_click1", "as_gameover", "as_germe", "as_havasurtunme",
            "as_horse1", "as_horse3", "as_kayaok", "as_music", "as_perfect1", "as_run", "as_saplandi", "as_star1", "as_star2", "as_star3", "as_toprakok" })
        {
            // Each sound object has the same name as an Ana field, so Ana.Awake binds its
            // AudioSource; as_music is the one Ana.SetMusic sets.
            Yap(ad, sesler, typeof(AudioSource));
        }

        // Ads, analytics, notifications and the other games to promote.
        GameObject ads = Yap("my_admob_go", null, typeof(my_admob_sc), typeof(mypopup_sc), typeof(my_goanl_sc), typeof(my_firebase_sc), typeof(mygames_sc));
        // The five service scripts share one object; mygames_sc's toplam, labels, adres and logos
        // line up by index across four entries.
        mygames_sc oyunlar = ads.GetComponent<mygames_sc>();
        oyunlar.toplam = 4;
        oyunlar.labels = new[] { "Game 1", "Game 2", "Game 3", "Game 4" };
        oyunlar.adres = new[] { "market://details?id=com.example.game1", "market://details?id=com.example.game2",
            "market://details?id=com.example.game3", "market://details?id=com.example.game4" };
        oyunlar.logos = Dokular("logo", 4);

        // The targets: five of each kind, as many as a mission asks for, each with the collider
        // that arrows meet. The tigers run.
        string[] hayvanlar = { "geyik", "domuz", "tavsan", "kaplan" };
        for (int i = 0; i < 4; i++)
        {
            for (int j = 1; j <= 5; j++)
            {
                // Kind i runs through geyik, domuz, tavsan and kaplan. Columns are 30 apart
                // starting at x -45, and rows are 25 apart starting at z 55, so kaplan3 sits at
                // 45, 0, 105.
                GameObject h = Yap(hayvanlar[i] + j, null, 30 * i - 45, 0, 30 + 25 * j, typeof(Renderer), typeof(hayvan_sc));
                // tur takes the same index 0 to 3 as a level's gorev_m and as Ana's text entries 4
                // + m.
                h.GetComponent<hayvan_sc>().tur = i;
                // The collider sits on a kv_ child rather than on the animal itself.
                Yap("kv_" + hayvanlar[i] + j, h, typeof(Collider), typeof(mesh_col2_sc));
                // Only the last kind, with i equal to 3, gets a Run clip and tiger_sc.
                if (i < 3) continue;
                Klipler(h, "Run");
                h.AddComponent<tiger_sc>();
            }
        }

        // The scenery.
        Yap("Terrain", null, typeof(Collider));
        Yap("agac1", null, 10, 0, 20, typeof(Collider), typeof(agac_dene));
        Yap("agack1", null, -10, 0, 25, typeof(Collider));
        Yap("kayalik1", null, 5, 0, 8, typeof(Collider));
        GameObject treem = Yap("treem", null, -20, 0, 30, typeof(Renderer), typeof(treem_col_sc));
        Yap("tr_uzak", treem, typeof(Collider));
        Yap("tr_yakin", treem, typeof(Collider));
        // Rock1 is the only scenery collider set as a trigger.
        Yap("Rock1", null, 15, 0, 35, typeof(Collider)).GetComponent<Collider>().isTrigger = true;
        Yap("gem", null, 3, 1, 12, typeof(GemDavran));
        Yap("su", null, 0, 0, 150, typeof(sudalga));
        Yap("sugez", null, 0, 50, 300, typeof(sugez_sc));
        Klipler(Yap("yilan", null, -5, 0, 15), "idleFloor");
        // yilan is found again by name because Klipler does not return the object.
        GameObject.Find("yilan").AddComponent<sasa>();
        Yap("sky", null, typeof(TOD_Sky), typeof(TOD_Animation));
        Yap("sun", null, typeof(TOD_Billboard));
        Yap("mouselook", null, typeof(MouseLook));
        GameObject dino = Yap("ankylosaurus", null, 40, 0, 90, typeof(Renderer));
        Klipler(dino, "idle", "walk", "run", "swing1", "attack", "bite", "swing", "Creep");
        // The dinosaur's script gets four blank textures, ankylosaurus0 to ankylosaurus3.
        dino.AddComponent<aaaa_character>().tx = Dokular("ankylosaurus", 4);
        Yap("TerrainRand", null, typeof(TerrainRand));
        Yap("zems", null, typeof(zems));
        Yap("akarsu_ses", Yap("akarsu", null, 0, 0, 140, typeof(akarsu_ses_sc)), typeof(AudioSource));

        // The UI kit's inventory example: a database, a character wearing items, and two slots.
        GameObject prefabs = Yap("prefabs", null);
        // prefabs is deactivated before the item models are parented to it, so those models stay
        // inactive under it.
        prefabs.SetActive(false);
        InvDatabase db = Yap("InvDatabase", null, typeof(InvDatabase)).GetComponent<InvDatabase>();
        string[] esyalar = { "Sword", "Shield", "Armor", "Helmet", "Axe" };
        InvBaseItem.Slot[] yuvalar = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Body, InvBaseItem.Slot.Head, InvBaseItem.Slot.Weapon };
        for (int i = 0; i < esyalar.Length; i++)
        {
            InvBaseItem bi = new InvBaseItem();
            // id16 runs from 1 to 5 in array order, and Axe is a second Weapon after Sword.
            bi.id16 = i + 1; bi.name = esyalar[i]; bi.slot = yuvalar[i];
            bi.attachment = Yap(esyalar[i].ToLower(), prefabs, typeof(Renderer));
            db.items.Add(bi);
        }
        GameObject karakter = Yap("karakter", null, typeof(InvEquipment), typeof(EquipItems));
        // The item IDs match the id16 values of Sword and Shield.
        karakter.GetComponent<EquipItems>().itemIDs = new[] { 1, 2 };
        string[] noktalar = { "el", "kol", "govde", "bas" };
        for (int i = 0; i < 4; i++)
        {
            // The four attachment points, el, kol, govde and bas, take the first four slots in
            // order: Weapon, Shield, Body and Head.
            Yap(noktalar[i], karakter, typeof(InvAttachmentPoint)).GetComponent<InvAttachmentPoint>().slot = yuvalar[i];
        }
        InvEquipment e = karakter.GetComponent<InvEquipment>();
        Yap("bt_random_item", null, typeof(EquipRandomItem)).GetComponent<EquipRandomItem>().equipment = e;
        UIEquipmentSlot es = Yap("slot_weapon", null, typeof(UIEquipmentSlot)).GetComponent<UIEquipmentSlot>();
        es.equipment = e; es.slot = InvBaseItem.Slot.Weapon;
        UIItemStorage depo = Yap("storage", null, typeof(UIItemStorage)).GetComponent<UIItemStorage>();
        // Storage position 0 gets a new InvGameItem built from db.items[4], which is the Axe.
        depo.Replace(0, new InvGameItem(5, db.items[4]));
        Yap("slot_storage0", null, typeof(UIStorageSlot)).GetComponent<UIStorageSlot>().storage = depo;

        // The screens' state machine, and last Ana, whose Awake finds all of the above.
        Yap("MenuMono", null, typeof(MenuMono));
        // Ana must stay the last object created, because its Awake looks up every static field by
        // name and leaves a field unset when no object of that name exists yet.
        Yap("Ana", null, typeof(Ana));
    }
}
