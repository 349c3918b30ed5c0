using UnityEngine;

public class tiger_sc : MonoBehaviour {
	
	Animation an;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Whenever Run stops playing, it restarts with a 0.3 s crossfade.
		if(!this.GetComponent<Animation>().IsPlaying("Run")){
			this.GetComponent<Animation>().CrossFade("Run",0.3f);
		}
	}
}
