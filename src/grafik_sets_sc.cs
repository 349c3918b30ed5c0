/*
 * Copies the value of the first UISlider on this object or its children into Ana.set_grafik and
 * raises Ana.kalite_b.
 */
using UnityEngine;

public class grafik_sets_sc : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Degisti()
    {
        UISlider slider = gameObject.GetComponentInChildren<UISlider>();
        Ana.set_grafik = slider.value;
        Ana.kalite_b = true;
    }

    public void Tiklandi()
    {
        Ana.as_click1.Play();
    }
}
