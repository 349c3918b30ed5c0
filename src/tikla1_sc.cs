/*
 * Sends BtLeftx to Ana.aaaa when pressed and BtLeftn when released; clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class tikla1_sc : MonoBehaviour
{
	
	void Start(){
	}
	
	void Update(){
	}
	
	void OnPress(bool isDown){
		if(isDown){
			Ana.aaaa.SendMessage("BtLeftx");
		}
		else{
			Ana.aaaa.SendMessage("BtLeftn");
		}
	}
	
	
	
	void OnClick(){
	}
}
