/*
 * Drives a mounted archer's legacy Animation clips and arrows from the shared state Ana.atli_m and
 * its sub-state Ana.atli_mb. Start lists the clip names, finds twelve arrows and a quiver, and
 * records each arrow's local pose in the quiver. Each LateUpdate runs after animations are
 * evaluated, so Anim and Shoot see the current frame's bone positions. In the shot sequence, state
 * 3 draws the bow and holds it, 4 releases it in slow motion and moves to 7, and 7 waits before
 * resetting to 0; state 8 plays the draw backward instead. Meanwhile Shoot carries the current
 * arrow Ana.ok[Ana.ok_i] from the quiver to the right hand and then sends it "Shoot".
 */
using UnityEngine;
using System.Collections.Generic;

public class archer_sc : MonoBehaviour
{
	public int anim_i;
	/// <summary>
	/// Start clears and refills this from the Animation component, so entries set in the Inspector
	/// are replaced.
	/// </summary>
	public List<string> sanim;
	
	/// <summary>
	/// nisan_m is the draw phase: 0 not drawn, 1 drawing, 2 held drawn. t_nisan times states 3, 7
	/// and 8, in scaled or unscaled time depending on the step.
	/// </summary>
	float t_nisan= 0;
	int nisan_m = 0, ci = 0;

	public Transform rightHand;
	float m4_c;
	bool m4_b;

	private GameObject bowStringHand;
	private bool isShooting;
	private string currentShootAnimation;

	/// <summary>
	/// Each arrow's local pose under the quiver as found in Start; Shoot and KilifinaSok restore
	/// arrows to it.
	/// </summary>
	private Vector3[] okZeroPos;
	private Vector3[] okZeroRot;
	bool tsdegisti_b; 


	void Start ()
	{
		sanim.Clear ();
		
		foreach (AnimationState state in this.GetComponent<Animation>()) 
		{ 
			sanim.Add(state.name); 
		}

		// All twelve arrows and the quiver must be found when Start runs, because the loop below
		// reads each arrow's transform.
		Ana.ok = new GameObject[12];
		int a = 0;
		Ana.ok[a++] = GameObject.Find ("arrow1");
		Ana.ok[a++] = GameObject.Find ("arrow2");
		Ana.ok[a++] = GameObject.Find ("arrow3");
		Ana.ok[a++] = GameObject.Find ("arrow4");
		Ana.ok[a++] = GameObject.Find ("arrow5");
		Ana.ok[a++] = GameObject.Find ("arrow6");
		Ana.ok[a++] = GameObject.Find ("arrow7");
		Ana.ok[a++] = GameObject.Find ("arrow8");
		Ana.ok[a++] = GameObject.Find ("arrow9");
		Ana.ok[a++] = GameObject.Find ("arrow10");
		Ana.ok[a++] = GameObject.Find ("arrow11");
		Ana.ok[a++] = GameObject.Find ("arrow12");
		Ana.quiver = GameObject.Find ("quiver");
		
		bowStringHand = GameObject.Find ("bowStringHand");
		isShooting = false;
		currentShootAnimation = "idleHorseBowShoot";

		okZeroPos = new Vector3[Ana.ok.Length];
		okZeroRot = new Vector3[Ana.ok.Length];

		for(int i=0;i<Ana.ok.Length;i++)
		{
			okZeroPos[i] = Ana.ok[i].transform.localPosition;
			okZeroRot[i] = Ana.ok[i].transform.localRotation.eulerAngles;
		}
	}
	

	void LateUpdate ()
	{
		if(Ana.yavasladi_to_b)
		{
			// This counts unscaled time, so one real second passes even at timeScale 0.2 before
			// normal speed returns.
			Ana.yavasladi_to_c += Time.unscaledDeltaTime;
			if(Ana.yavasladi_to_c>1)
			{
				Ana.yavasladi_to_b = false;
				Time.timeScale = 1;
			}
		}

		// Anim runs before Shoot, so a state change made this frame (such as state 3 setting
		// isShooting) takes effect in Shoot on the same frame.
		Anim ();
		Shoot ();

		if(Ana.atli_m == 7)
		{
			if(!Ana.as_havasurtunme.isPlaying) Ana.as_havasurtunme.Play ();
		}else {if(Ana.as_havasurtunme.isPlaying) Ana.as_havasurtunme.Stop ();}

	}

