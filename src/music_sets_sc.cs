using UnityEngine;

public class music_sets_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Stores the slider value, mirrors it onto the second music slider, then applies it.
    /// </summary>
    public void  Degisti()
    {
         UISlider alinan= this.gameObject.GetComponentInChildren<UISlider>();
         Ana.set_music = alinan.value;
         Ana.Slider_music2_sets.value = alinan.value;
         Ana.SetMusic();

    }
    public void Tiklandi()
    {
        Ana.as_click1.Play();
    }

}
