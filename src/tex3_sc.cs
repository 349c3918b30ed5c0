/*
 * Sends BtRightx to Ana.aaaa when pressed and BtRightn when released, through OnPress events.
 */
using UnityEngine;
using UnityEngine.UI;

public class tex3_sc : MonoBehaviour
{
	
	void Start(){
	}
	
	void Update(){
	}
	
	
	void OnClick(){
	}
	
	void OnPress(bool isDown){
		if(isDown){
			Ana.aaaa.SendMessage("BtRightx");
		}
		else{
			Ana.aaaa.SendMessage("BtRightn");
		}
	}
}
