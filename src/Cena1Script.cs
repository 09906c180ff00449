/*
 * Drives a scripted tutorial. A chain of coroutines types each sentence onto the monitor, waits,
 * then shows an event object and waits for the static encostou flag before moving on. Type
 * advances index and sets waitTime, which each step reads right after starting it. Andar, Pular,
 * Descer, InfosAdicionais and Alavanca run in that order, each starting the next, and the last one
 * opens the end menu. The arrow methods let the player page back and forth through the sentences.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Cena1Script : MonoBehaviour
{
    /// <summary>
    /// Static flag shared by every instance; some trigger elsewhere sets it true, and Start and each
    /// wait step below reset it to false so the next wait does not pass at once.
    /// </summary>
    public static bool encostou = false;
    public TextMeshPro monitorTxt;
    bool terminouTxt = false;
    public AudioSource arquivoAudio;

    public GameObject evento1, evento1B, evento2, evento3, plataforma, evento4, alavanca, endEvent, endGameMenu,  setaVoltar, setaProsseguir;

    public float typingSpeed;

    /// <summary>
    /// Text shown on the monitor; a '$' in a sentence marks a line break.
    /// </summary>
    public string[] sentences;
    /// <summary>
    /// Index of the next sentence Type will show. Each Type call advances it by one, so the
    /// coroutine chain uses sentences in order and needs an entry for every call.
    /// </summary>
    public int index;

    public float waitTime;
    // Start is called before the first frame update
    void Start()
    {
         monitorTxt.text = string.Empty;
        encostou = false;
        StartCoroutine(Andar());
    }

    // Update is called once per frame
    void Update()
    {
    }

    public IEnumerator Type()
    {
        int typeSound = 0;
        monitorTxt.text = string.Empty;
        // The caller reads this straight after StartCoroutine, when one letter has been typed. A
        // 20-letter sentence gives 20 × 0.05 + 0.1 = 1.1 s at that point, so a step waiting
        // waitTime + 1 pauses 2.1 s.
        waitTime = sentences[index].Length * 0.05f;

        foreach (char letter in sentences[index].ToCharArray())
        {
            // Plays a quarter-second click on the first letter and on every fourth letter after
            // it.
            if (typeSound % 4 == 0)
            {
                PlaySoundInterval(0f, 0.25f, arquivoAudio);
            }
            waitTime += 0.1f;
            if (letter != '$')
            {
                monitorTxt.text += letter;
            }
            else
            {
                monitorTxt.text += '\n';
            }
            yield return new WaitForSeconds(typingSpeed);
            typeSound += 1;
        }
        index += 1;
        terminouTxt = true;
    }

    public IEnumerator Andar()
    {
        StartCoroutine(Type());

        // The wait length is fixed when this line runs, so later increments made by Type do not
        // lengthen it.
        yield return new WaitForSeconds(waitTime + 1);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime);

        evento1.SetActive(true);
        yield return new WaitUntil(() => encostou == true);
        encostou = false;
        evento1.SetActive(false);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime);

        evento1B.SetActive(true);
        yield return new WaitUntil(() => encostou == true);
        encostou = false;
        evento1B.SetActive(false);

        StartCoroutine(Pular());

    }

    public IEnumerator Pular()
    {
        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 1);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime);

        evento2.SetActive(true);
        yield return new WaitUntil(() => encostou == true);
        encostou = false;
        evento2.SetActive(false);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime);

        evento3.SetActive(true);
        plataforma.SetActive(true);
        yield return new WaitUntil(() => encostou == true);
        encostou = false;
        evento3.SetActive(false);

        StartCoroutine(Descer());
    }

    public IEnumerator Descer()
    {
        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 1);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 1);
        

        evento4.SetActive(true);
        yield return new WaitUntil(() => encostou == true);
        encostou = false;
        evento4.SetActive(false);
        plataforma.SetActive(false);

        StartCoroutine(InfosAdicionais());
    }

    public IEnumerator InfosAdicionais()
    {
        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 1);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 1);

        StartCoroutine(Type());
        
        yield return new WaitForSeconds(waitTime + 2);

        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 2);

        StartCoroutine(Alavanca());
    }

    public IEnumerator Alavanca()
    {
        StartCoroutine(Type());

        yield return new WaitForSeconds(waitTime + 2);

        StartCoroutine(Type());

        alavanca.SetActive(true);
        endEvent.SetActive(true);

        yield return new WaitUntil(() => encostou == true);
        endGameMenu.SetActive(true);
    }

    public void VoltaTexto()
    {
        // Only steps back while an earlier sentence exists; the whole sentence appears at once,
        // with '$' turned into line breaks.
        if (index > 0)
        {
            index--;
            monitorTxt.text = string.Empty;
            monitorTxt.text = sentences[index].Replace('$', '\n');
        }
    }
    public void ProssegueTexto()
    {
        // Stops at the last sentence, so index stays within sentences.
        if (index < sentences.Length - 1)
        {
            index++;
            monitorTxt.text = string.Empty;
            monitorTxt.text = sentences[index].Replace('$', '\n');
        }
    }
    private void PlaySoundInterval(float fromSeconds, float toSeconds, AudioSource audioSource)
    {
        audioSource.time = fromSeconds;
        audioSource.Play();
        // Schedules a stop after the interval length on the DSP clock, so with 0 and 0.25 only the
        // clip's first quarter second plays.
        audioSource.SetScheduledEndTime(AudioSettings.dspTime + (toSeconds - fromSeconds));
    }

}
