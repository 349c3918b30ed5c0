/*
 * Copies the inspector's labels, addresses and logos into Ana, sizing the copied arrays and tiklar
 * by toplam, then calls Ana.Rek123.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class mygames_sc : MonoBehaviour {

    public int toplam;
    public string[] labels;
    public string[] adres;
    public Texture[] logos;

	// Use this for initialization
	void Start () {
        Ana.mygames_texs = logos;
        Ana.mygames_labels = new string[toplam];
        // CopyTo throws if labels holds more than toplam entries, and fewer entries leave trailing
        // nulls.
        labels.CopyTo(Ana.mygames_labels, 0);
        Ana.mygames_adres = new string[toplam];
        adres.CopyTo(Ana.mygames_adres, 0);
        Ana.tiklar = new int[toplam];
        Ana.rek_toplam = toplam;
        Ana.Rek123();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
