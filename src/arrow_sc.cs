/*
 * Drives one arrow through a cycle: it is held frozen at its starting pose in the quiver, aims, is
 * launched along its local down axis, and is parked out of the scene after a hit. The arrow's
 * index comes from its object name, and only the arrow whose index equals Ana.ok_i reacts to the
 * shared Ana state. ok_m holds the state: 1 after Imp (in the quiver), 2 while aiming, 3 after
 * launch or once an aim step has run, and 0 after Exp. Hit handlers pick an action from the name
 * of the object that was hit, then send Exp to the current arrow.
 */
using UnityEngine;

public class arrow_sc : MonoBehaviour
{
	private Vector3 quiverLocalPosition;
	private Vector3 quiverLocalRotation;
	bool endis_b;
	int ok_m;
	int no;
	Vector3 sonpos;

	void Start()
	{
 		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

		quiverLocalPosition = transform.localPosition;
		quiverLocalRotation = transform.localRotation.eulerAngles;
		// For example, the name "arrow3" gives Substring(5) = "3", so no = 2. int.Parse throws if
		// the characters after the fifth are not an integer.
		no = int.Parse(gameObject.name.Substring(5)) -1;
	}

	void FixedUpdate()
	{
		// Adds Ana.arti on every physics step while the flag set by Shoot is on and this is the
		// current arrow.
		if(Ana.vurus_puan_b && Ana.ok_i == no)
			Ana.vurus_puan += Ana.arti;
	}

	void LateUpdate()
	{
		// Stores the latest position while the arrow is in play, so the hit handlers can move the
		// camera to where the arrow was just before contact.
		if(ok_m != 0) 
			sonpos = transform.position;
		// Arrows that are not current are pinned back into the quiver each frame when they are in
		// state 1. They return here, so they never touch the aim sprite.
		if(Ana.ok_i != no)
		{
			if(ok_m == 1)
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;		
				transform.parent = Ana.quiver.transform;
				transform.localPosition = quiverLocalPosition;
				transform.localRotation = Quaternion.Euler(quiverLocalRotation);
				GetComponent<Rigidbody>().velocity = Vector3.zero;
				GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            } 
			return;
		}
		// While atli_m is 3, the state is forced back to 2 every frame, so Nisan runs again each
		// frame even though it sets the state to 3.
		if(Ana.atli_m == 3)
		{
			GetComponent<Collider>().enabled = false;
			GetComponent<Collider>().isTrigger = true;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			ok_m = 2;
		}
		else if(Ana.atli_m == 7 || Ana.atli_m == 4)
		{
			ok_m = 3;
		}
		if(ok_m == 2)
		{
			Nisan();
		}
		else
		{
			NGUITools.SetActive(Ana.sprite_nisan, false);
		}

		if(ok_m == 1)
		{
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;		
			transform.parent = Ana.quiver.transform;
			transform.localPosition = quiverLocalPosition;
			transform.localRotation = Quaternion.Euler(quiverLocalRotation);
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
	}

	void Shoot()
	{
		// The arrow launches only in mode 4; calls in any other mode do nothing.
		if(Ana.atli_m != 4) return;
		GetComponent<Collider>().enabled = true;
		GetComponent<Collider>().isTrigger = false;

		ok_m = 3;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		transform.position = Ana.tokpos;
		transform.rotation = Ana.tokrot;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		// The velocity is 750 units per second along the arrow's local down axis, which matches
		// the axis Nisan aims along.
		GetComponent<Rigidbody> ().velocity = transform.TransformDirection (Vector3.down * 750);
		Ana.vurus_puan_b = true;
		Ana.vurus_puan = 0;
		Ana.head_b = false;
		Ana.m5c = 0;
		Ana.ok_b = true;

		if(Ana.Sans(.5f))
			Ana.camvur_b = true;
		else
			Ana.camvur_b = false;
	}

