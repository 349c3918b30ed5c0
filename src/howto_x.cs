using UnityEngine;

public class howto_x : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// NGUI sends OnClick to this object when it is clicked; hides the how-to-play sprite.
    /// </summary>
    private void OnClick()
    {
        NGUITools.SetActive(Ana.sprite_howtoplay, false);
        Ana.as_click1.Play();
    }
}
