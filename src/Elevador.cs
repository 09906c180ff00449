/*
 * Carries the player on a moving platform. A Player-tagged collider that enters the trigger is
 * parented to this transform so it follows the platform, and on exit it is parented back to the
 * object named Characters.
 */
using UnityEngine;

public class Elevador : MonoBehaviour
{
    public GameObject spawnEnemiesObj;
    public GameObject openGate;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collision.transform.SetParent(this.transform);

        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collision.transform.SetParent(GameObject.Find("Characters").transform);

        }
    }
}
