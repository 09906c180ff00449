/*
 * Moves a projectile in a straight line toward the point its parent ShootingEnemy stored as
 * direction, at speed units per second. It is destroyed after lifeTime seconds or when its
 * position exactly equals that point. Hitting a Player deactivates that player, and hitting
 * Ground, Wall or Shield destroys the projectile.
 */
using UnityEngine;

public class Projectile_To_Target : MonoBehaviour
{

    private float currentTime;
    public float speed = 1f;
    public float lifeTime = 10f;
    private Vector2 targetPlayer;
    private Vector2 thisObjectPos;
    [SerializeField] private Vector2 normalizeDirection;
    // Start is called before the first frame update
    void Start()
    { 
        // Needs a ShootingEnemy on this object or a parent, which is the case when that enemy
        // spawns it as a child.
        targetPlayer = this.GetComponentInParent<ShootingEnemy>().direction;
        this.gameObject.transform.LookAt(targetPlayer);
        // Normalized so that speed alone sets the rate. For example, a target at (3,4) from a
        // spawn at the origin gives a direction of (0.6, 0.8).
        normalizeDirection = targetPlayer - new Vector2(transform.position.x, transform.position.y);
        normalizeDirection.Normalize();
    }
    void Update()
    {
        currentTime += Time.deltaTime;
        if (currentTime >= lifeTime || thisObjectPos == targetPlayer)
        {
            Destroy(this.gameObject);
        }

        transform.position += new Vector3(normalizeDirection.x, normalizeDirection.y, 0) * speed * Time.deltaTime;
        thisObjectPos = transform.position;
    }



    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            collision.gameObject.SetActive(false);
        }
        if (collision.tag == "Ground" || collision.tag == "Wall" || collision.tag == "Shield")
        {
            Destroy(this.gameObject);
        }
    }
}