	void Nisan()
	{
		if(Ana.atli_m3_b) return;
		NGUITools.SetActive(Ana.sprite_nisan, true);

		// Casts from 5 units ahead of the arrow for up to 330 units. If nothing is hit, the sprite
		// is placed at a point 400 units ahead instead.
		Vector3 vec = transform.TransformDirection(Vector3.down * 330);
		Ray ray = new Ray (transform.position + transform.TransformDirection(Vector3.down * 5), vec);
		RaycastHit hit;
        if( Physics.Raycast( ray, out hit, 330)) 
        {
			Vector3 yeni = Ana.play_cam.WorldToViewportPoint(hit.point);

			// Turns the viewport position (0..1) into a coordinate centred on 0 in a virtual
			// screen. Its height is 720 on screens wider than 16:9; otherwise its width is 1280.
			// For 1920x1080, t3 = r3 = 0.5625, so w3 = 1280 and h3 = 720, and viewport x = 0.75
			// gives 0.75*1280 - 640 = 320. For 1024x768, ou3 = 0.75, so h3 = 960.
			float h3 = Screen.height, w3 = Screen.width;
			float t3 = h3 / w3;
			float r3 = 9f / 16f;
			float ou3 = r3 / t3;
			if(t3 <= r3) { w3 = 1280*ou3; h3 = 720; } else { h3 = 720* (1/ou3); w3 = 1280; }
			yeni.x *= w3; yeni.x -= w3/2;
			yeni.y *= h3; yeni.y -= h3/2;

			Ana.sprite_nisan.transform.localPosition = yeni;
        }
        else
        {
			Vector3 yeni = Ana.play_cam.WorldToViewportPoint(transform.position + transform.TransformDirection(Vector3.down * 400));
			float h3 = Screen.height, w3 = Screen.width;
			float t3 = h3 / w3;
			float r3 = 9f / 16f;
			float ou3 = r3 / t3;
			if(t3 <= r3) { w3 = 1280*ou3; h3 = 720; } else { h3 = 720* (1/ou3); w3 = 1280; }
			yeni.x *= w3; yeni.x -= w3/2;
			yeni.y *= h3; yeni.y -= h3/2;

			Ana.sprite_nisan.transform.localPosition = yeni;
        }
		ok_m = 3;
	}

	void GoBackToQuiver()
	{
		 
	}

