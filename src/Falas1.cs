/*
 * Shows lines in a balloon one by one after set delays, then hides the balloon.
 */
using UnityEngine;
using TMPro;

public class Falas1 : MonoBehaviour
{
    float times;
    int i;

    public GameObject balloon;
    public GameObject text_in_balloon;

    public float[] intervalos = {4,7};
    public string[] falas = {"Como posso te ajudar?",""};
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        times += Time.deltaTime;
        if (i < falas.Length)
        {
            // intervalos[i] is the wait since the previous line. With {4,7} the first line shows
            // at 4 s and the blank one 7 s later. intervalos must have at least as many entries as
            // falas.
            if (times >= intervalos[i])
            {
                GetComponent<TextMeshPro>().text = falas[i];

                times = 0;

                i++;
            }
        } else {
            balloon.SetActive(false);
            text_in_balloon.SetActive(false);
        }

        
    }
}
