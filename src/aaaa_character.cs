/*
 * Drives one of four creature models' legacy Animation clips from the shared state code Ana.m_aaaa
 * while Ana.game_b is set. Every instance runs the same script, but each returns early unless its
 * GameObject name matches the creature chosen by Ana.select_i. The matching instance sets its
 * attack clip and texture, then Anim maps the state code to a clip. Several states also move
 * Ana.m_aaaa on by themselves: 1 to 2, 4 and 5 to 12, 6 to Ana.z_anim, and 10 to 0. Update also
 * sends states 10 and 11 back to 0 after 0.2 seconds.
 */
using UnityEngine;

public class aaaa_character : MonoBehaviour
{
	/// <summary>
	/// c times states 10 and 11, c_run times the walk state 1, and jump_c times the jump state 5.
	/// </summary>
	float c,c_run,jump_c;
	string anim_idle,anim_walk,anim_run,anim_jump,anim_attack,anim_attack1,anim_attack2,anim_attack3,anim_attack4;
	const float T_RUN = 2;
	/// <summary>
	/// Indexed by Ana.select_i, so it needs an entry for each creature index used.
	/// </summary>
	public Texture[] tx;
	Renderer rende;
	void Start ()
	{
		anim_idle = "idle"; anim_walk = "walk"; anim_run = "run"; anim_jump = "run";
		anim_attack1 = "swing1"; anim_attack2 = "attack"; anim_attack3 = "bite"; anim_attack4 = "swing";
		// Renderer.material gives this renderer its own material instance, so the texture swap
		// below leaves shared materials untouched.
		rende = this.gameObject.GetComponentInChildren<Renderer> ();
	}
	void Update ()
	{
		if(Ana.game_b)
		{
			// Only the instance named for the selected index gets past this switch; the other
			// instances return before touching texture, clips or shared state.
			switch(Ana.select_i)
			{
				case 0:
					if(this.gameObject.name != "ankylosaurus") return; anim_attack = anim_attack1; 
				break;
				case 1:
					if(this.gameObject.name != "triceratops") return; anim_attack = anim_attack2; 
				break;
				case 2:
					if(this.gameObject.name != "velociraptor") return; anim_attack = anim_attack3; 
				break;
				case 3:
					if(this.gameObject.name != "stegosaurus") return; anim_attack = anim_attack4;
				break;
			}
			rende.material.mainTexture = tx[Ana.select_i];
			
			Anim ();
			// Anim runs first, then this timer ends states 10 and 11; at 60 fps c passes 0.2 on
			// about the 13th frame and the state drops to idle.
			if(Ana.m_aaaa == 10 || Ana.m_aaaa == 11)
			{
				c += Time.deltaTime;
				if(c>0.2f) Ana.m_aaaa = 0;
			}else c = 0;
		}
	}
	void Anim()
	{
		// Play is called only when the clip is not already playing, so a looping clip is not
		// restarted every frame.
		if(Ana.m_aaaa == 0){if(!this.GetComponent<Animation>().IsPlaying(anim_idle)) this.GetComponent<Animation>().Play(anim_idle); }
		if(Ana.m_aaaa == 1)
		{
			// After T_RUN seconds of walking the state moves on to run (2).
			c_run +=Time.deltaTime; if(c_run>T_RUN) Ana.m_aaaa = 2;
			// c_run is cleared whenever the state leaves 1, so each new walk starts the two-second
			// count again.
			if(!this.GetComponent<Animation>().IsPlaying(anim_walk)) this.GetComponent<Animation>().Play(anim_walk);
		}else{c_run = 0;}
		
		if(Ana.m_aaaa == 2)
		{
			if(!this.GetComponent<Animation>().IsPlaying(anim_run))
			{
				// Run speed rises with the index: 1.6, 1.85, 2.1, and 2.5 for any other value; it
				// is set only when the clip starts.
				if(Ana.select_i == 0) this.GetComponent<Animation>()[anim_run].normalizedSpeed = 1.6f;
				else if(Ana.select_i == 1) this.GetComponent<Animation>()[anim_run].normalizedSpeed = 1.85f;
				else if(Ana.select_i == 2) this.GetComponent<Animation>()[anim_run].normalizedSpeed = 2.1f;
				else this.GetComponent<Animation>()[anim_run].normalizedSpeed = 2.5f;
				
				this.GetComponent<Animation>().Play(anim_run);
			}
			// The run sound plays only while in state 2 and is stopped in every other state.
			if(!Ana.as_run.isPlaying)
				Ana.as_run.Play ();
		}
		else{if(Ana.as_run.isPlaying) Ana.as_run.Stop ();}

		if(Ana.m_aaaa == 4)
		{
			// The attack plays at 1.5 speed; once it is past 92% of the clip, the state becomes 12
			// and Ana.rand_cam_m is set to 4.
			if(!this.GetComponent<Animation>().IsPlaying(anim_attack))
			{this.GetComponent<Animation>()[anim_attack].normalizedSpeed = 1.5f; this.GetComponent<Animation>().Play(anim_attack);}
			else if(this.GetComponent<Animation>()[anim_attack].normalizedTime > 0.92f)
			{Ana.m_aaaa = 12; Ana.rand_cam_m = 4;}
		}
		if(Ana.m_aaaa == 5)
		{
			// The jump starts at triple speed with jump_c cleared; one second later the state
			// becomes 12.
			if(!GetComponent<Animation>().IsPlaying(anim_jump))
			{GetComponent<Animation>()[anim_jump].normalizedSpeed = 3; this.GetComponent<Animation>().Play(anim_jump); jump_c = 0;}
			else 
			{ 
				jump_c += Time.deltaTime;
				if(jump_c>1)
				{Ana.m_aaaa = 12;}

				// Clamping normalizedTime to 0.3 holds the pose at 30% of the clip for the rest of
				// the jump.
				if(this.GetComponent<Animation>()[anim_jump].normalizedTime > 0.3f)
					GetComponent<Animation>()[anim_jump].normalizedTime = 0.3f; 	
			}

		}
		if(Ana.m_aaaa == 6)
		{
			// State 6 plays the same clip at whatever speed it last had and hands control to
			// Ana.z_anim near the end.
			if(!GetComponent<Animation>().IsPlaying(anim_jump)) this.GetComponent<Animation>().Play(anim_jump);
			else if(this.GetComponent<Animation>()[anim_jump].normalizedTime > 0.92f) Ana.m_aaaa = Ana.z_anim;
		}
		if(Ana.m_aaaa == 7)
		{
			if(!GetComponent<Animation>().IsPlaying("Creep")) this.GetComponent<Animation>().Play("Creep");
		}
		
		if(Ana.m_aaaa == 10)
		{
			// State 10 blends into a slower walk and returns to 0 at 62% of the clip or when
			// Update's 0.2 s timer runs out, whichever comes first.
			if(!GetComponent<Animation>().IsPlaying(anim_walk))
			{this.GetComponent<Animation>()[anim_walk].normalizedSpeed = 0.7f; this.GetComponent<Animation>().CrossFade(anim_walk,.2f);}
			else if(GetComponent<Animation>()[anim_walk].normalizedTime>0.62f)
			{Ana.m_aaaa = 0;}
		}
		if(Ana.m_aaaa == 11)
		{
			// State 11 has no end check here; only the timer in Update returns it to 0.
			if(!GetComponent<Animation>().IsPlaying(anim_walk))
			{GetComponent<Animation>()[anim_walk].normalizedSpeed = 0.8f; this.GetComponent<Animation>().CrossFade(anim_walk,.2f);}
		}

		// State 12 holds idle until other code changes Ana.m_aaaa.
		if(Ana.m_aaaa == 12)
			if(!GetComponent<Animation>().IsPlaying(anim_idle))
				GetComponent<Animation>().Play(anim_idle);

		
	}
}
