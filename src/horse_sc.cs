/*
 * Drives the horse model's Animation component every frame from values shared in Ana. atli_m picks
 * the movement state, atli_mb picks straight movement or a spin right or left, and atli_mc picks
 * forward or backward walking. While the horse walks forward, a shared timer runs and moves atli_m
 * to the run state after 1.8 seconds. State 3 also tilts the horse forward, and every other state
 * keeps it level.
 */
using System.Collections.Generic;
using UnityEngine;

public class horse_sc : MonoBehaviour
{
    public int anim_i;
    /// <summary>
    /// Start fills this with the name of every clip state on this object's Animation component, in
    /// the order the component enumerates them.
    /// </summary>
    public List<string> sanim;
    // Use this for initialization
    void Start()
    {
        sanim.Clear();
        foreach (AnimationState state in GetComponent<Animation>())
        {
            sanim.Add(state.name);
        }

    }

    // Update is called once per frame
    void Update()
    {
        Anim();

        // Runs after Anim, so the tilt follows the same atli_m value. State 3 sets 16 degrees
        // about local X, and every other state sets the identity rotation, overwriting any other
        // local rotation.
        if (Ana.atli_m == 3)
        {
            transform.localRotation = Quaternion.Euler(16, 0, 0);
        }
        else
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
    /// <summary>
    /// Each branch checks IsPlaying before starting a clip, so the crossfade or play is issued once
    /// when the state changes rather than on every frame. An atli_m or atli_mb value with no
    /// branch, such as 5, leaves the current clip running.
    /// </summary>
    void Anim()
    {
        switch (Ana.atli_m)
        {
            case 0:
                if (Ana.atli_mb == 0)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseIdle"))
                    {
                        GetComponent<Animation>().CrossFade("horseIdle", 0.1f);
                    }
                }
                else if (Ana.atli_mb == 1)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseSpinRight"))
                    {
                        GetComponent<Animation>().CrossFade("horseSpinRight", 0.1f);
                    }
                }
                else if (Ana.atli_mb == 2)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseSpinLeft"))
                    {
                        GetComponent<Animation>().CrossFade("horseSpinLeft", 0.1f);
                    }
                }
                break;
            case 1:
                // An atli_mc of 2 walks forward and 1 walks backward. Any other value starts no
                // clip here.
                if (Ana.atli_mc == 2)
                {
                    // Adds up forward-walk time across frames, and this method never resets the
                    // counter. At 60 frames per second it passes 1.8 after about 108 frames;
                    // atli_m then becomes 2, and the next frame plays the run.
                    Ana.atli_run_c += Time.deltaTime;
                    if (Ana.atli_run_c > 1.8f)
                    {
                        Ana.atli_m = 2;
                    }

                    if (Ana.atli_mb == 0)
                    {
                        // Speed is set every frame, so switching from backward to forward turns
                        // the walk clip that is still playing.
                        GetComponent<Animation>()["horseWalk"].speed = 1;
                        if (!GetComponent<Animation>().IsPlaying("horseWalk"))
                        {
                            GetComponent<Animation>().CrossFade("horseWalk", 0.05f);
                        }
                    }
                    else if (Ana.atli_mb == 1)
                    {
                        if (!GetComponent<Animation>().IsPlaying("horseSpinRight"))
                        {
                            GetComponent<Animation>().CrossFade("horseSpinRight", 0.1f);
                        }
                    }
                    else if (Ana.atli_mb == 2)
                    {
                        if (!GetComponent<Animation>().IsPlaying("horseSpinLeft"))
                        {
                            GetComponent<Animation>().CrossFade("horseSpinLeft", 0.1f);
                        }
                    }
                }
                else if (Ana.atli_mc == 1)
                {
                    if (Ana.atli_mb == 0)
                    {
                        // A negative speed plays the walk clip in reverse for backward movement.
                        // As with forward walking, the speed changes even while the clip is
                        // already playing.
                        GetComponent<Animation>()["horseWalk"].speed = -1;
                        if (!GetComponent<Animation>().IsPlaying("horseWalk"))
                        {
                            GetComponent<Animation>().CrossFade("horseWalk", 0.05f);
                        }
                    }
                    else if (Ana.atli_mb == 1)
                    {
                        if (!GetComponent<Animation>().IsPlaying("horseSpinRight"))
                        {
                            GetComponent<Animation>().CrossFade("horseSpinRight", 0.1f);
                        }
                    }
                    else if (Ana.atli_mb == 2)
                    {
                        if (!GetComponent<Animation>().IsPlaying("horseSpinLeft"))
                        {
                            GetComponent<Animation>().CrossFade("horseSpinLeft", 0.1f);
                        }
                    }
                }

                break;
            case 2:
                // Starts the shared run sound only when it is silent. This method does not stop it
                // when atli_m leaves 2.
                if(!Ana.as_run.isPlaying)
                {
                    Ana.as_run.Play();
                }
                if (Ana.atli_mb == 0)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseRun"))
                    {
                        GetComponent<Animation>().CrossFade("horseRun", 0.1f);
                    }
                }
                else if (Ana.atli_mb == 1)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseSpinRight"))
                    {
                        GetComponent<Animation>().CrossFade("horseSpinRight", 0.1f);
                    }
                }
                else if (Ana.atli_mb == 2)
                {
                    if (!GetComponent<Animation>().IsPlaying("horseSpinLeft"))
                    {
                        GetComponent<Animation>().CrossFade("horseSpinLeft", 0.1f);
                    }
                }
                break;
            case 3:
                if (!GetComponent<Animation>().IsPlaying("horseIdle"))
                {
                    // States 3, 4 and 6 use Play rather than CrossFade, so the clip switches at
                    // once without blending.
                    GetComponent<Animation>().Play("horseIdle");
                }
                break;
            case 4:
                if(!GetComponent<Animation>().IsPlaying("horseGetOn"))
                {
                    GetComponent<Animation>().Play("horseGetOn");
                }
                break;
            case 6:
                if(!GetComponent<Animation>().IsPlaying("horseJump"))
                {
                    GetComponent<Animation>().Play("horseJump");
                }
                break;
        }
    }
}
