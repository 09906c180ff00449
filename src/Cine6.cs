/*
 * Plays a scripted dialogue scene. Start clears the three speech texts and runs Comeca, which
 * shows each line for five seconds. Comeca then plays the formiga object's vaiEmbora animation,
 * fades to black and loads Cena_6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class Cine6 : MonoBehaviour
{
    public GameObject robot, formiga, lutador,blackObj;
    public Text lutador_fala, robot_fala, formiga_fala;
    // Start is called before the first frame update
    void Start()
    {
        // The speech texts start empty so nothing shows before the first line.
        lutador_fala.text = string.Empty;
        robot_fala.text = string.Empty;
        formiga_fala.text = string.Empty;
        StartCoroutine(Comeca());
    }
    public IEnumerator Comeca()
    {
        // After one second of pause, each of the nine following waits lasts five seconds, so the
        // dialogue runs 46 s before the exit animation.
        yield return new WaitForSeconds(1);
        formiga_fala.text = "Ei Robot, irei por este caminho";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = string.Empty;
        robot_fala.text = "Mas por que Formiga?";
        yield return new WaitForSeconds(5f);
        robot_fala.text = string.Empty;
        formiga_fala.text = "Eu estava sendo usado como cobaia antes de você me salvar";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = "E antes disso, fui tirada da minha família";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = "Sinto que eles estão por este outro caminho...";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = "Mesmo que eu morra, prefiro morrer junto a eles";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = string.Empty;
        robot_fala.text = "Adeus Formiga, obrigado por tudo";
        yield return new WaitForSeconds(5f);
        robot_fala.text = string.Empty;
        lutador_fala.text = "Obrigado, Formiga";
        yield return new WaitForSeconds(5f);
        lutador_fala.text = string.Empty;
        formiga_fala.text = "Boa sorte na jornada, amigos";
        yield return new WaitForSeconds(5f);
        formiga_fala.text = string.Empty;
        // The two 2 s waits give the vaiEmbora and fadingBlack clips time to play, so the scene
        // loads about 50 s after Start.
        formiga.GetComponent<Animator>().Play("vaiEmbora");
        yield return new WaitForSeconds(2f);
        blackObj.GetComponent<Animator>().Play("fadingBlack");
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("Cena_6");

    }
    public IEnumerator VaiEmbora()
    {
        yield return new WaitForSeconds(2f);
    }
}
