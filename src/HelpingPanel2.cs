/*
 * Shows three help texts in turn on a panel. Each one is written into the child TextMeshProUGUI,
 * raised with getUpPanel, held, then lowered with getDownPanel before a 3 s gap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class HelpingPanel2 : MonoBehaviour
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
        // The text is set before the rise so the panel never comes up with an old message.
        GetComponentInChildren<TextMeshProUGUI>().text = ajudas[i];
        GetComponent<Animator>().Play("getUpPanel");
        yield return new WaitForSeconds(12);
        GetComponent<Animator>().Play("getDownPanel");
        yield return new WaitForSeconds(3);
        // i steps to 1 and then 2, so ajudas needs three entries. The panel rises at 0, 15 and 30
        // s and is down for good at 40 s.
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
    }
}
