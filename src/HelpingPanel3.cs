/*
 * Runs four help messages in turn on a panel. Each one is written into the child TextMeshProUGUI,
 * raised with getUpPanel, held, lowered with getDownPanel and followed by a 3 s gap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class HelpingPanel3 : MonoBehaviour
{
    int i;
    public string[] ajudas = { "Agora você também pode mover o personagem Formiga! Basta substituir o nome de ROBOT nos comandos por FORMIGA.", 
    "FORMIGA possui o poder de encolher, basta digitar encolher(formiga) ou crescer(formiga) para voltar ao tamanho original", "Caso tenha alguma dúvida, clique no botão informação (localizado no canto superior esquerdo)" };
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Comeca());

    }
    public IEnumerator Comeca()
    {
        // Each step sets the text before raising the panel, so a new message never shows on the
        // panel's way down.
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(12);
        GetComponent<Animator>().Play("getDownPanel");
        yield return new WaitForSeconds(3);
        // i reaches 3 by the last step, so the ajudas array assigned here needs at least four
        // entries.
        i++;
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(12);
        GetComponent<Animator>().Play("getDownPanel");
        yield return new WaitForSeconds(3);
        i++;
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(10);
        GetComponent<Animator>().Play("getDownPanel");
        yield return new WaitForSeconds(3);
        // The panel rises at 0, 15, 30 and 43 s and is down for good at 55 s.
        i++;
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(12);
        GetComponent<Animator>().Play("getDownPanel");
    }
}
