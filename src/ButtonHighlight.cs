/*
 * Grows the object's local scale by highlight_value on each axis while the mouse is over its
 * collider, and shrinks it back by the same amount on exit.
 */
using UnityEngine;

public class ButtonHighlight : MonoBehaviour
{
    public float highlight_value = .00001f;

    void OnMouseEnter(){
        this.gameObject.transform.localScale += new Vector3(highlight_value, highlight_value, highlight_value);
    }
    void OnMouseExit(){
        this.gameObject.transform.localScale -= new Vector3(highlight_value, highlight_value, highlight_value);
            
        }
}
