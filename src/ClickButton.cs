/*
 * On each left click, casts a ray from the main camera through the mouse position into the 3D
 * physics scene. If the first collider hit is tagged Button, it flips state and plays the matching
 * animation on this object's Animator.
 */
using UnityEngine;

public class ClickButton : MonoBehaviour
{
    public bool state;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Physics.Raycast hits only 3D colliders, and any Button-tagged object toggles this
            // component, not only this object.
            if(Physics.Raycast(ray,out RaycastHit hit))
            {

                print(hit.transform.name);
                
                if(hit.transform.tag == "Button")
                {
                    print("linha27"); 
                    // Toggled before the checks, so a new value of true plays buttonOff and false
                    // plays buttonOn.
                    state = !state;
                    if (state == true)
                    {
                        GetComponent<Animator>().Play("buttonOff");
                    }
                    if(state == false)
                    {
                        GetComponent<Animator>().Play("buttonOn");
                    }
                }
            }
            
        }
    }
}
