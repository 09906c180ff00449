/*
 * Moves a robot toward a destination set by StartMove, smoothing its position in Update and
 * stopping once within 0.5 in x. LateUpdate flips the sprite by the sign of velX. isGrounded comes
 * from zero vertical velocity, and onPlatform from collisions with layer 11; GameManager reads
 * both before jumping or dropping. Overlapping triggers on layers 0, 10, 14 or 18 stops the move
 * and pushes the robot back 1.25 units.
 */
using UnityEngine;

public class Player_movement : MonoBehaviour
{
    /// <summary>
    /// Static, so one jumpHeight is shared by every robot; the command parsers write it before each
    /// jump.
    /// </summary>
    public static float moveSpeed = 5, jumpHeight = 10;
    //de fisica
    public float velX, velY;
    private Vector3 dest;
    public Rigidbody2D rgbd;
    public Transform groundCheck;
    bool facingRight = true;
    public bool moving;
    string primeiroParametro;
    float speed = 2.5f;
    int extraJumps = 1;
    public bool isGrounded = true;
    public bool canMove = true;
    Collider2D thiscollider;
    public bool onPlatform = false;
    // Start is called before the first frame update
    void Start()
    {
        rgbd = GetComponent<Rigidbody2D>();
        thiscollider = GetComponent<Collider2D>();
    }
    void FixedUpdate()
    {
        // Grounded means velY is exactly 0, as read from the rigidbody in the previous Update.
        if (velY == 0)
        {
            isGrounded = true;
        }
        else
        {
            isGrounded = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        velY = rgbd.velocity.y;
        // The Lerp factor is 2.5 × deltaTime: from x = 0 toward 4 at deltaTime 0.02, it covers 5%
        // of the gap, 0.2 units, and the steps shrink as it nears.
        if (moving)
            transform.position = Vector3.Lerp(transform.position, dest, speed * Time.deltaTime);
        // The move ends once x is within 0.5 of dest.x, so the robot can stop up to 0.5 short.
        if (IsApproximately(dest.x, transform.position.x, .5f))
        {
            moving = false;

        }

    }
    void LateUpdate()
    {


        Vector3 localScale = transform.localScale;

        // velX is set only by StartMove, so facing follows the direction of the last move, and a
        // zero move keeps the old facing.
        if (velX > 0.0f)
        {
            facingRight = true;
        }
        else if (velX < 0.0f)
        {
            facingRight = false;
        }

        if (((facingRight == true) && (localScale.x < 0f)) || ((facingRight == false) && (localScale.x > 0f)))
        {
            localScale.x *= -1;
        }

        if (isGrounded)
        {
            extraJumps = 0;

        }

        transform.localScale = localScale;
    }
    public void StartMove(Vector3 dest)
    {
        moving = true;
        this.dest = dest;
        // Signed distance of the move; its sign drives facing and the push-back in
        // OnTriggerStay2D.
        velX = dest.x - transform.position.x;

    }


    public bool IsApproximately(float a, float b, float tolerance)
    {

        return Mathf.Abs(a - b) < tolerance;
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.layer == 9 || other.gameObject.layer == 19)

        {
            // Objects on layer 9 or 19 stop colliding with this collider after first contact.
            Physics2D.IgnoreCollision(thiscollider, other.collider);
        }

        if (other.gameObject.layer == 11)
        {
            onPlatform = true;
        }    

        
    }
    void OnCollisionExit2D(Collision2D other)
    {

        if (other.gameObject.layer == 11)
        {
            onPlatform = false;
        }




    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.layer == 0 || other.gameObject.layer == 10 || other.gameObject.layer == 14 || other.gameObject.layer == 18)
        {
            moving = false;
            // Runs on every physics step while overlapping, stepping 1.25 units opposite to the
            // last move direction.
            if (velX > 0)
                transform.position = new Vector3(transform.position.x - 1.25f, transform.position.y, transform.position.z);


            if (velX < 0)
                transform.position = new Vector3(transform.position.x + 1.25f, transform.position.y, transform.position.z);


        }



    }
}
