/*
 * Slides up a help panel showing the first text in ajudas through its Animator, keeps it up for 12
 * s, then slides it down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class HelpingPanel1 : MonoBehaviour
{
    /// <summary>
    /// Never changed, so only ajudas[0] is shown.
    /// </summary>
    int i;
    public string[] ajudas = { "Abra o portão vermelho ativando a alavanca3. Liberte o prisioneiro e peça sua ajuda!"};
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Comeca());
    }
    public IEnumerator Comeca()
    {
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(12);
        GetComponent<Animator>().Play("getDownPanel");
    }
}
