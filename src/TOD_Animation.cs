using System;
using UnityEngine;

public class TOD_Animation : MonoBehaviour
{
	#region variables (public)

	[Tooltip("Wind direction in degrees.")]
	public float WindDegrees = 0.0f;

	[Tooltip("Speed of the wind that is acting on the clouds.")]
	public float WindSpeed = 1.0f;

	#endregion

	#region variables (private)

	private TOD_Sky sky;

	#endregion

	#region Methods

	/// <summary>
	/// Cloud UV coordinates that encode their simulation state.
	/// </summary>
	public Vector3 CloudUV { get; set; }

	/// <summary>
	/// Wind offset UV normalized to map size of 10000 units.
	/// </summary>
	public Vector3 OffsetUV
	{
		get
		{
			// 10000 world units span one UV unit, so x=5000 gives 0.5. The object's yaw is then
			// undone.
			Vector3 position = transform.position * 0.0001f;
			Quaternion rotation = Quaternion.Euler(0.0f, -transform.rotation.eulerAngles.y, 0.0f);
			return rotation * position;
		}
	}

	protected void Start()
	{
		sky = GetComponent<TOD_Sky>();
		// A random start keeps the clouds from looking the same at every launch.
		CloudUV = new Vector3(UnityEngine.Random.value,UnityEngine.Random.value,UnityEngine.Random.value);
	}

	protected void Update()
	{
		float sin = Mathf.Sin(Mathf.Deg2Rad * WindDegrees);
		float cos = Mathf.Cos(Mathf.Deg2Rad * WindDegrees);

		// Delta time
		float dt = 0.001f * Time.deltaTime;

		// Update cloud rendering
		float windSpeed = WindSpeed * dt;
		float u = CloudUV.x;
		float v = CloudUV.y;
		float w = CloudUV.z;

		// Accumulate wind
		v += dt * 0.1f;
		// Wind moves u and w against its direction: at 0 degrees only w changes, at 90 only u.
		u -= windSpeed * sin;
		w -= windSpeed * cos;

		// Only keep fraction (wrap around)
		u -= Mathf.Floor(u);
		// Floor also wraps negatives, so -0.25 becomes 0.75.
		v -= Mathf.Floor(v);
		w -= Mathf.Floor(w);

		CloudUV = new Vector3(u, v, w);
	}

	#endregion
}
