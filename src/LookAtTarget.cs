using UnityEngine;

public class LookAtTarget : MonoBehaviour
{
    public Transform target;
    
    void Start()
    {
        // Aims once at Start toward the object named robot; it does not follow the robot
        // afterwards.
        target = GameObject.Find("robot").GetComponent<Transform>();
        this.gameObject.transform.LookAt(target);
    }


    // Update is called once per frame
    void Update()
    {
    }
}
