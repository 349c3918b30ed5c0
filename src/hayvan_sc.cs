using UnityEngine;

/// <summary>
/// A target animal. Its collider child (mesh_col2_sc) registers through Meco and passes hits on
/// through Vuruldun.
/// </summary>
public class hayvan_sc : MonoBehaviour
{
	// Target kind: the index of the mission noun and of radar_texs.
	public int tur;
	GameObject col_go;

	void Start ()
	{
		Ana.hayvanlar.Add (this);
	}

	void Meco (GameObject go)
	{
		col_go = go;
	}

	/// <summary>
	/// While the game runs, reports the distance to the rider (the smallest wins) and fills the
	/// first empty radar slot 5..9.
	/// </summary>
	void Update ()
	{
		if (!Ana.game_b) return;
		float mes = Vector3.Distance (transform.position, Ana.aaaa.transform.position);
		if (mes < Ana.enkuc_mes) Ana.enkuc_mes = mes;
		for (int i = 5; i < 10; i++)
		{
			if (Ana.rn [i].tur == -1)
			{
				Ana.rn [i].tur = tur; Ana.rn [i].mes = mes; Ana.rn [i].pos = transform.position;
				break;
			}
		}
	}

	/// <summary>
	/// Ends the flight score and adds it, shows it, counts toward the mission, and leaves play.
	/// </summary>
	void Vuruldun ()
	{
		Ana.vurus_puan_b = false;
		int p = (int)Ana.vurus_puan;
		Ana.puan += p;
		Ana.m5_reg = p; Ana.m5b = 1; Ana.re_b = true;
		if (tur == Ana.levs [Ana.lev_i].gorev_m)
		{
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.levs [Ana.lev_i].gorev_h)
			{
				Ana.m = 7; Ana.m7a = 0; Ana.re_b = true;
			}
		}
		col_go.SendMessage ("Exp");
		gameObject.SetActive (false);
	}

	/// <summary>Back in play, called by Ana.Oyna.</summary>
	public void Imp ()
	{
		gameObject.SetActive (true);
		col_go.SendMessage ("Imp");
	}
}
