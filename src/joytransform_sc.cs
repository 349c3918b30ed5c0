/*
 * Keeps the object's rotation within bounds. RotSifirla zeroes it. Refre, only while Ana.atli_m is
 * 3, clamps pitch to -24..15 and yaw to -36..36 after Ana.Aci180, drops roll, and copies the
 * result onto Ana.go_archerm's local rotation and into Ana.last_aci_x/y.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class joytransform_sc : MonoBehaviour
{
    void Start()
    {
    }

    private const float XMIN = -24.0f;
    private const float XMAX = 15.0f;
    private const float YMIN = -36.0f;
    private const float YMAX = 36.0f;

    void Update()
    {

    }

    public void RotSifirla()
    {
        transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
    }

    public void Refre()
    {
        if (Ana.atli_m == 3)
        {
            float ax, ay;

            ax = Ana.Aci180(transform.rotation.eulerAngles.x);
            ay = Ana.Aci180(transform.rotation.eulerAngles.y);

            ax = Mathf.Clamp(ax, XMIN, XMAX);
            ay = Mathf.Clamp(ay, YMIN, YMAX);

            transform.rotation = Quaternion.Euler(ax, ay, 0.0f);

            Ana.go_archerm.transform.localRotation = Quaternion.Euler(transform.rotation.eulerAngles.x,
                                                                  transform.rotation.eulerAngles.y, 0);

            // Read back after the assignment, so the stored angles are the clamped ones, not the
            // raw input.
            Ana.last_aci_x = Ana.Aci180(transform.rotation.eulerAngles.x);
            Ana.last_aci_y = Ana.Aci180(transform.rotation.eulerAngles.y);
        }
    }
}
