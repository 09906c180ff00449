/*
 * Switches every object in objeto_desabilita off with DesativaUI or back on with AtivaUI, each in
 * array order.
 */
using UnityEngine;

public class HabilitaDesabilitaUI : MonoBehaviour
{
    public GameObject[] objeto_desabilita;

    public void DesativaUI(){
    
        foreach(GameObject objeto in objeto_desabilita)
        {
        objeto.SetActive(false);
        }
    
    }

    public void AtivaUI(){
    
        foreach(GameObject objeto in objeto_desabilita)
        {
        objeto.SetActive(true);
        }
    
    }
    
    
}
