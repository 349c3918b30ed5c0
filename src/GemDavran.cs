/*
 * Spins the object about its Y axis each frame by a random 2–15 degree step chosen at start,
 * except when X pitch reads exactly 90.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GemDavran : MonoBehaviour
{
    private float yr;
    void Start()
    {
        yr = Random.Range(2.0f, 15.0f);
    }
    void Update()
    {
        if (transform.rotation.eulerAngles.x == 90)
        {
            transform.Rotate(0, 0, 0);
        }
        else

        {
            transform.Rotate(0.0f, yr, 0.0f);
        }
    }//Update end
}//GemDavran end
