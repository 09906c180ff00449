using UnityEngine;
using TMPro;

public class Falas : MonoBehaviour
{
    public float times;
    public int i;

    public string[] falas = {"socorro!","me ajude!", "alguém aí?"};

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        times += Time.deltaTime;
        
        // A new random threshold of 3 to 6 whole seconds is drawn every frame, since the int
        // overload of Random.Range excludes its upper bound.
        if (times >= Random.Range(3,7))
        {
            // Wraps to the first line after the last, so the lines cycle.
            if (i > falas.Length-1)
            {
                i=0;
            }

            GetComponent<TextMeshPro>().text = falas[i];
            i++;
            
            times=0;
        }

        
    }
}
