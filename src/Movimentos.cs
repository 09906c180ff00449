/*
 * Each frame shows the command count against movimentos_min, wrapped in a color tag. The tag is
 * chosen after the text is set: one color below movimentos_min, another strictly between min and
 * max, and a third at or above max.
 */
using UnityEngine;
using TMPro;

public class Movimentos : MonoBehaviour
{
    public TextMeshProUGUI texto;

    public int movimentos_max,movimentos_med,movimentos_min;
    string hexColor = "<color=#ffffff>";
    // Start is called before the first frame update
    void Start()
    {

        
    }

    // Update is called once per frame
    void Update()
    {
        texto.text = "comandos: " + hexColor + GameManager.movements + "</color>" + "/" + movimentos_min;
        if(GameManager.movements<movimentos_min){
            hexColor = "<color=#05FF00>";  
        }
        if(GameManager.movements>movimentos_min&&GameManager.movements<movimentos_max){
            hexColor = "<color=#FFFE00>";  
        }
        if(GameManager.movements>=movimentos_max){
            hexColor = "<color=#FF0000>";  
        }
        
    }
}