	void Anim()
	{
		if(Ana.atli_m != 7 && tsdegisti_b) tsdegisti_b = false;
		
		switch (Ana.atli_m)
		{
		case 0: // idleHorse
			// Going back to idle cancels any draw in progress by clearing the timer, the phase and
			// isShooting.
			t_nisan = 0;
			nisan_m = 0;
			isShooting = false;
			// atli_mb selects the straight clip or the right or left spin clip in states 0 and 2.
			if(Ana.atli_mb == 0)
			{
				if(!this.GetComponent<Animation>().IsPlaying("idleHorse")) this.GetComponent<Animation>().CrossFade("idleHorse", 0.4f);
			}
			else if(Ana.atli_mb == 1)
			{
				if(!this.GetComponent<Animation>().IsPlaying("spinRightHorse")) this.GetComponent<Animation>().CrossFade("spinRightHorse", 0.4f);
			}
			else if(Ana.atli_mb == 2)
			{
				if(!this.GetComponent<Animation>().IsPlaying("spinLeftHorse")) this.GetComponent<Animation>().CrossFade("spinLeftHorse", 0.4f);
			}
			if(Ana.as_run.isPlaying) Ana.as_run.Stop ();
			if(Ana.as_horse1.isPlaying) Ana.as_horse1.Stop ();
			break;
			case 1: // walk
				if(!this.GetComponent<Animation>().IsPlaying("walkHorse")) this.GetComponent<Animation>().CrossFade("walkHorse", 0.4f);
				if(Ana.as_run.isPlaying) Ana.as_run.Stop ();
				if(!Ana.as_horse1.isPlaying) Ana.as_horse1.Play ();
			break;
			case 2:
				if(Ana.as_horse1.isPlaying) Ana.as_horse1.Stop ();
				t_nisan = 0;
				nisan_m = 0;
				isShooting = false;
				if(Ana.atli_mb == 0)
				{
					if(!this.GetComponent<Animation>().IsPlaying("runHorse")) this.GetComponent<Animation>().CrossFade("runHorse", 0.4f);
					if(!Ana.as_run.isPlaying) Ana.as_run.Play ();
				}
				else if(Ana.atli_mb == 1)
				{
					if(!this.GetComponent<Animation>().IsPlaying("spinRightHorse")) this.GetComponent<Animation>().CrossFade("spinRightHorse", 0.4f);
				}
				else if(Ana.atli_mb == 2)
				{
					if(!this.GetComponent<Animation>().IsPlaying("spinLeftHorse")) this.GetComponent<Animation>().CrossFade("spinLeftHorse", 0.4f);
				}
				break;
			case 3: // attack
				if(Ana.as_run.isPlaying) Ana.as_run.Stop ();
				// A trail time of zero hides the trail while drawing; state 4 sets it back to 5.
				Ana.iz_trail.GetComponent<TrailRenderer>().time = 0;
				if(nisan_m == 0)
				{
					GetComponent<Animation>()["idleHorseBowShoot"].normalizedTime = 0;
					GetComponent<Animation>()["idleHorseBowShoot"].speed = 2;
					GetComponent<Animation>().Play("idleHorseBowShoot");
					nisan_m = 1;
					t_nisan = 0;
					isShooting = true;
				}
				else if(nisan_m == 1)
				{
					// This waits in real time until 70% of the clip: a clip of length L at speed 2
					// takes 0.35L seconds. It then samples that pose once and disables the state
					// so the bow stays drawn.
					if(t_nisan >= 0.7f * GetComponent<Animation>()["idleHorseBowShoot"].length / GetComponent<Animation>()["idleHorseBowShoot"].speed )
					{
						GetComponent<Animation>()["idleHorseBowShoot"].normalizedTime = 0.7f;
						GetComponent<Animation>()["idleHorseBowShoot"].enabled = true;
						GetComponent<Animation>().Sample();
						GetComponent<Animation>()["idleHorseBowShoot"].enabled = false;
						GetComponent<Animation>()["idleHorseBowShoot"].speed =-1;
						
						nisan_m = 2;
					}else t_nisan += Time.unscaledDeltaTime;
				}
				else if(nisan_m == 2)
				{
					// While held, the current arrow's world pose is copied into Ana.tokrot and
					// Ana.tokpos every frame.
					Ana.tokrot = Ana.ok[Ana.ok_i].transform.rotation;
					Ana.tokpos = Ana.ok[Ana.ok_i].transform.position;
				}
			break;
			case 4: // attack
				// The clip is not playing after phase 1 disabled it, so this branch runs on the
				// first frame of state 4. It attaches the particle effect to the arrow, resets
				// speed from -1 to 2, resumes from 70% and slows time to 0.2.
				if(!this.GetComponent<Animation>().IsPlaying("idleHorseBowShoot"))
				{
					Ana.ps_iz.transform.parent = Ana.ok[Ana.ok_i].transform;
					Ana.ps_iz.transform.localPosition = new Vector3(0,.2f,0);
					Ana.ps_iz.Play();
					Ana.iz_trail.GetComponent<TrailRenderer>().time = 5;
					GetComponent<Animation>()["idleHorseBowShoot"].speed = 2;
					GetComponent<Animation>()["idleHorseBowShoot"].normalizedTime = 0.7f;
					GetComponent<Animation>().Play("idleHorseBowShoot");
					Time.timeScale = 0.2f;
					m4_b = true;
					m4_c = 0;
				}
				else if(GetComponent<Animation>()["idleHorseBowShoot"].normalizedTime >= 0.9f)
				{
					Ana.atli_m = 7;
					t_nisan = 0;
				}
				else if(m4_b)
				{}
				break;
			case 6: // jump
				if(!this.GetComponent<Animation>().IsPlaying("jumpHorse")) this.GetComponent<Animation>().Play("jumpHorse");
				break;
			case 7: // idle
				// First the clip's remaining 30% is counted in scaled time (0.3L/2, e.g. 0.15 s
				// for L = 1); after that the clip stops, idle blends in and the timer counts real
				// seconds until it passes 3.
				if(t_nisan < GetComponent<Animation>()["idleHorseBowShoot"].length / GetComponent<Animation>()["idleHorseBowShoot"].speed - 0.7f * GetComponent<Animation>()["idleHorseBowShoot"].length / GetComponent<Animation>()["idleHorseBowShoot"].speed)
					t_nisan += Time.deltaTime;
				else 
				{
					if(GetComponent<Animation>().IsPlaying("idleHorseBowShoot"))
					{
						GetComponent<Animation>().Stop ("idleHorseBowShoot");
						GetComponent<Animation>().CrossFade("idleHorse", 0.2f);
					}
					t_nisan += Time.unscaledDeltaTime;
				}
				if(t_nisan > 3)
				{
					Ana.atli_m = 0;
					Ana.atli_mb = 0;
					t_nisan = 0;
					Ana.zehir_t = 0;
					// After the wait, the state and sub-state return to 0, Ana.zehir_t is cleared
					// and the current arrow gets "Exp2".
					Ana.ok[Ana.ok_i].SendMessage("Exp2");
					nisan_m = 0;
				}
			break;
			case 8:
				// Only from the held phase: the clip plays backward at speed -3, and the timer
				// then runs until 0.7L/3 seconds (about 0.23 s for L = 1).
				if(nisan_m == 2)
					{nisan_m = 0; t_nisan = 0;
						GetComponent<Animation>()["idleHorseBowShoot"].speed = -3;
						GetComponent<Animation>().Play("idleHorseBowShoot");
						t_nisan +=Time.deltaTime;
					}
				else if(t_nisan <= -0.7f*GetComponent<Animation>()["idleHorseBowShoot"].length / GetComponent<Animation>()["idleHorseBowShoot"].speed)
					t_nisan += Time.deltaTime;
				else{
					GetComponent<Animation>().Stop ("idleHorseBowShoot");
					GetComponent<Animation>().CrossFade("idleHorse", 0.2f);
					Ana.atli_m = 0;
					// Once the reverse draw ends, the archer idles in state 0 and the arrow gets
					// "Imp".
					Ana.ok[Ana.ok_i].SendMessage("Imp");
				}
			break;
		}
	}

