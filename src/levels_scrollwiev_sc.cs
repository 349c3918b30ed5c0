using UnityEngine;

public class levels_scrollwiev_sc : MonoBehaviour {
	
	private Vector2 cor;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	 /// <summary>
	 /// Finds which level square the click landed on; an unlocked hit stores its index in Ana.lev_i
	 /// and plays the click sound.
	 /// </summary>
	 void OnClick()
	 {
		float ox		=Ana.lev1pos.x;
		float oy		=Ana.lev1pos.y;

		float mox		=UICamera.lastWorldPosition.x;
		float moy		=UICamera.lastWorldPosition.y;

		float bbx=0.17f;//bound 
		float bby=0.4722f;

		float scale=0.002777778f;

		float xsc=Ana.uiroot.transform.lossyScale.x;
		float ysc=Ana.uiroot.transform.lossyScale.y;

		// The factor is 1 when the root's x scale is 0.002777778, which keeps bbx at 0.17.
		float scale1=(xsc)/scale;
		bbx=bbx*scale1;
		bby=bby*scale1;


		int i=0;

		for(i=0;i<60;++i)//1st part square lvls
		{
			// Square i spans ox+i*bby ± bbx; at factor 1, i=2 covers ox+0.7744 to ox+1.1144.
			if((ox-bbx+i*bby<mox && ox+bbx+i*bby>mox && oy-bbx<moy && oy+bbx>moy)==true)
			{
				// A locked level stops the search without selecting anything.
				if(Ana.levs[i].lock_b==true)break;
				Ana.m=1;
				Ana.re_b=true;
				Ana.as_click1.Play();
				Ana.lev_i=(uint)i;
				break;
			}
		}

		for(i=0;i<60;++i)//2nd part square lvls
		{
			// The second row lies 3.8*bbx lower and counts down from level 119.
			if((ox-bbx+i*bby<mox && ox+bbx+i*bby>mox && oy-bbx-3.8f*bbx<moy && oy+bbx-3.8f*bbx>moy)==true)
			{
				if(Ana.levs[119-i].lock_b==true)break;
				Ana.m=1;
				Ana.re_b=true;
				Ana.as_click1.Play();
				Ana.lev_i=(uint)(119-i);
				break;
			}
		}
		
		

	}
}
