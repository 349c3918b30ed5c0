/*
 * Holds altitude, azimuth, distance and size as public fields, plus a private helper that searches
 * upward for a component.
 */
using UnityEngine;

public class TOD_Billboard : MonoBehaviour
{
	#region Fields

	public float Altitude = 0.0f;

	public float Azimuth = 0.0f;

	public float Distance = 1.0f;

	public float Size = 1.0f;

	#endregion

	#region Methods

	private T GetComponentInParents<T>() where T : Component
	{
		Transform currentTransform = transform;
		T component = currentTransform.GetComponent<T>();
		// Walks parent by parent, stopping at the first match or the root, so it returns null when
		// none has a T.
		while (component == null && currentTransform.parent != null)
		{
			currentTransform = currentTransform.parent;
			component = currentTransform.GetComponent<T>();
		}
		return component;
	}

	#endregion
}
