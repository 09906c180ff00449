/*
 * Each cinematic component runs with only the references it touches, filled with bare objects. The
 * clock is stepped through Ate in frames of 0.1 s. At a set time the test checks one line of
 * dialogue, and at the end it checks the active scene name to confirm the next scene loaded. The
 * second test drives Dialog: it types each sentence, swaps the speaker sprite, and hides or
 * restores the UI around the dialogue.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class CutsceneTests
{
    static TextMeshPro Fala(string nome) => new GameObject(nome).AddComponent<TextMeshPro>();

    /// <summary>
    /// Runs until the given time since the scene started, in frames of 0.1 s.
    /// </summary>
    static void Ate(ref float agora, float segundos)
    {
        // Only the gap from the current time is run, so callers pass absolute scene times in
        // increasing order. For example, moving from 10.1 to 41 runs 30.9 s.
        Host.Run(segundos - agora, 0.1f);
        agora = segundos;
    }

    [Fact]
    public void CadaCinematicaFalaEmOrdemECarregaACenaSeguinte()
    {
        Host.Clear();
        // t holds the scene time that Ate reads. It is set back to 0 after each Host.Clear because
        // every cinematic starts its own scene.
        float t = 0;
        CinematicScript c1 = new GameObject("c1").AddComponent<CinematicScript>();
        (c1.textoRobo, c1.textoHack, c1.sceneToLoad) = (Fala("robo"), Fala("hack"), "Cena_1");
        c1.background = new GameObject("fundo").AddComponent<Image>();
        c1.jornal = new GameObject("jornal").AddComponent<Image>();
        c1.background.gameObject.AddComponent<Animator>();
        c1.jornal.gameObject.AddComponent<Animator>();
        Ate(ref t, 10.1f);
        // By 10.1 s the newspaper image is turned off and the robot's first line is shown.
        Assert.False(c1.jornal.enabled);
        Assert.Equal("Onde... estou?", c1.textoRobo.text);
        Ate(ref t, 41);
        Assert.Equal("Cena_1", SceneManager.GetActiveScene().name);

        Host.Clear();
        t = 0;
        Cinematic_before c5 = new GameObject("c5").AddComponent<Cinematic_before>();
        (c5.lutador_fala, c5.robot_fala, c5.formiga_fala, c5.scene_to_load) = (Fala("l"), Fala("r"), Fala("f"), "Cena_5");
        (c5.robot, c5.formiga, c5.lutador) = (new GameObject().AddComponent<Rigidbody2D>(), new GameObject().AddComponent<Rigidbody2D>(), new GameObject().AddComponent<Rigidbody2D>());
        Ate(ref t, 4.1f);
        // At 4.1 s the fighter's body has a velocity of (-300, 0) and its first line is shown.
        Assert.Equal(new Vector2(-300, 0), c5.lutador.velocity);
        Assert.Equal("Parados aí!", c5.lutador_fala.text);
        Ate(ref t, 38.1f);
        Assert.Equal("Cena_5", SceneManager.GetActiveScene().name);

        Host.Clear();
        t = 0;
        // Cine6 uses UI Text rather than TextMeshPro. No scene name is assigned, yet Cena_6 is
        // still expected at the end.
        Cine6 c6 = new GameObject("c6").AddComponent<Cine6>();
        (c6.lutador_fala, c6.robot_fala, c6.formiga_fala) = (new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>(), new GameObject().AddComponent<Text>());
        (c6.formiga, c6.blackObj) = (new GameObject(), new GameObject());
        c6.formiga.AddComponent<Animator>();
        c6.blackObj.AddComponent<Animator>();
        Ate(ref t, 6.1f);
        // At 6.1 s the Formiga line is empty while the robot line is shown.
        Assert.Equal(("", "Mas por que Formiga?"), (c6.formiga_fala.text, c6.robot_fala.text));
        Ate(ref t, 50.1f);
        Assert.Equal("Cena_6", SceneManager.GetActiveScene().name);

        Host.Clear();
        t = 0;
        CineFinal fim = new GameObject("fim").AddComponent<CineFinal>();
        // tempo is set to 1 before the run. With it, the robot's question is expected by 1.7 s and
        // the MenuInicial scene by 150 s.
        fim.tempo = 1;
        (fim.falaRobot, fim.falaLutador, fim.falaHacker, fim.falaBlackScene1, fim.falaBlackScene2) = (Fala("r"), Fala("l"), Fala("h"), Fala("b1"), Fala("b2"));
        (fim.cameraPrincipal, fim.laser) = (new GameObject().AddComponent<Animator>(), new GameObject().AddComponent<Animator>());
        // The laser starts inactive.
        fim.laser.gameObject.SetActive(false);
        (fim.sparks, fim.fadeBlack, fim.textoFinal) = (new GameObject(), new GameObject(), new GameObject());
        fim.fadeBlack.AddComponent<Animator>();
        fim.textoFinal.AddComponent<Text>();
        Ate(ref t, 1.7f);
        Assert.Equal("Você é o hacker??", fim.falaRobot.text);
        Ate(ref t, 150);
        Assert.Equal("MenuInicial", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void DialogoDigitaCadaFraseComOSpriteDeQuemFala()
    {
        Host.Clear();
        // The speaker renderer is never assigned to dialogo. The test relies only on the object
        // being named PersonagemDialogo.
        SpriteRenderer personagem = new GameObject("PersonagemDialogo").AddComponent<SpriteRenderer>();
        Dialog dialogo = new GameObject("dialogo").AddComponent<Dialog>();
        dialogo.textDisplay = dialogo.gameObject.AddComponent<TextMeshPro>();
        dialogo.sentences = new[] { "Oi", "Tchau" };
        dialogo.personagemDialogo = new[] { new GameObject("a"), new GameObject("b") };
        foreach (GameObject p in dialogo.personagemDialogo) p.AddComponent<SpriteRenderer>().sprite = new Sprite();
        (dialogo.dialogBackGround, dialogo.continueButton) = (new GameObject("fundo"), new GameObject("continuar"));
        dialogo.dialogBackGround.SetActive(false);
        dialogo.continueButton.SetActive(false);
        dialogo.GuardaUI = new[] { new GameObject("ui") };

        // On the first frame the first speaker's sprite is shown, the GuardaUI objects are hidden
        // and the background is shown. The continue button stays hidden until the sentence is
        // fully typed, which takes 0.1 s for "Oi".
        Host.Frame();
        Assert.Same(dialogo.personagemDialogo[0].GetComponent<SpriteRenderer>().sprite, personagem.sprite);
        Assert.False(dialogo.GuardaUI[0].activeSelf);
        Assert.True(dialogo.dialogBackGround.activeSelf);
        Assert.False(dialogo.continueButton.activeSelf);
        Host.Run(0.1f);
        Assert.Equal("Oi", dialogo.textDisplay.text);
        Assert.True(dialogo.continueButton.activeSelf);

        // NextSentence switches to the second speaker's sprite before the new text is typed.
        dialogo.NextSentence();
        Assert.Same(dialogo.personagemDialogo[1].GetComponent<SpriteRenderer>().sprite, personagem.sprite);
        Host.Run(0.1f);
        Assert.Equal("Tchau", dialogo.textDisplay.text);
        // NextSentence after the last sentence ends the dialogue: the background is hidden, the UI
        // is restored and the speaker sprite is cleared.
        dialogo.NextSentence();
        Assert.False(dialogo.dialogBackGround.activeSelf);
        Assert.True(dialogo.GuardaUI[0].activeSelf);
        Assert.Null(personagem.sprite);
    }
}
