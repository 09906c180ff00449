using UnityEngine;

public class HabilitaDesabilitaUI : MonoBehaviour
{
    public GameObject[] objeto_desabilita;

    /// <summary>
    /// Turns every listed object off; AtivaUI turns the same list back on.
    /// </summary>
    public void DesativaUI(){
    
        int i = 0;
        foreach(GameObject gameo in objeto_desabilita)
        {
        objeto_desabilita[i].SetActive(false);
        i++;
        }
    
    }

    public void AtivaUI(){
    
        int i = 0;
        foreach(GameObject gameo in objeto_desabilita)
        {
        objeto_desabilita[i].SetActive(true);
        i++;
        }
    
    }
    
    
}
