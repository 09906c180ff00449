/*
 * Keeps this object's Collider2D off while the linked button is on and on while it is off, checked
 * every frame.
 */
using UnityEngine;

public class DesabilitaCollider : MonoBehaviour
{
    public BotaoScript _botao;
    // Update is called once per frame
    void Update()
    {
        if (_botao.ligado)
        {
            GetComponent<Collider2D>().enabled = false;
        }
        if (_botao.ligado == false)
        {
            GetComponent<Collider2D>().enabled = true;
        }

    }
}
