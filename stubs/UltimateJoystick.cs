// Stand-in for the on-screen joystick kit: no touch screen, so the host or a test sets each
// stick's position.
using System.Collections.Generic;
using UnityEngine;

public class UltimateJoystick : MonoBehaviour
{
	static readonly Dictionary<string, Vector2> positions = new Dictionary<string, Vector2>();

	public static Vector2 GetPosition (string joystickName)
	{
		return positions.TryGetValue(joystickName, out Vector2 v) ? v : Vector2.zero;
	}

	public static void SetPosition (string joystickName, Vector2 position)
	{
		positions[joystickName] = position;
	}
}
