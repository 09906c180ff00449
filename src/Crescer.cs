/*
 * Undoes the shrink applied by the sibling Encolher component. When crescer is set and the object
 * is shrunk, it plays the particle effect, multiplies x and y scale by 1.5, clears both flags and
 * restores gravity scale to 1.
 */
using UnityEngine;

public class Crescer : MonoBehaviour
{
    public bool crescer;
    public ParticleSystem efeitos;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Both flags must be true. A crescer set while not shrunk stays pending and grows the
        // object on the first frame after the next shrink.
        if (crescer && gameObject.GetComponent<Encolher>().encolhido == true)
        {
            efeitos.Play();
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x * 1.5f, gameObject.transform.localScale.y * 1.5f, gameObject.transform.localScale.z);
            crescer = false;
            gameObject.GetComponent<Encolher>().encolhido = false;
            gameObject.GetComponent<Rigidbody2D>().gravityScale = 1f;
        }
    }
}
