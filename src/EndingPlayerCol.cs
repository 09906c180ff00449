using System.Collections.Generic;
using UnityEngine;

public class EndingPlayerCol : MonoBehaviour
{
    public GameObject endGameMenu;
    public int playersToEnd;
    private int charsGotIt;
    private float timing;
    private Dictionary<GameObject, float> ultimaVez = new Dictionary<GameObject, float>();

    private void Update()
    {
        timing += Time.deltaTime;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A 2 s gap between one Player's counted entries or exits ignores trigger flicker; an event
        // of that Player inside its gap is not counted at all.
        if(collision.tag == "Player" && timing - ultimaVez.GetValueOrDefault(collision.gameObject, float.NegativeInfinity) > 2f)
        {
            print(collision.name + " CHEGOU");
            charsGotIt++;
            ultimaVez[collision.gameObject] = timing;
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
        if (collision.tag == "Player" && timing - ultimaVez.GetValueOrDefault(collision.gameObject, float.NegativeInfinity) > 2f)
        {
            print(collision.name + " SAIU");
            charsGotIt--;
            ultimaVez[collision.gameObject] = timing;
        }
    }
}
