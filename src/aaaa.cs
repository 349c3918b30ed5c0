/*
 * Drives the player object each frame from keys, a virtual joystick and button flags held in
 * static Ana fields. Update does nothing while Ana.game_b is off, tunes shadow distance from a
 * running frame rate, and skips input entirely while donkal_c counts down. Otherwise it runs
 * Multi, which maps input to Bt* handlers that change Ana.atli_m, Ana.m_aaaa and hiz. It then runs
 * Pozisyon to move forward by hiz, Duzeltme to clamp position, tilt and velocity, and Saldiri to
 * drain energy under attack. In mode 3 (Ana.atli_m), turn input rotates Ana.go_joyprefab instead
 * of the body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class aaaa : MonoBehaviour
{
    private float aci, c;

    private const float HIZ = 4.0f;
    private const float HIZRUN = 26.0f;
    /// <summary>
    /// Joystick dead zone for turning outside mode 3; mode 3 uses a fixed 0.05 instead.
    /// </summary>
    private const float DONUSHIZI = 0.1f;
    private const float ACI = 2.0f;
    private const float BOYUNOYNATACI = 30.0f;
    private const float BASOYNATACI = 20.0f;
    private const float BASOYNATHIZ = 4.0f;

    private float yon = 0; //stores direction
    private int came = 0;

    private Camera cam1, cam2, cam3, cam4;
    public float hiz = 0;

    private float basoynat = 0;
    private bool basoynatyon = false;

    /// <summary>
    /// Frame counter that PerformansOlcer resets about twice per second to refresh fps.
    /// </summary>
    private float c_fizikivme;
    /// <summary>
    /// total/totalc feed the short-window fps string and totalt/totaltc the 10-second fpst;
    /// LateUpdate zeroes all four while the game is off.
    /// </summary>
    private float total = 0;
    private float totalc = 0;
    private float totalt = 0;
    private float totaltc = 0;
    private float fps_cc = 0;

    /// <summary>
    /// Seconds spent in modes 0, 3 or 7; past 0.30 s Duzeltme turns gravity off, and other modes or
    /// a mode-0 turn reset it.
    /// </summary>
    private float idle_c = 0;

    /// <summary>
    /// Frames per second as text; Update pads fps with zeros and shows its first two characters.
    /// </summary>
    private string fps;
    private string fpst;

    private bool donusdevamediyor = false;

    private bool wPress = false;
    private bool aPress = false;
    private bool sPress = false;
    private bool dPress = false;
    private bool cPress = false;

    private float h, w;
    Rect wRect, aRect, sRect, dRect, cRect;
    GameObject[] allobject;
    GameObject[] allObjects;
    float totalPoly = 0;
    int totalVertex = 0;

    string str1;

    float iv = 0;

    float accelX_z = 0;
    float accelX_t = 0;

    float accelY_z = 0;
    float accelY_t = 0;

    private GameObject rdr;
    /// <summary>
    /// While positive, Update skips input and movement and only runs Duzeltme, subtracting 5 per
    /// frame.
    /// </summary>
    int donkal_c;

    int cam_m = 0;

    /// <summary>
    /// Cooldown in seconds for BtNisanAtes, set to 1.05 on each accepted press and counted down in
    /// Update.
    /// </summary>
    float zehir_t = 0;

    /// <summary>
    /// Set by the on-screen turn buttons; while set, Update calls BtRight/BtLeft every frame on top
    /// of Multi's key and joystick turning.
    /// </summary>
    bool right_b, left_b;

    bool shark_yedi_b;
    float shark_yedi_c;
    Vector3 sonpos;
    Quaternion sonrot;

    bool shark_yedi = false;

    bool sinek_b = false;
    ParticleSystem sinek_ps;
    ParticleSystem slimeflash_ps;
    Renderer rende;

    float cam_c;

    private float y_aci = 0.0f;//rotation.eulerAngles.y
    /// <summary>
    /// Set by contact with colliders whose names start with ka or tr; after 0.5 s of unscaled time
    /// Update clears it and raises col_stay_tb for one more Pozisyon frame.
    /// </summary>
    public bool col_stay_b = false;
    private GameObject cx0, cx1, z;

    ParticleSystem pss;
    float col_stay_t;
    bool col_stay_tb;

    bool ozelanim_b;

    //-------------------------------------
    private bool deathExp_pp = false;

    int yuruuc_m = 0;

    public ParticleSystem deathExp_ps;
    public Material[] mat = new Material[4];

    /// <summary>
    /// Seconds a turn has been held; in mode 3 BtRight/BtLeft raise the turn size every 0.2 s of
    /// it.
    /// </summary>
    float yontus_c = 0;
    /// <summary>
    /// Seconds up or down has been held in mode 3, stepping BtUp/BtDown the same way.
    /// </summary>
    float yontusud_c = 0;


    public  Texture[] texs;

    /// <summary>
    /// Average frame rate since the game last became active: fp_c frames over fp_t unscaled
    /// seconds; fp_zgame_b restarts the average after each pause of Ana.game_b.
    /// </summary>
    float fp_t;
    float fp_c;
    float fp_3;
    bool fp_zgame_b;

    /// <summary>
    /// Caches scene objects and screen size, resets Ana's player modes and hands this component's
    /// texs array to Ana.radar_texs.
    /// </summary>
    void Start()
    {
        cx0 = GameObject.Find("cubex0");
        cx1 = GameObject.Find("cubex1");
        z = GameObject.Find("czehir1");
        h = Screen.height;
        w = Screen.width;

        rdr = GameObject.Find("aaaardr");
        rende = GetComponentInChildren<Renderer>();

        hiz = 0;
        Ana.yilan_mode = 0;

        Ana.atli_m = 0;
        Ana.m_aaaa = 0;


        Ana.radar_texs = texs;
    }//start end

    void Update()
    {
        // Nothing moves while the game is inactive; clearing fp_zgame_b makes the frame-rate
        // average start over on resume.
        if (!Ana.game_b)
        {
            fp_zgame_b = false;
            return;
        }
        if (!fp_zgame_b)
        {
            fp_c = 0;
            fp_t = 0;
        }
        fp_zgame_b = true;

        // Shadows go off below 26.5 fps and back on above 28; between the two the last setting
        // stays, so a rate hovering near one value does not toggle them every frame. E.g. 50
        // frames in 2 s gives 25, shadows off.
        fp_t += Time.unscaledDeltaTime;
        fp_c += 1;
        fp_3 = fp_c / fp_t;
        if (fp_3 < (26.5f))
        {
            QualitySettings.shadowDistance = 0.0f;
        }
        else if (fp_3 > 28.0f)
        {
            QualitySettings.shadowDistance = 60.0f;
        }

        // col_stay_tb is true only on the frame the 0.5 s hold expires, giving Pozisyon one extra
        // slow frame.
        if (col_stay_b)
        {
            col_stay_t = col_stay_t + Time.unscaledDeltaTime;
            if (col_stay_t > 0.5f)
            {
                col_stay_t = 0.0f;
                col_stay_b = false;
                col_stay_tb = true;
            }
            else
            {
                col_stay_tb = false;
            }
        }

        // Padding keeps Substring(0, 2) in range: a null fps before the first measurement shows
        // "00", and "7.5" shows "7.".
        string txt = fps + "0000";
        string txt2 = fpst + "0000";
        string txt3 = txt.Substring(0, 2);
        if (Ana.fps_label != null)
        {
            Ana.fps_label.text = txt3;
        }
        if (zehir_t > 0)
        {
            zehir_t = zehir_t - Time.deltaTime;
        }

        if (Ana.snake_die)
        {
            rende.enabled = false;
        }
        PerformansOlcer();

        // While it counts down, Ana.yilandur is true and only Duzeltme's clamping and damping run,
        // with no input or movement.
        if (donkal_c > 0)
        {
            donkal_c -= 5;
            Ana.yilandur = true;
            Duzeltme();
            return;
        }
        Ana.yilandur = false;


        // Order matters: Multi sets hiz and modes, Pozisyon moves with that hiz, then Duzeltme
        // zeroes hiz unless m_aaaa is 1, 2 or 7, so hiz lasts only for the frame it was set in.
        Multi();

        if (right_b)
        {
            BtRight();
        }
        if (left_b)
        {
            BtLeft();
        }


        Pozisyon();
        Duzeltme();
        Saldiri();
        // Outside modes 3 and 7, Ana.go_archerm's local rotation is reset to identity each frame;
        // in mode 3, Refre in joytransform_sc sets it instead.
        if (Ana.atli_m == 7)
        {
        }
        else if (Ana.atli_m != 3)
        {
            Ana.go_archerm.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
        }
        if (Ana.atli_m == 0 || Ana.atli_m == 1 || Ana.atli_m == 2)
        {
            var siradaki_ok = Ana.ok_i + 1; if (siradaki_ok > 11) { siradaki_ok = 11; }
        }
    }//update end


    /// <summary>
    /// While Ana.saldiri_var_b is set, Ana.darbe_c gathers seconds; energy drops by 1.22 each frame
    /// once it passes 0.35, and the attack ends once it passes Ana.darbe_t. E.g. with darbe_t 1.0,
    /// energy drains from about 0.35 s to 1.0 s, including the ending frame.
    /// </summary>
    void Saldiri()
    {
        if (Ana.saldiri_var_b)
        {
            Ana.darbe_c = Ana.darbe_c + Time.deltaTime;

            if (Ana.darbe_c > Ana.darbe_t)
            {
                Ana.saldiri_var_b = false;
            }
            if (Ana.darbe_c > 0.35f)
            {
                Ana.EnerjiAzalt(1.22f);
            }
            else
            {
                deathExp_pp = true;
            }

        }
    }//Saldiri end

    /// <summary>
    /// Runs after every Update: with the game off it freezes the body and clears the fps sums;
    /// otherwise it publishes this frame's Ana.enkuc_mes into final_enkuc_mes and resets it to 200,
    /// and visible_yuruyen_c to 0, for the next frame.
    /// </summary>
    void LateUpdate()
    {
        if (!Ana.game_b)
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            totalc = 0;
            total = 0;
            totaltc = 0;
            totalt = 0;
            return;
        }
        Ana.final_enkuc_mes = Ana.enkuc_mes;
        Ana.enkuc_mes = 200.0f;
        Ana.visible_yuruyen_c = 0.0f;

    }//LateUpdate end

    /// <summary>
    /// Keeps two frame-rate averages from unscaled frame time. The short one resets once the frame
    /// counter exceeds half the current instantaneous rate, i.e. about every half second: at 60 fps
    /// the threshold is 30, so after 31 frames. The long one resets every 10 s.
    /// </summary>
    void PerformansOlcer()
    {
        float t = Time.unscaledDeltaTime;
        total += t;
        totalc++;

        totalt += t;
        totaltc++;

        c_fizikivme += 1;
        if (c_fizikivme > 1.0f / Time.unscaledDeltaTime / 2.0f)
        {
            c_fizikivme = 0.0f;
            // Average rate over the window, frames over seconds: e.g. 31 frames in 0.52 s gives
            // about 59.6.
            fps = (1.0f / (total / (totalc))).ToString();
            total = 0;
            totalc = 0;
        }

        fps_cc += Time.unscaledDeltaTime;
        if (fps_cc > 10.0f)
        {
            fps_cc = 0.0f;
            fpst = (1.0f / (totalt / totaltc)).ToString();
            totalt = 0;
            totaltc = 0;
        }
    }//PerformansOlcer end

    /// <summary>
    /// Post-move correction: zeroes hiz unless m_aaaa is 1, 2 or 7, pulls the position back inside
    /// ±Ana.XZLIM, removes roll and limits pitch, damps velocity and spin, and toggles gravity by
    /// idle time.
    /// </summary>
    void Duzeltme()
    {
        if (Ana.m_aaaa != 1 && Ana.m_aaaa != 2 && Ana.m_aaaa != 7)
        {

            hiz = 0;
        }

        // A position past the limit is placed 1 unit inside it, not on it; e.g. with XZLIM 500, x
        // 502 becomes 499.
        if (transform.position.x > Ana.XZLIM)
        {
            transform.position = new Vector3(Ana.XZLIM - 1, transform.position.y, transform.position.z);
        }
        if (transform.position.x < -Ana.XZLIM)
        {
            transform.position = new Vector3(-Ana.XZLIM + 1, transform.position.y, transform.position.z);
        }
        if (transform.position.z > Ana.XZLIM)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, Ana.XZLIM - 1);
        }
        if (transform.position.z < -Ana.XZLIM)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, -Ana.XZLIM + 1);
        }


        float aci, aci2, x;
        float max_aci, max_aci2, minus_x;

        aci = Ana.Aci180(transform.rotation.eulerAngles.x);
        aci2 = Ana.Aci180(transform.rotation.eulerAngles.z);




        // Folds angles above 180 to negatives, so 350 is handled as -10 in the pitch and roll
        // checks below.
        if (aci > 180)
        {
            aci = aci - 360;
        }
        if (aci2 > 180)
        {
            aci2 = aci2 - 360;
        }



        max_aci = 45;
        x = 1.0f;

        max_aci2 = 89;

        // Roll is removed in full each frame by rotating back by its own amount.
        if (aci2 != 0)
        {
            transform.Rotate(0, 0, -aci2);
        }

        // Pitch beyond ±45 is nudged back 1 degree per frame, and beyond ±89 it is also thrown
        // back 89 degrees at once. E.g. pitch 50 loses 1; pitch 90 loses 1 then 89, ending near 0.
        if (aci > max_aci)
        {
            transform.Rotate(-x, 0, 0);
        }

        if (aci < -max_aci)
        {
            transform.Rotate(x, 0, 0);
        }


        if (aci > max_aci2)
        {
            transform.Rotate(-max_aci2, 0, 0);
        }
        if (aci < -max_aci2)
        {
            transform.Rotate(max_aci2, 0, 0);
        }

        // Damping is per frame, not per second: 0.97 on spin, 0.7 on horizontal and 0.8 on
        // vertical speed, so its strength depends on frame rate.
        GetComponent<Rigidbody>().angularVelocity *= 0.97f;

        GetComponent<Rigidbody>().velocity
                     = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.7f,
                                   GetComponent<Rigidbody>().velocity.y * 0.8f, GetComponent<Rigidbody>().velocity.z * 0.7f);
        // Falling is then sped up: a downward 10 becomes 10·0.8·2.05 = 16.4, while horizontal
        // speed keeps 0.7·0.7 = 0.49 of itself.
        if (GetComponent<Rigidbody>().velocity.y < 0.0f)
        {
            GetComponent<Rigidbody>().velocity
                     = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.7f,
                                   GetComponent<Rigidbody>().velocity.y * 2.05f, GetComponent<Rigidbody>().velocity.z * 0.7f);
        }


        // In modes 0, 3 and 7, gravity stays on for the first 0.30 s and then goes off; other
        // modes keep gravity on and reset the timer.
        if (Ana.atli_m == 0 ||
            Ana.atli_m == 3 ||
            Ana.atli_m == 7)
        {
            idle_c += Time.deltaTime;
            if (idle_c > 0.30f)
            {
                GetComponent<Rigidbody>().useGravity = false;
            }
            else
            {
                GetComponent<Rigidbody>().useGravity = true;
            }
        }
        else
        {
            idle_c = 0.0f;
            GetComponent<Rigidbody>().useGravity = true;
        }




    }//Duzeltme

    /// <summary>
    /// Turns by a: in mode 3 it rotates Ana.go_joyprefab by 0.3·a and asks it to Refre, otherwise
    /// it rotates the body by 0.7·a. Both are scaled to frame time relative to 60 fps. E.g. a = 1.6
    /// at 30 fps (dt 0.0333) doubles to 3.2, then gives 2.24 degrees.
    /// </summary>
    void SagaSola(float a)
    {
        if (Ana.atli_m == 0)
        {
            idle_c = 0.0f;
        }

        // BtAttack sets m_aaaa to 5, and values 4, 5 and 6 block turning here.
        if (Ana.m_aaaa == 6 || Ana.m_aaaa == 4 || Ana.m_aaaa == 5 || Ana.m_aaaa == 6)
        {
            return;
        }
        if (Ana.atli_m == 3)
        {
            float s = Time.deltaTime / 0.01666f;
            a *= s;
            a *= 0.3f;
            Ana.go_joyprefab.transform.Rotate(0, a, 0);
            Ana.go_joyprefab.SendMessage("Refre");
        }
        else
        {
            float s = Time.deltaTime / 0.01666f;
            a *= s;

            a *= 0.7f;
            transform.Rotate(0, a, 0);


            // Pozisyon later copies y_aci into yon.
            y_aci = transform.rotation.eulerAngles.y;
            // Ana.atli_mb marks a sideways turn only when the joystick leans enough sideways:
            // |joy_x/joy_y| above 0.5, with a joy_y of 0 replaced by 0.0001 so the division stays
            // finite. E.g. joy_x 0.3 and joy_y 0.5 give 0.6, so a positive turn sets 1.
            float ff = Ana.joy_y;
            if (ff == 0)
            {
                ff = 0.0001f;
            }
            if (Mathf.Abs(Ana.joy_x / (ff)) > 0.5f)
            {
                if (a > 0)
                {
                    Ana.atli_mb = 1;
                }
                if (a < 0)
                {
                    Ana.atli_mb = 2;
                }
            }
            else
            {
                Ana.atli_mb = 0;
            }
        }
    }//SagaSola end

    /// <summary>
    /// Pitches Ana.go_joyprefab only in mode 3, with the same frame-time scaling and 0.3 factor as
    /// SagaSola; other modes ignore it.
    /// </summary>
    void YukAs(float a)
    {
        if (Ana.atli_m == 3)
        {
            float s = Time.deltaTime / 0.01666f;
            a *= s;
            a *= 0.3f;
            Ana.go_joyprefab.transform.Rotate(a, 0, 0);
            Ana.go_joyprefab.SendMessage("Refre");
        }
    }//YukAs end


    /// <summary>
    /// Moves the body along its own forward axis by hiz·deltaTime, boosted by Ana.select_i and
    /// slowed at steep negative pitch, then times 2.4; the step is also stored in Ana.aaaa_hiz.
    /// E.g. hiz 10, dt 0.02, select_i 2, pitch -20: 0.2·1.4·0.8·2.4 = 0.5376.
    /// </summary>
    void Pozisyon()
    {
        float han = hiz;



        // While touching ka/tr colliders, and for one frame after the 0.5 s hold ends, speed is
        // forced to 2.3 whatever hiz is, even zero.
        if (col_stay_b)
        {
            han = 2.3f;
        }
        if (col_stay_tb)
        {
            han = 2.3f;
            col_stay_tb = false;
        }

        yon = y_aci;
        float haa = Time.deltaTime * han;
        if (Ana.select_i == 3)
        {
            haa *= 1.6f;
        }
        else if (Ana.select_i == 2)
        {
            haa *= 1.4f;
        }
        else if (Ana.select_i == 1)
        {
            haa *= 1.2f;
        }
        float hoo = transform.position.y -
                    Ana.TerH(transform.position.x, transform.position.z);
        if (hoo > 4.5f)
        {
        }

        // Tiers are checked from the steepest first, so each pitch gets a single factor.
        if (Ana.Aci180(transform.rotation.eulerAngles.x) < -37)
        {
            haa *= 0.60f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -25)
        {
            haa *= 0.70f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -15)
        {
            haa *= 0.80f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -10)
        {
            haa *= 0.9f;
        }

        haa *= 2.4f;
        Ana.aaaa_hiz = haa;
        Vector3 to = transform.position + transform.TransformDirection(Vector3.forward * haa);

        transform.position = to;
    }//Pozisyon end

    /// <summary>
    /// Changes m_aaaa 0 to 10 and 12 to 11 before turning. In mode 3 without the right key, the
    /// joystick gives 2·clamp(0.53·|joy_x|, 0.01, 0.9), so joy_x 1 turns by 0.53·2 = 1.06. With the
    /// key held, the turn grows with yontus_c from 0.4 to 3.2 in 0.2 s steps. Other modes turn a
    /// fixed 1.6.
    /// </summary>
    void BtRight()
    {
        if (Ana.m_aaaa == 0)
        {
            Ana.m_aaaa = 10;
        }
        if (Ana.m_aaaa == 12)
        {
            Ana.m_aaaa = 11;
        }

        if (Ana.atli_m == 3)
        {
            if (!Input.GetKey("right"))
            {
                float acsa = Mathf.Abs(Ana.joy_x);
                acsa *= 0.53f;
                acsa = Mathf.Clamp(acsa, 0.01f, 0.90f);
                SagaSola(2.0f * acsa);
                return;
            }

            if (yontus_c < 0.2f)
            {
                SagaSola(0.4f);
            }
            else if (yontus_c < 0.4f)
            {
                SagaSola(0.8f);
            }
            else if (yontus_c < 0.6f)
            {
                SagaSola(1.2f);
            }
            else if (yontus_c < 0.8f)
            {
                SagaSola(1.8f);
            }
            else if (yontus_c < 1.0f)
            {
                SagaSola(2.4f);
            }
            else
            {
                SagaSola(3.2f);
            }
        }
        else
        {
            SagaSola(1.6f);
        }
    }//BtRight end

    /// <summary>
    /// Mirrors BtRight with negative turns, except that m_aaaa 0 becomes 11, as 12 does.
    /// </summary>
    void BtLeft()
    {
        if (Ana.m_aaaa == 0)
        {
            Ana.m_aaaa = 11;
        }
        if (Ana.m_aaaa == 12)
        {
            Ana.m_aaaa = 11;
        }

        if (Ana.atli_m == 3)
        {
            if (!Input.GetKey("left"))
            {
                float acsa = Mathf.Abs(Ana.joy_x);
                acsa *= 0.53f;
                acsa = Mathf.Clamp(acsa, 0.01f, 0.90f);
                SagaSola(-2.0f * acsa);

                return;
            }
            if (yontus_c < 0.2f)
            {
                SagaSola(-0.4f);
            }
            else if (yontus_c < 0.4f)
            {
                SagaSola(-0.8f);
            }
            else if (yontus_c < 0.6f)
            {
                SagaSola(-1.2f);
            }
            else if (yontus_c < 0.8f)
            {
                SagaSola(-1.8f);
            }
            else if (yontus_c < 1.0f)
            {
                SagaSola(-2.4f);
            }
            else
            {
                SagaSola(-3.2f);
            }
        }
        else
        {
            SagaSola(-1.6f);
        }
    }//BtLeft end

    /// <summary>
    /// Turn used by Multi outside mode 3: size 2·a with a clamped to 0..1, so joy_x 0.5 gives 1.0
    /// and the key's 0.8 gives 1.6.
    /// </summary>
    void BtRight2(float a)
    {
        if (Ana.m_aaaa == 0)
        {
            Ana.m_aaaa = 10;
        }
        if (Ana.m_aaaa == 12)
        {
            Ana.m_aaaa = 11;
        }

        SagaSola(2.0f * Mathf.Clamp01(a));
    }//BtRight2 end

    void BtLeft2(float a)
    {
        if (Ana.m_aaaa == 0)
        {
            Ana.m_aaaa = 11;
        }
        if (Ana.m_aaaa == 12)
        {
            Ana.m_aaaa = 11;
        }

        SagaSola(-2.0f * Mathf.Clamp01(a));
    }//BtLeft2 end


    /// <summary>
    /// Acts only in mode 3: pitches by a negative step, taken from the joystick as in BtRight or,
    /// with the up key held, growing with yontusud_c from 0.4 to 2.4.
    /// </summary>
    void BtUp()
    {
        if (Ana.atli_m == 3)
        {
            if (!Input.GetKey("up"))
            {
                float acsa = Mathf.Abs(Ana.joy_y);
                acsa *= 0.53f;
                acsa = Mathf.Clamp(acsa, 0.01f, 0.90f);
                YukAs(-2.0f * acsa);
                return;
            }


            if (yontusud_c < 0.2f)
            {
                YukAs(-0.4f);
            }
            else if (yontusud_c < 0.4f)
            {
                YukAs(-0.8f);
            }
            else if (yontusud_c < 0.6f)
            {
                YukAs(-1.2f);
            }
            else if (yontusud_c < 0.8f)
            {
                YukAs(-1.6f);
            }
            else if (yontusud_c < 1.0f)
            {
                YukAs(-2.0f);
            }
            else
            {
                YukAs(-2.4f);
            }
        }

    }//BtUp end

    /// <summary>
    /// Same as BtUp, with positive steps for the down key or joystick.
    /// </summary>
    void BtDown()
    {
        if (Ana.atli_m == 3)
        {
            if (!Input.GetKey("down"))
            {


                float acsa = Mathf.Abs(Ana.joy_y);
                acsa *= 0.53f;
                acsa = Mathf.Clamp(acsa, 0.01f, 0.90f);
                YukAs(2.0f * acsa);

                return;
            }
            if (yontusud_c < 0.2f)
            {
                YukAs(0.4f);
            }
            else if (yontusud_c < 0.4f)
            {
                YukAs(0.8f);
            }
            else if (yontusud_c < 0.6f)
            {
                YukAs(1.2f);
            }
            else if (yontusud_c < 0.8f)
            {
                YukAs(1.6f);
            }
            else if (yontusud_c < 1.0f)
            {
                YukAs(2.0f);
            }
            else
            {
                YukAs(2.4f);
            }

        }

    }//BtDown end

    /// <summary>
    /// Ignored in modes 3, 4, 7 and 8; otherwise enters mode 1 with atli_mc 1 and hiz at -0.13 of
    /// Ana.speedrun, which Pozisyon turns into movement against the facing when speedrun is
    /// positive.
    /// </summary>
    void BtWalk()
    {

        if (Ana.atli_m == 3)
        {
            return;
        }
        if (Ana.atli_m == 8 ||
            Ana.atli_m == 4 ||
            Ana.atli_m == 7)
        {
            return;
        }
        Ana.atli_m = 1;
        Ana.atli_mc = 1;
        hiz = Ana.speedrun * -0.13f;
    }//BtWalk end
    /// <summary>
    /// Multi reaches this through NotRun, so releasing both directions also ends walking.
    /// </summary>
    void BtWalkNot()
    {
        if (Ana.atli_m == 1)
        {
            Ana.atli_m = 0;
        }
    }//BtWalkNot end

    /// <summary>
    /// Ignored in modes 3, 4, 7 and 8; in mode 2 it runs at full Ana.speedrun with atli_mc 3.
    /// </summary>
    void BtRun()
    {
        if (Ana.atli_m == 3)
        {
            return;
        }
        if (Ana.atli_m == 8 ||
            Ana.atli_m == 4 ||
            Ana.atli_m == 7)
        {
            return;
        }

        if (Ana.atli_m == 2)
        {
            hiz = Ana.speedrun;
            Ana.atli_mc = 3;
        }
        else
        {
            // The first run press, or one straight from walking back, starts at 30% of run speed.
            // While running, speed rises by run speed for every 5 s of atli_run_c, up to 80%.
            if (Ana.atli_m != 1 || Ana.atli_mc != 2)
            {
                hiz = Ana.speedrun * 0.30f;
                Ana.atli_m = 1; Ana.atli_mc = 2;
                Ana.atli_run_c = 0.0f;
            }
            else
            {

                // E.g. speedrun 10 and atli_run_c 1.5 give 3 + 3 = 6; from 2.5 s on the cap of 8
                // holds.
                hiz = Ana.speedrun * 0.30f + Ana.atli_run_c / 5.0f * Ana.speedrun;
                if (hiz > Ana.speedrun * 0.8f)
                {
                    hiz = 0.8f * Ana.speedrun;
                }
            }
        }

    }//BtRun end
    /// <summary>
    /// Multi calls this whenever, outside mode 3, neither the up/down keys nor joystick y passes
    /// 0.05.
    /// </summary>
    void NotRun()
    {
        if (Ana.atli_m == 2)
        {
            Ana.atli_m = 0;

            Ana.as_horse3.Play();
            Ana.as_run.Stop();
        }


        BtWalkNot();
    }//NotRun end


    /// <summary>
    /// Multi calls this every frame that f or ctrl_fps_b is held, so run is pressed each of those
    /// frames; BtNotFps clears the flag otherwise.
    /// </summary>
    void BtFps()
    {
        Ana.fps_b = true;
        BtRun();
    }
    void BtNotFps()
    {
        Ana.fps_b = false;
    }
    // The on-screen buttons: tex3_sc and tikla1_sc hold a turn, tex2_sc fires as the x key does.
    void BtRightx() { right_b = true; }
    void BtRightn() { right_b = false; }
    void BtLeftx() { left_b = true; }
    void BtLeftn() { left_b = false; }
    void BtZehir() { Ana.ctrl_paw_b = true; }
    //-----------------------------------------

    void BtNisanAtes()
    {
        // Paced by the 1.05 s zehir_t cooldown. From mode 3 it moves to 4 and plays Ana.as_birakma
        // after 0.5 s. From mode 0 it enters mode 3, first advancing Ana.ok_i when Ana.ok_b is
        // set, and ends the game through Ana.OyunBitti once ok_i reaches ok_d.
        if (zehir_t > 0)
        {
            return;
        }
        if (Ana.atli_m == 3)
        {
            Ana.atli_m = 4;
            Ana.as_birakma.PlayDelayed(0.5f);
            zehir_t = 1.05f;
            return;
        }
        else if (Ana.atli_m == 0)
        {
            if (Ana.ok_b)
            {
                Ana.ok_b = false;
                Ana.ok_i++;
                if (Ana.ok_i >= Ana.ok_d)
                {
                    Debug.Log("ok bitti");
                    Ana.OyunBitti();
                    return;
                }
            }


            if (Ana.ok_i <= Ana.ok_d)
            {


                // Entering mode 3 stores the current yaw in Ana.joy_ofs_y before pitch is dropped
                // and RotSifirla zeroes the rotation; it also resets the last aim angles, restores
                // time scale 1 and records accelerometer y in Ana.clbr_y.
                Ana.joy_ofs_y = Ana.go_joyprefab.transform.rotation.eulerAngles.y;

                Ana.go_joyprefab.transform.rotation = Quaternion.Euler(0.0f, Ana.go_joyprefab.transform.rotation.eulerAngles.y, Ana.go_joyprefab.transform.rotation.eulerAngles.z);


                Ana.atli_m = 3;
                Ana.atli_m3_b = true;
                Ana.atli_m3_c = 0.0f;
                Ana.last_aci_x = 0.0f;
                Ana.last_aci_y = 0.0f;
                Time.timeScale = 1.0f;
                Ana.go_joyprefab.SendMessage("RotSifirla");
                Ana.as_germe.PlayDelayed(0.5f);
                Ana.clbr_y = Input.acceleration.y;

                zehir_t = 1.05f;

            }
        }
    }//BtNisanAtes end


    /// <summary>
    /// Works only within 2 units of the Ana.TerH height and not while m_aaaa is already 5. It sets
    /// 5, clears velocity and applies an impulse of 90 up plus 300 forward; mode 5 then blocks
    /// SagaSola and lets Duzeltme zero hiz.
    /// </summary>
    void BtAttack()
    {
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 2.0f)
        {
            return;
        }

        if (Ana.m_aaaa == 5)
        {
            return;
        }

        Ana.as_germe.Play();
        Ana.m_aaaa = 5;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().AddForce(Vector3.up * 90.0f + this.transform.TransformDirection(Vector3.forward * 300), ForceMode.Impulse);
    }//BtAttack end

    void FixedUpdate()
    {

    }//FixedUpdate end



    /// <summary>
    /// Reads input in three groups: vertical, horizontal, then action keys. In mode 3, vertical and
    /// horizontal input pitch and yaw go_joyprefab with a 0.05 joystick dead zone and accumulate
    /// hold timers. Otherwise vertical input walks (down) or runs (up), and horizontal input turns
    /// past the DONUSHIZI dead zone. Down is checked first, so holding both walks.
    /// </summary>
    void Multi()
    {
        if (Ana.atli_m == 3)
        {
            if (Ana.ctrl_walk_b || Input.GetKey("down") || Ana.joy_y > 0.05f)
            {
                BtDown();
                yontusud_c += Time.unscaledDeltaTime;
            }
            else

                if ((Ana.ctrl_run_b || Input.GetKey("up") || Ana.joy_y < -0.05f))
            {
                BtUp();
                yontusud_c += Time.unscaledDeltaTime;
            }
            else
            {
                yontusud_c = 0.0f;
            }
        }
        else
        {
            if (Input.GetKey("down") || Ana.joy_y > 0.05f)
            { BtWalk(); }
            else
                if (Input.GetKey("up") || Ana.joy_y < -0.05f)
            { BtRun(); }
            else
            {
                NotRun();
            }
        }

        if (Ana.atli_m == 3)
        {
            if (Input.GetKey("right") || Ana.joy_x > 0.05f)
            {
                BtRight();
                yontus_c += Time.unscaledDeltaTime;
            }
            else

                if (Input.GetKey("left") || Ana.joy_x < -0.05f)
            {
                BtLeft();
                yontus_c += Time.unscaledDeltaTime;
            }
            else
            {
                Ana.atli_mb = 0;
                yontus_c = 0.0f;
            }
        }
        else
        {
            // A joystick past the dead zone sets the turn size by its tilt; the key alone turns at
            // a fixed 0.8.
            if (Input.GetKey("right") || Ana.joy_x > DONUSHIZI)
            {
                if (Ana.joy_x > DONUSHIZI)
                {
                    BtRight2(Mathf.Abs(Ana.joy_x));
                }
                else
                {
                    BtRight2(0.8f);
                }
                yontus_c += Time.unscaledDeltaTime;
            }
            else

                if (Input.GetKey("left") || Ana.joy_x < -DONUSHIZI)
            {
                if (Ana.joy_x < -DONUSHIZI)
                {
                    BtLeft2(Mathf.Abs(Ana.joy_x));
                }
                else
                {
                    BtLeft2(0.8f);
                }
                yontus_c += Time.unscaledDeltaTime;
            }
            else
            {
                Ana.atli_mb = 0;
                yontus_c = 0.0f;
            }
        }

        // ctrl_paw_b is a one-shot flag cleared here, while x is read as held, so holding x
        // retries every frame and zehir_t paces it.
        if (Ana.ctrl_paw_b || Input.GetKey("x"))
        {
            Ana.ctrl_paw_b = false;
            BtNisanAtes();
        }//x end

        if (Ana.ctrl_fps_b || Input.GetKey("f"))
        {
            BtFps();
        }
        else
        {
            BtNotFps();
        }//f end

        // s or ctrl_attack_b cancels: mode 3 goes to 8, and mode 7 returns to 0, clears
        // Ana.zehir_t and sends Exp2 to the current Ana.ok entry; either way time scale returns to
        // 1.
        if (Input.GetKey("s") || Ana.ctrl_attack_b)
        {
            if (Ana.atli_m == 3)
            {
                Ana.atli_m = 8;
            }
            if (Ana.atli_m == 7)
            {
                Ana.atli_m = 0;
                Ana.atli_mb = 0;
                Ana.zehir_t = 0.0f;
                Ana.ok[Ana.ok_i].SendMessage("Exp2");
            }
            Time.timeScale = 1.0f;
        }//s end
    }//Multi end

    void OnTriggerEnter(Collider col)
    {
        if (!Ana.game_b)
        {
            return;
        }
        // Padding keeps Substring(0, 4) and index 4 in range for names of any length, including
        // empty.
        string ss = col.name + "aaa123";
        string s = ss.Substring(0, 4);
        string sample = s.Substring(0, 2);
        char ch = ss[4];
        char ch2 = ss[2];
    }

    void OnCollisionEnter(Collision col)
    {
        if (!Ana.game_b)
        {
            return;
        }

        // Keys on the first two letters of the collider's name, padded so one-letter names do not
        // throw: ka and tr start the slow hold, fi is passed to OnTriggerEnter, ag does nothing.
        string name1 = col.collider.name + "aa";
        name1 = name1.Substring(0, 2);
        if (name1 == "ag")
        {
        }
        else if (name1 == "ka")/*kayalik*/
        {
            col_stay_b = true;
        }
        else if (name1 == "tr")
        {
            col_stay_b = true;
        }
        else if (name1 == "fi")/*firca*/
        {
            OnTriggerEnter(col.collider);
        }
    }

    /// <summary>
    /// Re-raises col_stay_b during contact, so after Update clears it at 0.5 s it comes back on the
    /// next physics step.
    /// </summary>
    void OnCollisionStay(Collision col)
    {
        if (!Ana.game_b)
        {
            return;
        }

        string name1 = col.collider.name + "aa";
        name1 = name1.Substring(0, 2);
        if (name1 == "ag")
        {
        }
        else if (name1 == "ka")/*kayalik*/
        {
            col_stay_b = true;
        }
        else if (name1 == "tr")
        {
            col_stay_b = true;
        }
    }

    void OnCollisionExit(Collision co)
    {
        // Any ending contact clears the flag, until OnCollisionStay from a contact that remains
        // sets it again.
        col_stay_b = false;
    }//OnCollisionExit end

    /// <summary>
    /// Clears donkal_c so Update resumes input, and zeroes hiz and Ana.snake_die.
    /// </summary>
    void Imp()
    {
        shark_yedi = false;
        donkal_c = 0;
        hiz = 0;
        sinek_b = false;
        Ana.snake_die = false;
    }//Imp
}
