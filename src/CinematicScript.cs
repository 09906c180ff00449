/*
 * Plays an intro cutscene as a chain of coroutines. After 5 s the background and newspaper images
 * are told to fade through their Animators, and 5 s later they are hidden. Then each step shows
 * one line of dialogue for the robot or the hacker, clears the other speaker's text, waits, and
 * starts the next step. The last step loads sceneToLoad in place of this scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class CinematicScript : MonoBehaviour
{
    public string sceneToLoad;
    public GameObject canvas;
    public TextMeshPro textoRobo;
    public TextMeshPro textoHack;
    public Image background;
    public Image jornal;
    /// <summary>
    /// Seconds each line stays on screen. Pt3 adds 0.5 s because its sentence continues in Pt4.
    /// With the default 3, the dialogue lasts 30.5 s after the 10 s opening.
    /// </summary>
    public float time = 3f;

    void Start()
    {
        StartCoroutine(Jornal());
    }
    public IEnumerator Jornal()
    {
        yield return new WaitForSeconds(5);
        background.GetComponent<Animator>().SetBool("startFading", true);
        jornal.GetComponent<Animator>().SetBool("startFading", true);
        // The second wait gives the fade time to play before the Image components are switched off
        // at once.
        yield return new WaitForSeconds(5);
        background.enabled = false;
        jornal.enabled = false;
        // Each step starts the next as a new coroutine on this component, so deactivating or
        // destroying this GameObject ends the chain.
        StartCoroutine(Comeca());
    }

    public IEnumerator Comeca()
    {
        textoHack.text = string.Empty;
        textoRobo.text = "Onde... estou?";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt1());
    }

    public IEnumerator Pt1()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "Em um laboratório abandonado";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt2());
    }

    public IEnumerator Pt2()
    {
        textoRobo.text = "Não me lembro de nada... Quem é você?";
        textoHack.text = string.Empty;
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt3());
    }

    public IEnumerator Pt3()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "Sou um hacker, e por acaso te encontrei neste...";
        yield return new WaitForSeconds(time + 0.5f);
        StartCoroutine(Pt4());
    }

    public IEnumerator Pt4()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "lugar...";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt5());
    }

    public IEnumerator Pt5()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "Seu sistema de movimentação está com defeitos";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt6());
    }

    public IEnumerator Pt6()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "Você precisará da minha ajuda para movimentar-se";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt7());
    }

    public IEnumerator Pt7()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "O laboratório será destruído";
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt8());
    }

    public IEnumerator Pt8()
    {
        textoRobo.text = string.Empty;
        textoHack.text = "procure uma forma de sair daí"; 
        yield return new WaitForSeconds(time);
        StartCoroutine(Pt9());
    }

    public IEnumerator Pt9()
    {
        textoRobo.text = "Entendido";
        textoHack.text = string.Empty;
        yield return new WaitForSeconds(time);
        // LoadSceneMode.Single unloads the cutscene, and sceneToLoad must name a scene included in
        // the build.
        SceneManager.LoadScene(sceneToLoad, LoadSceneMode.Single);
    }
}
