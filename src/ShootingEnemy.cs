/*
 * Stores the position of the object named robot once at start as direction, the target for its
 * projectiles. It fires one projectile 1.5 s after start and another each time the frame timer
 * reaches shotCooldown. Projectiles are spawned as children so Projectile_To_Target can read
 * direction from this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShootingEnemy : MonoBehaviour
{
    public float shotCooldown;
    private float timer;
    public GameObject projectile;
    public Vector2 direction;
    private Transform target;
    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.Find("robot").GetComponent<Transform>();
        // Read only here, so projectiles aim where the robot stood when this enemy started.
        direction = new Vector2(target.position.x, target.position.y); 
        StartCoroutine(shootingProjectile(1.5f));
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

    public IEnumerator shootingProjectile(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Instantiate(projectile, transform);
    }


}
