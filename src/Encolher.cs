/*
 * Each frame plays the moving or idle animation from the sibling Player_movement.moving flag. When
 * encolher is set on an object that is not already shrunk, it divides x and y scale by 1.5, plays
 * the particle effect, marks the object shrunk and sets gravity scale to 2. Crescer multiplies by
 * the same 1.5, which restores the original size.
 */
using UnityEngine;

public class Encolher : MonoBehaviour
{
    public bool encolher;
    public bool encolhido;
    public ParticleSystem efeitos;
    // Start is called before the first frame update
    Player_movement scriptMov;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<Player_movement>().moving)
        {
            GetComponent<Animator>().Play("moving");
        }
        else
        {
            GetComponent<Animator>().Play("idle");
        }

        if (encolher && !encolhido)
        {
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x / 1.5f, gameObject.transform.localScale.y / 1.5f, gameObject.transform.localScale.z);
            efeitos.Play();
            encolher = false;
            encolhido = true;
            gameObject.GetComponent<Rigidbody2D>().gravityScale = 2f;
        }
    }
}
