/*
 * Handles a click on one of two paging buttons for a Cena1Script monitor. With maisOuMenos set to
 * menos it steps back through the text, and with mais it steps forward. Either way it sets the
 * button's material to white. The click is ignored when index is 0 or when index equals the
 * sentence count.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Clique : MonoBehaviour, IPointerClickHandler
{
    public Cena1Script monitor;
    private bool isRed;
    /// <summary>
    /// Compared as an exact string, so any other value makes clicks do nothing.
    /// </summary>
    public string maisOuMenos = "mais";

    //Detect if a click occurs
    public void OnPointerClick(PointerEventData eventData)
    {
        if (EventSystem.current.IsPointerOverGameObject() && maisOuMenos == "menos")
        {
            if(monitor.index == 0) {}
            else
            {
                monitor.VoltaTexto();
                GetComponent<Renderer>().material.color = Color.white;
            }
        }

        if(EventSystem.current.IsPointerOverGameObject() && maisOuMenos == "mais")
        {
            if(monitor.index == monitor.sentences.Length) {}
            else
            {
                monitor.ProssegueTexto();
                GetComponent<Renderer>().material.color = Color.white;
            }
        }
    }





}
