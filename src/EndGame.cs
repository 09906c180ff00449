/*
 * Counts the Player-tagged colliders inside this trigger, adding on enter and subtracting on exit.
 * It logs a win once, when the count first equals num_Players, and the win flag stops it from
 * logging again.
 */
using UnityEngine;

public class EndGame : MonoBehaviour
{
    public int num_Players;
    private int count;
    private bool win;
    // Update is called once per frame
    void Update()
    {
        if(count == num_Players && !win)
        {
            Debug.Log("Você venceu!");
            win = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            count++;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            count--;
        }
    }
}
