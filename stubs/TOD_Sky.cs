// Stand-in for the sky kit's sky component: no sky is drawn; TOD_Animation only looks it up.
using UnityEngine;

public class TOD_Sky : MonoBehaviour
{
}
