using UnityEngine;

public class mn_zehirsayisi : MonoBehaviour {

    private const int X_OFS = 0 ;
    private const int Y_OFS = 0 ;
	// Use this for initialization
	void Start () {

        int ekran_w = Screen.width;
        int ekran_h = Screen.height;
        int x = 16;
        int y = 64;

        Vector2 px1 = new Vector2(x, y);
        // Fixed offset of 16 by 64 pixels, whatever the screen size.
        this.GetComponent<GUIText>().pixelOffset = px1;

    }
	
	// Update is called once per frame
	void Update () {
        // Rewritten every frame, so a change to Ana.zehir_sayisi shows on the next frame.
        this.GetComponent<GUIText>().text = Ana.zehir_sayisi.ToString();
	}
}
