/*
 * Each frame, hides the object named "Canvas" while Ana.game_b is false; otherwise it reactivates
 * it and copies the "Movement" joystick position into Ana, with Y negated.
 */
using UnityEngine;

public class my_joy_sc : MonoBehaviour {

    Vector2 v;
	// Use this for initialization
	void Start () {
       
            Ana.joys =GameObject.Find("Canvas");
      
	}
	void Update () {
        if (Ana.game_b==false)
        {
            Ana.joys.SetActive(false);
            return;
        }
        else
        {
            if (Ana.joys.activeSelf == false)
            {
                Ana.joys.SetActive(true);
                Debug.Log("lolop");
            }
        }
        v=UltimateJoystick.GetPosition("Movement");
        Ana.joy_x = v.x;
        Ana.joy_y = -v.y;
	}
}
