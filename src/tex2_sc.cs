/*
 * On click, sends the message BtZehir to Ana.aaaa through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class tex2_sc : MonoBehaviour
{
	
	void Start(){
	}
	
	void Update(){
	}
	
	
	void OnClick(){

		Ana.aaaa.SendMessage("BtZehir");
	}
}
