/*
 * While Ana.game_b is set, bobs the object's height around Ana.su_y by an offset f kept within
 * 0..LIM. The offset rises in small random steps and falls three times as fast.
 */
using UnityEngine;

public class sudalga : MonoBehaviour 
{
	float f;
	bool yon;
	int c;
	float LIM = .050f;
	Material mat;

	float b;

	void Start () 
	{
		
	}
	void Update () 
	{
		if(!Ana.game_b) return;
		// Random.Range(0,1) with integer arguments always returns 0, so this runs every frame.
		if(++c > Random.Range(0,1))
		{
			c = 0;
			float ek = Random.Range(.0001f, .001f);
			if(yon) f+= ek;
			else f-= (ek*3);
			if(f <= 0)
			{
				yon = true;
				f = 0;
			}
			if(f >= LIM)
			{
				yon = false;
				f = LIM;
			}

			transform.position = new Vector3(transform.position.x, Ana.su_y + f, transform.position.z);
		}

		IsikDegis(b += .01f);
	}

	void IsikDegis(float t)
	{
	}
}
