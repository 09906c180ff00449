/*
 * showHidePanel flips Painel's own active flag, showing it if hidden and hiding it if shown.
 */
using UnityEngine;

public class Info : MonoBehaviour
{
    public GameObject Painel;
    
    public void showHidePanel(){
        if(Painel.activeSelf == false){
            Painel.SetActive(true);
        }else{
            Painel.SetActive(false);
        }
    
    }
    
}
