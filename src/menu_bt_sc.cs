using UnityEngine;

/// <summary>
/// A menu button that opens screen ekran: 0 menu, 2 credits, 3 settings, 4 play, 5 resume,
/// 6 pause, 9 story.
/// </summary>
public class menu_bt_sc : MonoBehaviour
{
	public int ekran;

	void OnClick()
	{
		Ana.as_click1.Play ();
		Ana.m = ekran; Ana.m4a = 0; Ana.m5a = 1; Ana.re_b = true;
		// Leaving play for the menu, as aferin_main_sc does.
		if (ekran == 0) { Time.timeScale = 1; Ana.play_cam.enabled = false; }
	}
}
