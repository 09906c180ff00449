using UnityEngine;

/// <summary>
/// Switch that ativar(nome) flips: each request while a Player is at it turns ligado over once.
/// </summary>
public class BotaoScript : MonoBehaviour
{
    public bool interagir, ligado;
    /// <summary>
    /// Counts overlapping Player colliders, as in OneTimeClick.
    /// </summary>
    int collCount;

    // Flips in LateUpdate, so Botao4_ativado on the same object still reads interagir this frame.
    void LateUpdate()
    {
        if (collCount > 0 && interagir == true)
        {
            ligado = !ligado;
            interagir = false;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            collCount++;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            collCount--;
        }
    }
}
