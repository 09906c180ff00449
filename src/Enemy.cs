/*
 * Fires on a fixed timer. Once the accumulated frame time reaches shotCooldown, a projectile is
 * spawned as a child of this enemy and the timer restarts from zero.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float shotCooldown;
    private float timer;
    public GameObject projectile;
    public int Direction;

    void Start()
    {
        
    }


    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= shotCooldown)
        {
            Instantiate(projectile, transform);
            timer = 0f;
        }
    }
}
