// The start: builds the scene and runs it at 60 frames a second, driven by typed commands, one a
// line, in place of the engine's player and the phone's touch screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Fixed time step passed to Engine.Frame for each frame a wait command runs; at 1/60 s, "wait
    /// 60" advances about one second of game time.
    /// </summary>
    const float KARE = 1f / 60f;

    public static void Main()
    {
        // Setting both the current and the default thread culture to invariant makes every number
        // the commands parse, and every number Goster and Anlat format, use a dot as the decimal
        // separator whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The scene must exist before the first command is read, because every command looks
        // objects up by name.
        Sahne.Kur();
        string satir;
        // Reads until end of input, or until Komut returns false for quit; each line, including
        // any frames it runs, finishes before the next line is read.
        while ((satir = Console.ReadLine()) != null)
        {
            if (!Komut(satir)) break;
        }
    }

    /// <summary>
    /// A malformed number throws FormatException, which Komut's catch turns into a "cannot read"
    /// message.
    /// </summary>
    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>
    /// Returns null and prints a note when no object has that name, so every caller must check the
    /// result itself.
    /// </summary>
    static GameObject Bul(string ad)
    {
        GameObject go = GameObject.Find(ad);
        if (go == null) Console.WriteLine(ad + " is not there");
        return go;
    }

    /// <summary>Runs one typed command; false on quit.</summary>
    public static bool Komut(string satir)
    {
        // Splitting on spaces and tabs with empty entries dropped lets commands carry any amount
        // of whitespace; for example "click  bt_play 10 20" gives four parts.
        string[] p = satir.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # are treated as comments and keep the loop going.
        if (p.Length == 0 || p[0].StartsWith("#")) return true;
        try
        {
            GameObject go;
            switch (p[0])
            {
                case "wait":
                    // The count defaults to one frame; "wait 0" or a negative count runs no frame.
                    int n = p.Length > 1 ? int.Parse(p[1]) : 1;
                    for (int i = 0; i < n; i++)
                    {
                        Engine.Frame(KARE);
                    }
                    break;
                case "click":
                    if ((go = Bul(p[1])) == null) break;
                    // The touch position is set only when both coordinates are given; otherwise
                    // whatever UICamera.lastWorldPosition last held stays in place for this click.
                    if (p.Length > 3) UICamera.lastWorldPosition = new Vector3(F(p[2]), F(p[3]), 0);
                    go.SendMessage("OnClick");
                    break;
                case "press":
                case "release":
                    // Press and release share one path; the bool argument is true only for press.
                    if ((go = Bul(p[1])) != null) go.SendMessage("OnPress", p[0] == "press");
                    break;
                case "send":
                    // Sends any method name to the object, so a script's own handler can be called
                    // directly; a missing name in p[2] throws and is reported as unreadable.
                    if ((go = Bul(p[1])) != null) go.SendMessage(p[2]);
                    break;
                case "slide":
                    if ((go = Bul(p[1])) == null) break;
                    UISlider s = go.GetComponent<UISlider>();
                    s.value = F(p[2]);
                    if (s.onChange != null) s.onChange();
                    if (s.onDragFinished != null) s.onDragFinished();
                    break;
                case "key":
                case "unkey":
                    // One case serves both commands: the bool passed is true only for key.
                    Input.SetKey(p[1], p[0] == "key");
                    break;
                case "joy":
                    // Addresses the stick that Sahne.Kur names Movement; the two numbers become
                    // its x and y.
                    UltimateJoystick.SetPosition("Movement", new Vector2(F(p[1]), F(p[2])));
                    break;
                case "mouse":
                    Vector2 fare = new Vector2(F(p[1]), F(p[2]));
                    Input.SetAxis("Mouse X", fare.x);
                    Input.SetAxis("Mouse Y", fare.y);
                    break;
                case "collide":
                case "trigger":
                    // Bul runs for both names even when the first is missing, so each missing name
                    // gets printed; Degis then returns without sending anything.
                    Degis(p[0] == "collide", Bul(p[1]), Bul(p[2]));
                    break;
                case "show":
                    // A bare "show" prints the whole-scene summary, while "show" followed by a
                    // name describes just that object.
                    if (p.Length == 1) Goster();
                    else if ((go = Bul(p[1])) != null) Anlat(go);
                    break;
                case "quit":
                    return false;
                default:
                    Console.WriteLine("unknown command: " + p[0]);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            // Only missing arguments and unparsable numbers are caught, so a bad line is reported
            // and the loop goes on; any other exception leaves Komut.
            Console.WriteLine("cannot read: " + satir);
        }
        return true;
    }

    /// <summary>A meets B's collider, as the physics engine would tell A; both colliders must be on.</summary>
    static void Degis(bool carpisma, GameObject a, GameObject b)
    {
        // A name that Bul could not find has already been printed, so this returns quietly.
        if (a == null || b == null) return;
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        // Both colliders must exist and be enabled, as a real contact would need; otherwise a note
        // is printed and no message is sent.
        if (ca == null || cb == null || !ca.enabled || !cb.enabled)
        {
            Console.WriteLine("no contact: " + a.name + " and " + b.name + " need colliders that are on");
            return;
        }
        // A collision passes a Collision wrapping B's collider, while a trigger passes the
        // collider itself; only A is told, and DontRequireReceiver lets A have no handler.
        if (carpisma) a.SendMessage("OnCollisionEnter", new Collision(cb), SendMessageOptions.DontRequireReceiver);
        else a.SendMessage("OnTriggerEnter", cb, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>The active panels, the text of every active label, the map and the time scale.</summary>
    static void Goster()
    {
        // Panels are recognised by the panel_ name prefix alone.
        Console.WriteLine("panels: " + string.Join(" ", UnityEngine.Object.FindObjectsOfType<Transform>()
            .Select(t => t.name).Where(ad => ad.StartsWith("panel_"))));
        foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>())
        {
            if (l.enabled) Console.WriteLine("  " + l.name + ": " + l.text);
        }
        // The map is summarised only when v001 exists; the loop then expects every button from
        // v001 through v120.
        if (GameObject.Find("v001") != null)
        {
            List<string> acik = new List<string>();
            for (int i = 1; i <= 120; i++)
            {
                GameObject v = GameObject.Find("v" + i.ToString("000"));
                UISprite[] s = v.GetComponentsInChildren<UISprite>();
                // A button whose kilit sprite is enabled counts as locked and is skipped; every
                // map button Sahne builds has a kilit child, so First finds one.
                if (s.First(x => x.name == "kilit").enabled) continue;
                // Stars are the enabled sprites named star1 to star3, and starz is excluded by
                // name; for example, v003 with star1 and star2 enabled prints v003:2*.
                acik.Add(v.name + ":" + s.Count(x => x.enabled && x.name.StartsWith("star") && x.name != "starz") + "*");
            }
            // The locked count is 120 minus the number of open buttons.
            Console.WriteLine("map open: " + string.Join(" ", acik) + ", locked: " + (120 - acik.Count));
        }
        Console.WriteLine("time scale: " + Time.timeScale.ToString("0.00"));
    }

    /// <summary>One object: where it is and what its components hold.</summary>
    static void Anlat(GameObject go)
    {
        Console.WriteLine(go.name + ": pos " + go.transform.position + " rot " + go.transform.eulerAngles
            + (go.activeInHierarchy ? "" : " inactive"));
        foreach (Component c in go.GetComponents<Component>())
        {
            // Each component is matched by the first case its type fits, so the specific cases
            // must stay above Behaviour, and any other Behaviour prints just its type name; child
            // names are cut to the first 12, animation lists only enabled states, and a null
            // result prints no line.
            string s = c switch
            {
                Transform t => t.childCount > 0 ? "children: " + string.Join(" ", t.Cast<Transform>().Select(k => k.name).Take(12)) : null,
                Animation a => "animation: " + string.Join(" ", a.Cast<AnimationState>().Where(st => st.enabled)
                    .Select(st => st.name + " at " + st.normalizedTime.ToString("0.00") + " speed " + st.speed.ToString("0.##"))),
                AudioSource a => "sound " + (a.isPlaying ? "playing" : "stopped") + ", volume " + a.volume.ToString("0.##"),
                Camera k => "camera " + (k.enabled ? "on" : "off") + ", fov " + k.fieldOfView,
                Collider k => "collider " + (k.enabled ? "on" : "off") + (k.isTrigger ? ", trigger" : ""),
                Renderer r => "renderer " + (r.isVisible ? "visible" : "hidden") + (r.material.mainTexture ? ", texture " + r.material.mainTexture.name : ""),
                Rigidbody r => "rigidbody velocity " + r.velocity,
                UILabel l => "label: " + l.text,
                UITexture t => "texture: " + (t.mainTexture ? t.mainTexture.name : "none") + " at " + go.transform.localPosition,
                UISlider k => "slider: " + k.value.ToString("0.##"),
                GUIText g => "text: " + g.text,
                InvEquipment e => "wears: " + string.Join(" ", Enum.GetValues<InvBaseItem.Slot>().Select(y => e.GetItem(y))
                    .Where(i => i != null).Select(i => i.baseItem.slot + "=" + i.baseItem.name + " (" + i.quality + ", level " + i.itemLevel + ")")),
                UIItemStorage d => "holds: " + string.Join(" ", d.items.Select((i, k) => i == null ? null : k + "=" + i.baseItem.name).Where(x => x != null)),
                Behaviour b => b.GetType().Name,
                _ => null,
            };
            // "(off)" is added for any disabled Behaviour, whichever case produced the text.
            if (s != null) Console.WriteLine("  " + s + (c is Behaviour o && !o.enabled ? " (off)" : ""));
        }
    }
}
