/*
 * Runs a typewriter dialogue from Start. It hides the GuardaUI objects, shows the dialogue
 * background, copies the current speaker's sprite and color onto the scene object named
 * PersonagemDialogo, and types sentences[index] one character every typingSpeed seconds. Update
 * shows the continue button once the displayed text equals the full sentence. NextSentence types
 * the following line or, at the last one, hides the background, restores the UI and clears the
 * text and portrait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class Dialog : MonoBehaviour
{
    public TextMeshPro textDisplay;
    public string[] sentences;
    private int index;
    public float typingSpeed;
    /// <summary>
    /// Parallel to sentences: entry i supplies the sprite and color for sentence i, so it needs at
    /// least as many entries.
    /// </summary>
    public GameObject[] personagemDialogo;   
    public GameObject[] GuardaUI;
    public GameObject dialogBackGround;
    public GameObject continueButton;

    void Start()
    {
        StartDialog();
        
    }

    private void Update()
    {
        // Exact comparison, so the button appears only after Type has appended the final
        // character.
        if (textDisplay.text == sentences[index])
        {
            continueButton.SetActive(true);
        }
    }

    private void StartDialog()
    {
        GameObject.Find("PersonagemDialogo").GetComponent<SpriteRenderer>().sprite = personagemDialogo[index].GetComponent<SpriteRenderer>().sprite;
        GameObject.Find("PersonagemDialogo").GetComponent<SpriteRenderer>().color = personagemDialogo[index].GetComponent<SpriteRenderer>().color;
        dialogBackGround.SetActive(true);
        Ativa_DesativaUI(false);
        StartCoroutine(Type());
    }

    void Ativa_DesativaUI(bool VouF)
    {
        foreach (GameObject item in GuardaUI)
        {
            item.SetActive(VouF);
        }
    }
    IEnumerator Type()
    {
        foreach(char letter in sentences[index].ToCharArray())
        {
            // Appends to what is already shown, which is why NextSentence clears the text before
            // starting the next line.
            textDisplay.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    public void NextSentence()
    {
        // Hidden first so it cannot be clicked again while the new line types; Update shows it
        // again when typing ends.
        continueButton.SetActive(false);
        // With three sentences, indexes 0 and 1 advance. At index 2 the else branch ends the
        // dialogue and index stays 2.
        if(index < sentences.Length - 1)
        {
            
            index++;
            GameObject.Find("PersonagemDialogo").GetComponent<SpriteRenderer>().sprite = personagemDialogo[index].GetComponent<SpriteRenderer>().sprite;
            GameObject.Find("PersonagemDialogo").GetComponent<SpriteRenderer>().color = personagemDialogo[index].GetComponent<SpriteRenderer>().color;
            textDisplay.text = string.Empty;
            StartCoroutine(Type());
        }
        else //se chegar no fim do diálogo, reativar a UI e apagar texto/sprites
        {
            dialogBackGround.SetActive(false);
            Ativa_DesativaUI(true);
            textDisplay.text = string.Empty;
            continueButton.SetActive(false);
            GameObject.Find("PersonagemDialogo").GetComponent<SpriteRenderer>().sprite = null; 

        }
    }
}
