using UnityEngine;

public class Attack : MonoBehaviour
{
    /// <summary>
    /// Set by atacar(nome) and cleared by GameManager one second later.
    /// </summary>
    public bool attack;

    void OnTriggerStay2D(Collider2D other)
    {
        // While attacking, an enemy that touches the robot is destroyed.
        if (attack && other.gameObject.tag == "Enemy")
        {
            Destroy(other.gameObject);
        }
    }
}
