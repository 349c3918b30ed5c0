/*
 * Stores its own GameObject in Ana.go_joy when it starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class joyendis : MonoBehaviour
{
    void Start()
    {
        Ana.go_joy = gameObject;
    }

    void Update()
    {

    }
}
