using UnityEngine;

public class EndingPlayerCol : MonoBehaviour
{
    public GameObject endGameMenu;
    public int playersToEnd;
    private int charsGotIt;
    private float timing;

    private void Update()
    {
        timing += Time.deltaTime;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A 2 s gap between counted entries or exits ignores trigger flicker; any event inside
        // that gap is not counted at all.
        if(collision.tag == "Player" && timing > 2f)
        {
            print(collision.name + " CHEGOU");
            charsGotIt++;
            timing = 0f;
        }
        // This is checked on every trigger entry, even ones that did not count; the menu is only
        // ever switched on, never off.
        if(charsGotIt == playersToEnd)
        {
            endGameMenu.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player" && timing > 2f)
        {
            print(collision.name + " SAIU");
            charsGotIt--;
            timing = 0f;
        }
    }
}
