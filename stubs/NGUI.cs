// Stand-in for the NGUI UI kit: not the kit, only the widgets and helpers that the scripts in src/
// call, written from those callers. Nothing is drawn; a widget keeps what it is given.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UISlider : MonoBehaviour
{
	public float value;

	/// <summary>What the scene wires the slider's change to.</summary>
	public Action onChange;
	public Action onDragFinished;
}

public class UITweener : MonoBehaviour
{
	public float tweenFactor;

	public void ResetToBeginning ()
	{
		tweenFactor = 0;
	}
}

public class UIPanel
{
	public Vector2 clipOffset;
}

public class UIScrollView : MonoBehaviour
{
	public UIPanel panel = new UIPanel();
}

/// <summary>Sits on the UI camera; the host sets where the last touch landed.</summary>
public class UICamera : MonoBehaviour
{
	public static Vector3 lastWorldPosition;
	public static Camera currentCamera;

	void Awake ()
	{
		currentCamera = GetComponent<Camera>();
	}
}

public static class NGUITools
{
	/// <summary>Turning on turns on the object and its children; turning off, the object.</summary>
	public static void SetActive (GameObject go, bool state)
	{
		if (go == null) return;
		go.SetActive(state);
		if (!state) return;
		foreach (Transform t in go.transform) SetActive(t.gameObject, true);
	}

	/// <summary>From min to max, both included.</summary>
	public static int RandomRange (int min, int max)
	{
		return UnityEngine.Random.Range(min, max + 1);
	}
}
