using UnityEngine;

/// <summary>
/// Event zone of the tutorial: a Player touching it lets Cena1Script go on to its next step.
/// </summary>
public class Evento : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Cena1Script.encostou = true;
        }
    }
}
