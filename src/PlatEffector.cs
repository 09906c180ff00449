using UnityEngine;

public class PlatEffector : MonoBehaviour
{

    PlatformEffector2D effector;
    public float waitTime;
    public bool descer;
    // Start is called before the first frame update
    void Start()
    {
        effector = GetComponent<PlatformEffector2D>();
    }

    // Update is called once per frame
    void Update()
    {

        // While descer is held, the timer stays at 0.5 s; 0.5 s after release, the effector offset
        // is set to 180 degrees.
        if (descer)
        {
            waitTime = .5f;
        }
        if (!descer)
        {
            if (waitTime <= 0)
            {
                effector.rotationalOffset = 180f;
                waitTime = .5f;
            }
            else
            {
                waitTime -= Time.deltaTime;
            }
        }
    }
}
