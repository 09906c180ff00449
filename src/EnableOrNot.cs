/*
 * Turns a fixed list of GameObjects on or off together, one method for each direction.
 */
using UnityEngine;

public class EnableOrNot : MonoBehaviour
{
    public GameObject[] objs;
    public void Ativar_Objetos()
    {
        foreach (GameObject item in objs)
        {
            item.SetActive(true);
        }
    }
    public void Desativar_Objetos()
    {
        foreach (GameObject item in objs)
        {
            item.SetActive(false);
        }

    }
}
