/*
 * Each frame copies the shared volume Ana.set_sound onto the first AudioSource on this object or
 * its children.
 */
using UnityEngine;




public class akarsu_ses_sc : MonoBehaviour 



{

	AudioSource aso;



	void Start () 



	{

		aso = this.gameObject.GetComponentInChildren<AudioSource> ();



	}

	void Update () 



	{

		aso.volume = Ana.set_sound;



	}



}
