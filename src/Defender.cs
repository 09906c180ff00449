/*
 * Each frame maps the defend flag onto the object. While it is true, the sibling Player_movement
 * may not move and the shield is shown; while false, movement is allowed and the shield is hidden.
 */
using UnityEngine;

public class Defender : MonoBehaviour
{
    public bool defend;
    public GameObject shield;
    public AudioSource shieldSound;
    void Update()
    {

        if (defend)
        {
            gameObject.GetComponent<Player_movement>().canMove = false;
            shield.SetActive(true);    
        }

        if (!defend)
        {
            gameObject.GetComponent<Player_movement>().canMove = true;
            shield.SetActive(false);
        }
    }
}
