/*
 * Each frame puts this object 300 units ahead of Ana.aaaa along its forward axis, at its own
 * starting height, and turns it to match Ana.aaaa's yaw.
 */
using UnityEngine;

public class sugez_sc : MonoBehaviour {
	
	float firstx,firsty;

	// Use this for initialization
	void Start () {

		firstx=this.transform.position.x;
		firsty=this.transform.position.y;
	
	}
	
	// Update is called once per frame
	void Update() {


		Vector3 hedefpos=Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward*300);
		

		this.transform.position=new Vector3(hedefpos.x,firsty,hedefpos.z);
		this.transform.Rotate(0,Ana.aaaa.transform.rotation.eulerAngles.y-this.transform.rotation.eulerAngles.y,0);

		


	
	}
}
