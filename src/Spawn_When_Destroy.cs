/*
 * Returns this object to where it stood at Start whenever it collides with something tagged
 * Destroyer.
 */
using UnityEngine;

public class Spawn_When_Destroy : MonoBehaviour
{
    Vector3 startPoint;
    Vector3 startRotation;
    // Start is called before the first frame update
    void Start()
    {
        startPoint = this.transform.position;
    }

        void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Destroyer")
        {
            // Only the position is restored.
            transform.position = startPoint;
        }



    }



}
