/*
 * Runs the final cutscene as one timed script. Start clears the five speech texts, StartCine plays
 * the camera's opening clip and waits for it, and FalaRobot then alternates dialogue lines with
 * camera clips, a laser, sparks and black fades. It ends by showing the closing text and returning
 * to MenuInicial. Update copies tempo into Time.timeScale every frame, and since WaitForSeconds
 * counts scaled time, tempo stretches or speeds up the whole sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class CineFinal : MonoBehaviour
{   

    public Animator cameraPrincipal;
    public TextMeshPro falaRobot;
    public TextMeshPro falaLutador;
    public TextMeshPro falaHacker;
    public TextMeshPro falaBlackScene1;
    public TextMeshPro falaBlackScene2;

    public Animator laser;
    public GameObject sparks;
    public GameObject fadeBlack;
    public GameObject textoFinal;
    /// <summary>
    /// Game time scale applied every frame: 1 plays at normal speed, 2 halves every wait, and 0
    /// stops the scaled waits so the cutscene never advances.
    /// </summary>
    public float tempo;
    void Start()
    {
        // All five speech texts are blanked first so nothing shows during the opening camera clip.
        falaRobot.text = string.Empty;
        falaLutador.text = string.Empty;
        falaHacker.text = string.Empty;
        falaBlackScene1.text = string.Empty;
        falaBlackScene2.text = string.Empty;
        StartCoroutine(StartCine());
    }


    void Update()
    {
        Time.timeScale = tempo;
    }
    public IEnumerator StartCine()
    {
        cameraPrincipal.GetComponent<Animator>().Play("inicio");
        // Play takes effect on the next update, so one frame passes before the wait reads the
        // opening clip: its length plus its normalized progress plus 1.5 s.
        yield return null;
        yield return new WaitForSeconds((cameraPrincipal.GetCurrentAnimatorStateInfo(0).length+ cameraPrincipal.GetCurrentAnimatorStateInfo(0).normalizedTime)+1.5f);
        StartCoroutine(FalaRobot());
    }

    /// <summary>
    /// The waits here add up to 120.25 s of scaled game time, so at tempo 2 the sequence takes
    /// about 60 real seconds.
    /// </summary>
    public IEnumerator FalaRobot()
    {
        falaRobot.text = "Você é o hacker??";
        yield return new WaitForSeconds(4f);
        falaRobot.text = string.Empty;
        falaHacker.text = "Sim. Parabéns Robot, você conseguiu sair...";
        yield return new WaitForSeconds(5);
        laser.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        falaHacker.text = "Ei, o que você está fazendo?";
        yield return new WaitForSeconds(5f);
        falaHacker.text = string.Empty;
        falaLutador.text = "Sabia que tinha algo estranho...";
        yield return new WaitForSeconds(5f);
        falaLutador.text = "Robot, o endereço do computador dele é o mesmo que invadiu o laboratório há um mês atrás";
        yield return new WaitForSeconds(7f);
        falaLutador.text = "Ou seja, ele é o responsável pela morte que ocorreu naquele dia";
        yield return new WaitForSeconds(6f);
        falaLutador.text = string.Empty;
        falaRobot.text = "Morte?";
        sparks.SetActive(true);
        // The camera clip change to focoNoRobot starts together with the sparks and the robot's
        // question.
        cameraPrincipal.Play("focoNoRobot");
        yield return new WaitForSeconds(5f);
        falaRobot.text = string.Empty;
        // Each fade follows the pattern fadeIn, 1.5 s, camera change, fadeOut, 1.5 s, so the
        // camera switch falls between the two fade clips.
        fadeBlack.SetActive(true);
        fadeBlack.GetComponent<Animator>().Play("fadeIn");
        yield return new WaitForSeconds(1.5f);
        cameraPrincipal.Play("focoBlack");
        fadeBlack.GetComponent<Animator>().Play("fadeOut");
        yield return new WaitForSeconds(1.5f);
        falaBlackScene1.text = "Me lembrei...";
        yield return new WaitForSeconds(3f);
        falaBlackScene1.text = "Eu tinha sido hackeado";
        yield return new WaitForSeconds(4f);
        // The camera moves to focoBlack2 as the second black-scene text appears; the first text is
        // left in place.
        cameraPrincipal.Play("focoBlack2");
        falaBlackScene2.text = "Fui forçado a matá-lo...";
        yield return new WaitForSeconds(5f);
        falaBlackScene2.text = "... o meu próprio criador";
        yield return new WaitForSeconds(5f);
        fadeBlack.GetComponent<Animator>().Play("fadeIn");
        yield return new WaitForSeconds(1.5f);
        cameraPrincipal.Play("posicaoBase");
        sparks.SetActive(false);
        fadeBlack.GetComponent<Animator>().Play("fadeOut");
        yield return new WaitForSeconds(1.5f);
        falaRobot.text = "E isso é tudo sua culpa!";
        yield return new WaitForSeconds(3.5f);
        falaRobot.text = string.Empty;
        falaLutador.text = "Ele disse que o laboratório ia desmoronar, mas era mentira!";
        yield return new WaitForSeconds(5f);
        falaLutador.text = "Na verdade ele queria te sequestrar para não deixar evidências sobre o assassinato";
        yield return new WaitForSeconds(7.5f);
        falaLutador.text = string.Empty;
        falaRobot.text = "Por que você fez isso tudo?";
        yield return new WaitForSeconds(4f);
        falaRobot.text = string.Empty;
        falaHacker.text = "Eu trabalhava no laboratório";
        yield return new WaitForSeconds(3f);
        falaHacker.text = "E ele ameaçou contar à polícia que eu estava criando e vendendo robôs armados para foras da lei";
        yield return new WaitForSeconds(7f);
        falaHacker.text = "Mas agora está tudo acabado, vocês me descobriram";
        yield return new WaitForSeconds(5f);
        fadeBlack.GetComponent<Animator>().Play("fadeIn");
        yield return new WaitForSeconds(1.5f);
        // textoFinal carries a UnityEngine.UI.Text. Its own initial text stays up for 12 s before
        // the line below replaces it for 10 s.
        textoFinal.SetActive(true);
        yield return new WaitForSeconds(12f);
        textoFinal.GetComponent<UnityEngine.UI.Text>().text = "Robot e Lutador foram transferidos a um centro de pesquisa tecnológica, ajudando no progresso da tecnologia";
        yield return new WaitForSeconds(10f);
        fadeBlack.GetComponent<Animator>().Play("fadeIn");
        yield return new WaitForSeconds(1.5f);
        // The last step is a final fadeIn and 1.5 s, then the menu scene replaces this one.
        SceneManager.LoadScene("MenuInicial");
        yield return null;
    }
}
