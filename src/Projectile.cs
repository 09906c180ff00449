using UnityEngine;

public class Projectile : MonoBehaviour
{

    public float speed, lifeTime;


    // Update is called once per frame
    void LateUpdate()
    {
        lifeTime -= Time.deltaTime;
        // Directions 0 and 1 move along x, 2 and 3 along y, toward a point one second's travel to the
        // left or below; 0 and 3 pass a negative step, so MoveTowards moves away from that point:
        // 0 goes right, 1 left, 2 down and 3 up.
        if (GetComponentInParent<Enemy>().Direction == 0)
        {
            this.transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x - speed, transform.position.y), -speed * Time.deltaTime);
        }
        if (GetComponentInParent<Enemy>().Direction == 1)
        {
            this.transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x - speed, transform.position.y), speed * Time.deltaTime);
        }
        if (GetComponentInParent<Enemy>().Direction == 2)
        {
            this.transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x, transform.position.y - speed), speed * Time.deltaTime);
        }
        if (GetComponentInParent<Enemy>().Direction == 3)
        {
            this.transform.position = Vector2.MoveTowards(transform.position, new Vector2(transform.position.x, transform.position.y - speed), -speed * Time.deltaTime);
        }
        // lifeTime counts down every frame, and the projectile is destroyed once it reaches zero.
        if (lifeTime <= 0)
        {
            Destroy(this.gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        print("COLL:" + collision.name);

        if (collision.tag == "Player")
        {
            // A Player that is hit is deactivated, not destroyed, and the projectile keeps flying.
            collision.gameObject.SetActive(false);



        }
        if (collision.tag == "Ground" || collision.tag == "Wall" || collision.tag == "Shield")
        {
            Destroy(this.gameObject);
        }

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(this.gameObject);
    }
}
