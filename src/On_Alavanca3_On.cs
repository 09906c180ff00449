/*
 * Every frame, turns all Collider2D components on objeto's GameObject off while the button is on,
 * and back on when it is off.
 */
using UnityEngine;

public class On_Alavanca3_On : MonoBehaviour
{

    public Collider2D objeto;

    // Update is called once per frame
    void Update()
    {

        if (GetComponent<BotaoScript>().ligado)
        {
            SetAllCollidersStatus(false);
        }
        else
        {
            SetAllCollidersStatus(true);
        
        }
        
    }

    public void SetAllCollidersStatus(bool active)
    {
        // This switches every Collider2D on that GameObject, not only objeto itself.
        Collider2D [] collider2Ds = this.objeto.GetComponents<Collider2D>();
        foreach (Collider2D collider2D in collider2Ds)
        {
            collider2D.enabled = active;
        }
    }

}
