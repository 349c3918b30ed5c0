/*
 * Sends BtRun to Ana.aaaa when pressed and NotRun on release; clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class tex4_sc : MonoBehaviour
{
	
	void Start(){
	}
	
	void Update(){
	}
	
	void OnPress(bool isDown){
		if(isDown){
			Ana.aaaa.SendMessage("BtRun");

		}
		else{
			Ana.aaaa.SendMessage("NotRun");
		}
	}

	
	void OnClick(){
		
		
	}
}