	void OnCollisionEnter(Collision col)
	{
		if(!Ana.game_b) return;
		if(Ana.atli_m != 7 && Ana.atli_m != 4) return;
		// If the trail particle is still parented to this arrow, it is detached and its trail time
		// is set to 5, so the trail stays behind after the arrow is parked.
		if(Ana.ps_iz.transform.parent == gameObject.transform)
		{
			Ana.ps_iz.transform.parent = null;
			Ana.iz_trail.GetComponent<TrailRenderer>().time = 5;
		if(Ana.ps_iz.isPlaying)
		{
		}
		}
		// The padding keeps Substring(0,5) and s[4] in range for short names. For example, "kv"
		// becomes "kvaaa123", so s2 = "kvaa" and s3 = "kv".
		string s = col.collider.name+"aaa123";
		string s2 = s.Substring(0, 4);
		string s3 = s2.Substring(0, 2);
		string s8 = s.Substring(0,5);
		char s4 = s[4];
		char s5 = s[2];
		if(s2 == "Terr")
		{
			// Each branch detaches the camera at sonpos, keeps only the y and z angles of Ana.aaaa
			// (pitch is zeroed), and clears atli_m, atli_mb and zehir_t. These values are cleared
			// before Exp is sent, so Exp sees atli_m and zehir_t at 0 and restores Time.timeScale.
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");

			Ana.as_toprakok.Play();
		}
		else if(s3 == "kv")
		{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");
			Ana.as_saplandi.Play();
			Ana.as_perfect1.PlayDelayed(.8f);
			Ana.as_birakma.Stop();
			// mesh_col2_sc relays this message to its parent object.
			col.gameObject.SendMessage("Vuruldun");
			Ana.duraksa_b = true; Ana.duraksa_c = 0;
		}
			else if(s3 == "ag" && s8 != "agack")
			{
				Ana.play_cam.transform.parent = null;
				Ana.play_cam.transform.position = sonpos;
				Quaternion q = Ana.aaaa.transform.rotation;
				Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
				Ana.atli_m = 0;
				Ana.atli_mb = 0;
				Ana.zehir_t = 0;
				Ana.ok[Ana.ok_i].SendMessage("Exp");
				Ana.as_agacok.Play();
			}
			else if(s3 == "ag" && s8 == "agack")
			{
				Ana.play_cam.transform.parent = null;
				Ana.play_cam.transform.position = sonpos;
				Quaternion q = Ana.aaaa.transform.rotation;
				Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
				Ana.atli_m = 0;
				Ana.atli_mb = 0;
				Ana.zehir_t = 0;
				Ana.ok[Ana.ok_i].SendMessage("Exp");
				Ana.as_kayaok.Play();
			}
	}
	void OnTriggerEnter(Collider col)
	{
		if(!Ana.game_b) return;
		if(Ana.atli_m != 7 && Ana.atli_m != 4) return;
		if(Ana.ps_iz.transform.parent == gameObject.transform)
		{
			Ana.ps_iz.transform.parent = null;
			Ana.iz_trail.GetComponent<TrailRenderer>().time = 5;
		if(Ana.ps_iz.isPlaying)
		{
		}
		}
		// Works like OnCollisionEnter but for trigger colliders and a different set of prefixes.
		// Names that match no prefix leave the arrow in flight.
		string s = col.name+"aaa123";
		string s2 = s.Substring(0, 4);
		string s3 = s2.Substring(0, 2);
		char s4 = s[4];
		char s5 = s[2];
		if(s2 == "Terr")
		{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");
		}
		else if(s3 == "kv" || s3 == "he")
		{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");
			Ana.as_saplandi.Play();
			Ana.as_birakma.Stop();
		}
		else if(s3 == "tr")
		{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");

		}
		else if(s3 == "Ro")
		{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");

		}
	}

	/// <summary>
	/// Runs the same end-of-flight sequence as a hit, without any name check or sound.
	/// </summary>
	void Exp2()
	{
			Ana.play_cam.transform.parent = null;
			Ana.play_cam.transform.position = sonpos;
			Quaternion q = Ana.aaaa.transform.rotation;
			Ana.play_cam.transform.rotation = Quaternion.Euler(0, q.eulerAngles.y, q.eulerAngles.z);
			Ana.atli_m = 0;
			Ana.atli_mb = 0;
			Ana.zehir_t = 0;
			Ana.ok[Ana.ok_i].SendMessage("Exp");

	}

	void Imp()
	{
		// Setting the state to 1 makes LateUpdate keep pinning the arrow to this quiver pose on
		// later frames.
		ok_m = 1;
		endis_b = true;
		GetComponent<Collider>().enabled = false;
		transform.parent = Ana.quiver.transform;
		transform.localPosition = quiverLocalPosition;
		transform.localRotation = Quaternion.Euler(quiverLocalRotation);
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		GetComponent<Collider>().isTrigger = true;
	}
	
	void Exp()
	{
		// Time scale is restored and the trail is stopped only when both values were already
		// cleared, as the hit handlers do before sending this message.
		if(Ana.atli_m == 0 && Ana.zehir_t == 0)
		{
			Time.timeScale = 1;
			Ana.ps_iz.Stop();
		}
		Ana.yavasladi_to_b = true; Ana.yavasladi_to_c = 0;
		
		if(Ana.as_birakma.isPlaying) Ana.as_birakma.Stop();
		ok_m = 0;
		// Moves the arrow far below the scene, at a random z. State 0 stops LateUpdate from
		// recording sonpos.
		transform.position = new Vector3(0, -12645678f, Random.Range(-12345f, 12345f));
		GetComponent<Collider>().enabled = false;
		GetComponent<Rigidbody>().Sleep ();
		endis_b = false;
	}

}