	void Shoot()
	{

		// The normalized clip time before which the arrow stays in the quiver.
		float IdleZie = 0.12f;
		if(isShooting)
		{
			ci = Ana.ok_i;
			
			// Shoot acts only once the shot clip has full weight, that is, after any crossfade has
			// finished.
			if(GetComponent<Animation>()[currentShootAnimation].weight == 1)
			{
				if(GetComponent<Animation>()[currentShootAnimation].normalizedTime > 1)
				{
					GetComponent<Animation>()[currentShootAnimation].normalizedTime = 0;
				}
				else if(GetComponent<Animation>()[currentShootAnimation].normalizedTime > 0.4375f && GetComponent<Animation>()[currentShootAnimation].normalizedTime < 0.74f)
				{
					bowStringHand.SendMessage("En");
				}
				else
				{
					bowStringHand.SendMessage("Dis");
				}

				if(GetComponent<Animation>()[currentShootAnimation].normalizedTime > IdleZie)
				{
					// The start pose is read by reparenting to the quiver at the Start pose, and
					// the end pose by reparenting to the hand offset. The arrow is then unparented
					// and placed between the two world poses.
					Ana.ok[ci].transform.parent = Ana.quiver.transform;
					Ana.ok[ci].transform.localPosition = okZeroPos[ci];
					Ana.ok[ci].transform.localRotation = Quaternion.Euler(okZeroRot[ci]);
					Vector3 beginPosition = Ana.ok[ci].transform.position;
					Quaternion beginRot = Ana.ok[ci].transform.rotation;
					
					Ana.ok[ci].transform.parent = rightHand;
					Ana.ok[ci].transform.localPosition = new Vector3(-0.19f, 0.04f, 0.05f);
					Ana.ok[ci].transform.localRotation = Quaternion.Euler(new Vector3(0,4.8f, 269.3f));
					Vector3 endPosition = Ana.ok[ci].transform.position;
					Quaternion endRot = Ana.ok[ci].transform.rotation;
					
					// At time 0.17, lerpTime is (0.17-0.12)*10 = 0.5, while slerpTime is negative;
					// Slerp clamps that to 0, so rotation starts only after 0.21.
					float lerpTime = Mathf.Min((GetComponent<Animation>()[currentShootAnimation].normalizedTime - IdleZie) * 10, 1);
					float slerpTime = Mathf.Min((GetComponent<Animation>()[currentShootAnimation].normalizedTime - IdleZie-0.09f) * 6, 1);
					Ana.ok[ci].transform.parent = null;
					Ana.ok[ci].transform.position = Vector3.Lerp(beginPosition, endPosition,
					                                           lerpTime);
					Ana.ok[ci].transform.rotation = Quaternion.Slerp(beginRot, endRot,
					                                               slerpTime);
					// Past 75% of the clip the arrow is sent "Shoot" and isShooting stops further
					// moves.
					if(GetComponent<Animation>()[currentShootAnimation].normalizedTime > 0.75f) 
					{
						Ana.ok[ci].SendMessage("Shoot");
						isShooting = false;
					}
				}
			}
		}
		else
		{
		}
	}
	/// <summary>
	/// Returns arrow i to the quiver at its Start pose; being private, it can be reached by message
	/// name.
	/// </summary>
	void KilifinaSok(int i)
	{
		Ana.ok[i].transform.parent = Ana.quiver.transform;
		Ana.ok[i].transform.localPosition = okZeroPos[i];
		Ana.ok[i].transform.localRotation = Quaternion.Euler(okZeroRot[i]);
	}



}
