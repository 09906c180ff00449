/*
 * Hides the object named formiga on Awake. When the lever is first switched on, it hides
 * formigaClone and shows formigao and the help panel.
 */
using UnityEngine;

public class On_Alavanca2 : MonoBehaviour
{
    public GameObject formigao;
    bool Aconteceu = false;
    public GameObject HelpingPanel;
    public GameObject desabilitaColl;
    void Awake(){
       GameObject.Find("formiga").SetActive(false);
    }
    void Update()
    {
        if (GetComponent<OneTimeClick>().ligado && Aconteceu == false)
        {
            desabilitaColl.GetComponent<Collider2D>().enabled = false;
            // GameObject.Find only returns active objects, so formigaClone must be active at that
            // moment.
            GameObject.Find("formigaClone").SetActive(false);
            formigao.SetActive(true);
            HelpingPanel.SetActive(true);
            Aconteceu = true;
        }

        
    }

}
