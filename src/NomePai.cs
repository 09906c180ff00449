/*
 * At start, shows the parent GameObject's name in this object's TextMeshPro; the text is not
 * updated afterwards.
 */
using UnityEngine;
using TMPro;
public class NomePai : MonoBehaviour
{
    void Start()
    {
        GetComponent<TextMeshPro>().text = transform.parent.name;
    }
    void Update()
    {

    }
}
