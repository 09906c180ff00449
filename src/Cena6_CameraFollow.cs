/*
 * Keeps the camera over a target each frame, raised by adicionalY, while leaving its own z depth
 * unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Cena6_CameraFollow : MonoBehaviour
{
    public Transform targetToFollow;
    public float adicionalY;

    void Update()
    {
        transform.position = new Vector3(targetToFollow.position.x, targetToFollow.position.y + adicionalY, transform.position.z);
    }
}
