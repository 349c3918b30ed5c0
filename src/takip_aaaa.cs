/*
 * Runs in LateUpdate while Ana.game_b is set and places Ana.play_cam according to Ana.atli_m.
 * Modes 3, 7 and 4 attach it to the archer or to Ana.ok[Ana.ok_i] with fixed offsets. Other modes
 * detach it and ease this object toward a point behind Ana.go_archerm.
 */
using UnityEngine;

// Camera follow

public class takip_aaaa : MonoBehaviour
{
	public float camy;
	public float camz;
	public float camrotx;
	public float zehirdevrede_c;
	
	public float okaci_x;
	public float okaci_y;
	
	public float okpos_x;
	public float okpos_y;
	public float okpos_z;


	public float xx_x;
	public float xx_y;
	public float xx_z;
	int ates_mod=0;

	float m4_c=0;
	
	void Start(){
		
		camy=5;
		camz=7;
		camrotx=15;
	}
	
	void LateUpdate()
	{
		if(!Ana.game_b){
			return;
		}

		// Ana.set_cam 0 takes offsets from the xx_ inspector fields, and other values use fixed
		// ones; both overwrite the Start values every frame.
		if(Ana.set_cam==0){
			camy=xx_y;
			camz=xx_z;
			camrotx=xx_x;		
		}
		else{
			camy=3;
			camz=5;
			camrotx=18;
		}


		if(Ana.atli_m==3){

			// Returns early each frame until Ana.atli_m3_c reaches 0.75 seconds of unscaled time,
			// then clears Ana.atli_m3_b.
			if(Ana.atli_m3_b){
				Ana.atli_m3_c+=Time.unscaledDeltaTime;
				if(Ana.atli_m3_c<0.75f){
					return;
				}
				Ana.atli_m3_b=false;
			}
			Ana.play_cam.transform.localPosition=new Vector3(1,1.5f,-1);
			Ana.play_cam.fieldOfView=60;
			Ana.play_cam.transform.localRotation=Quaternion.Euler(0,-15,0);


			this.transform.parent=Ana.go_archerm.transform;

			Ana.play_cam.transform.localPosition=new Vector3(0,2.6f,-0.2f);
			Ana.play_cam.fieldOfView=24;
			Ana.play_cam.transform.localRotation=Quaternion.Euler(0,0,0);


			return;
		}
		else if(Ana.atli_m==7){
			Ana.play_cam.transform.parent=Ana.ok[Ana.ok_i].transform;
			Ana.play_cam.fieldOfView=18;
			Ana.play_cam.transform.localPosition=new Vector3(okpos_x,1+okpos_y,okpos_z);
			Ana.play_cam.transform.localRotation=Quaternion.Euler(90+okaci_x,okaci_y,0);
			return;
		}



		Ana.play_cam.transform.parent=null;


		if(Ana.atli_m==4){



			float bekle_t=0;
			// At Ana.final_enkuc_mes 200 the delay is 1.6 seconds, and at 100 it is 0.8; a last
			// angle above 9 on either axis cuts it to 0.3.
			bekle_t=1.6f*(Ana.final_enkuc_mes/200);
			if(Mathf.Abs(Ana.last_aci_x)>9 || Mathf.Abs(Ana.last_aci_y)>9){
				bekle_t=0.3f;
			}

			m4_c+=Time.unscaledDeltaTime;
			if(m4_c>bekle_t){
				Time.timeScale=0.3f;

				Ana.play_cam.transform.parent=Ana.ok[Ana.ok_i].transform;
				Ana.play_cam.fieldOfView=18;
				Ana.play_cam.transform.localPosition=new Vector3(okpos_x,1+okpos_y,okpos_z);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(90+okaci_x,okaci_y,0);

			}
			else{
				Ana.play_cam.transform.parent=Ana.go_archerm.transform;
				Ana.play_cam.transform.localPosition=new Vector3(-1,2,-4);

				Ana.play_cam.transform.localPosition=new Vector3(1,2.4f,-3.3f);
				Ana.play_cam.transform.localRotation=Quaternion.Euler(0,0,0);
				Ana.play_cam.fieldOfView=36;
			}

			
			
			
		}
		else{
			
			m4_c=0;


			Vector3 aeuler;
			aeuler=Ana.aaaa.transform.rotation.eulerAngles;
			
			Ana.play_cam.transform.parent=null;
			Ana.play_cam.fieldOfView=60;
			
			//  y aci
			
			float first_y,y,factor;
			first_y=this.transform.rotation.eulerAngles.y;
			aeuler.y=Ana.Aci180(aeuler.y);
			first_y=Ana.Aci180(first_y);
			
			y=aeuler.y-first_y;
			// Wraps the gap into -180..180 so the turn goes the short way: 170 minus -170 is 340,
			// which becomes -20.
			if (y < -180 ) {
				y = 360+y;
			} else if (y > 180) {
				y = -360+y;		
			}
			
			// Eases by 0.05*|y/10|^3, clamped to 0.05..0.1; a 20 degree gap gives 0.4, which is
			// clamped to 0.1, so 2 degrees close this frame.
			factor=y/10;
			factor=Mathf.Pow(factor,3);
			factor=Mathf.Abs(factor);
			factor*=0.05f;

			if(factor>0.1f){
				factor=0.1f;
			}
			
			if(factor<0.05f){
				factor=0.05f;
			}
			
			y*=factor;
			first_y+=y;
			aeuler.y=first_y;
			


			//  x aci
			
			float first_x,x;
			first_x=this.transform.rotation.eulerAngles.x;
			if(Ana.fps_b){
				camrotx=3;
			}
			aeuler.x=Ana.Aci180(aeuler.x+camrotx);
			first_x=Ana.Aci180(first_x);
			
			x=aeuler.x-first_x;
			if (x < -180 ) {
				x = 360+x;
			} else if (x > 180) {
				x = -360+x;		
			}
			
			// Pitch easing is linear: 0.005 per degree, clamped to 0.02..0.3, so a 10 degree gap
			// moves 0.5 degrees.
			factor=x/10;
			
			factor=Mathf.Abs(factor);
			factor*=0.05f;
			
			
			if(factor>0.3f){
				factor=0.3f;
			}
			
			if(factor<0.02f){
				factor=0.02f;
			}
			
			x*=factor;
			first_x+=x;
			aeuler.x=first_x;
			
			aeuler.z=0;
			
			this.transform.rotation=Quaternion.Euler(aeuler);



			Vector3 hedefpos=Ana.go_archerm.transform.position + Ana.go_archerm.transform.TransformDirection(Vector3.up*camy + Vector3.back*camz);

			// For 2.2 seconds of unscaled time the target moves to 3.9 up and 1.5 forward; after
			// 0.1 seconds with Ana.camvur_b set, a true Ana.Sans(0.92f) skips moving this frame.
			if(Ana.duraksa_b){
				Ana.duraksa_c+=Time.unscaledDeltaTime;
				if(Ana.duraksa_c>2.2f){
					Ana.duraksa_b=false;
				}
				else{

					hedefpos=Ana.go_archerm.transform.position + Ana.go_archerm.transform.TransformDirection(Vector3.up*3.9f + Vector3.forward*1.5f);
					
					if(Ana.duraksa_c>0.1f){
					if(Ana.camvur_b){
					if(Ana.Sans(0.92f)){
						return;
					}
					}
					}


				}
			}



			Vector3 setpos=this.transform.position;
			Vector3 oran=new Vector3();
			Vector3 fark=new Vector3();

			fark.y=hedefpos.y-setpos.y;
			fark.x=hedefpos.x-setpos.x;
			fark.z=hedefpos.z-setpos.z;

			oran.x=0.17f;
			oran.y=0.17f;
			oran.z=0.17f;

			// Normal follow closes 17% of the gap per frame; the Ana.duraksa_b phase uses 3% with
			// Ana.camvur_b set, else 0.7%.
			if(Ana.duraksa_b){
				if(Ana.camvur_b){
					oran.x=0.03f;
					oran.y=0.03f;
					oran.z=0.03f;
				}
				else{
					oran.x=0.007f;
					oran.y=0.007f;
					oran.z=0.007f;
				}
			}

			if(!Ana.fps_b){
			fark.x=fark.x*oran.x;
			fark.y=fark.y*oran.y;
			fark.z=fark.z*oran.z;	
			}

			setpos+=fark;
			this.transform.position=setpos;



		}
		





	}




		
}
