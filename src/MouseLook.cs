/*
 * Turns mouse movement into rotation of this object each frame, as chosen by axes: X yaws the
 * object, Y pitches it within clamped limits, or both at once.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
    public RotationAxes axes;
    // Defaults; values saved in the inspector replace them.
    public float sensitivityX = 15f;
    public float sensitivityY = 15f;
    public float minimumX = -360f;
    public float maximumX = 360f;
    public float minimumY = -60f;
    public float maximumY = 60f;
    /// <summary>
    /// Running pitch total in degrees; it is clamped itself because localEulerAngles wraps into 0
    /// to 360 and cannot be clamped directly.
    /// </summary>
    private float rotationY;

    private void Start()
    {
        // Freezing rigidbody rotation stops physics from turning the object against the mouse.
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    private void Update()
    {
        if (axes == RotationAxes.MouseXAndY)
        {
            float y = transform.localEulerAngles.y + (Input.GetAxis("Mouse X") * sensitivityX);
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            // With the default limits, a running total of 75 is held at 60, so pitch stops at 60
            // degrees.
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
            // Pitch is negated because moving the mouse up gives a positive axis value, while a
            // positive X rotation tilts down.
            transform.localEulerAngles = new Vector3(-rotationY, y, 0f);
        }
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0f, Input.GetAxis("Mouse X") * sensitivityX, 0f);
        }
        else
        {
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0f);
        }
    }

    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
}
