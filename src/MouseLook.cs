using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
    public RotationAxes axes;
    public float sensitivityX;
    public float sensitivityY;
    public float minimumX;
    public float maximumX;
    public float minimumY;
    public float maximumY;
    private float rotationY;

    /// <summary>
    /// Defaults set here; values saved in the inspector replace them.
    /// </summary>
    public MouseLook()
    {
        this.sensitivityX = 15f;
        this.sensitivityY = 15f;
        this.minimumX = -360f;
        this.maximumX = 360f;
        this.minimumY = -60f;
        this.maximumY = 60f;
    }

    private void Start()
    {
        // Freezing rotation keeps physics from turning the body against the angles set here.
        if ((bool) base.GetComponent<Rigidbody>())
        {
            base.GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    private void Update()
    {
        if (this.axes == RotationAxes.MouseXAndY)
        {
            // Yaw adds onto the current angle with no clamp; pitch lives in rotationY and is
            // clamped, e.g. to -60..60.
            float y = base.transform.localEulerAngles.y + (Input.GetAxis("Mouse X") * this.sensitivityX);
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            // Pitch is negated so moving the mouse up tilts the view up.
            base.transform.localEulerAngles = new Vector3(-this.rotationY, y, 0f);
        }
        else if (this.axes == RotationAxes.MouseX)
        {
            base.transform.Rotate(0f, Input.GetAxis("Mouse X") * this.sensitivityX, 0f);
        }
        else
        {
            this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
            this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
            base.transform.localEulerAngles = new Vector3(-this.rotationY, base.transform.localEulerAngles.y, 0f);
        }
    }

    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
}
