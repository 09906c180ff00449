/*
 * Integration tests drive the tutorial scene and its arrow paging through a simulated host. The
 * first test builds a robot, a Cena1Script with fourteen sentences and six hidden event objects.
 * It then walks the robot onto each event as soon as that event switches on, and expects the end
 * menu after the last one. The second test checks that the arrow buttons clamp the sentence index
 * at both ends.
 */
using System.Linq;
using UnityEngine;
using TMPro;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void OTutorialChegaAoMenuFinalQuandoORoboEncostaEmCadaEvento()
    {
        // The whole scene is rebuilt twice after Host.Clear, so a second playthrough must behave
        // exactly like the first.
        for (int jogada = 0; jogada < 2; jogada++)
        {
            Host.Clear();
            GameObject robo = Cena.Robo("robot", -20);
            Cena1Script cena = new GameObject("Cena1").AddComponent<Cena1Script>();
            cena.monitorTxt = cena.gameObject.AddComponent<TextMeshPro>();
            cena.arquivoAudio = cena.gameObject.AddComponent<AudioSource>();
            cena.typingSpeed = 0.01f;
            // Every sentence has a "$"; the final assertion expects it to be shown as a line
            // break.
            cena.sentences = Enumerable.Range(1, 14).Select(i => "frase " + i + "$fim").ToArray();
            // Each event's position argument is i * 3, so the events sit at 0, 3, 6, 9, 12 and 15.
            GameObject[] eventos = Enumerable.Range(0, 6).Select(i => Cena.Objeto("evento" + i, i * 3)).ToArray();
            foreach (GameObject evento in eventos)
            {
                evento.AddComponent<Evento>();
                evento.SetActive(false);
            }
            (cena.evento1, cena.evento1B, cena.evento2, cena.evento3, cena.evento4, cena.endEvent) = (eventos[0], eventos[1], eventos[2], eventos[3], eventos[4], eventos[5]);
            cena.plataforma = new GameObject("plataforma");
            cena.alavanca = new GameObject("alavanca");
            cena.endGameMenu = new GameObject("endGameMenu");
            cena.plataforma.SetActive(false);
            cena.alavanca.SetActive(false);
            cena.endGameMenu.SetActive(false);

            foreach (GameObject evento in eventos)
            {
                // This waits at most 100 half-second steps, or 50 seconds of play, for the scene
                // to switch this event on.
                for (int i = 0; i < 100 && !evento.activeSelf; i++) Host.Run(0.5f);
                Assert.True(evento.activeSelf);
                Assert.False(cena.endGameMenu.activeSelf);
                // Putting the robot on the event is what is expected to advance the tutorial to
                // the next event.
                robo.transform.position = evento.transform.position;
                Host.Run(0.1f);
            }
            Assert.True(cena.endGameMenu.activeSelf);
            Host.Run(1);
            // The last sentence "frase 14$fim" (index 13) should be on screen, with index then at
            // 14.
            Assert.Equal("frase 14\nfim", cena.monitorTxt.text);
            Assert.Equal(14, cena.index);
        }
    }

    [Fact]
    public void AsSetasPaginamParaTrasEParaFrente()
    {
        Host.Clear();
        Cena1Script monitor = new GameObject("monitor").AddComponent<Cena1Script>();
        monitor.monitorTxt = monitor.gameObject.AddComponent<TextMeshPro>();
        monitor.sentences = new[] { "um", "dois$linhas", "tres" };
        Clique[] setas = new Clique[2];
        for (int i = 0; i < 2; i++)
        {
            setas[i] = new GameObject("seta").AddComponent<Clique>();
            setas[i].gameObject.AddComponent<SpriteRenderer>();
            setas[i].monitor = monitor;
        }
        // Only the first arrow steps backward; the second keeps the default forward direction.
        setas[0].maisOuMenos = "menos";

        // Going back from index 0 must leave it at 0 rather than go negative.
        Host.Click(setas[0].gameObject);
        Assert.Equal(0, monitor.index);
        Host.Click(setas[1].gameObject);
        Assert.Equal("dois\nlinhas", monitor.monitorTxt.text);
        Host.Click(setas[1].gameObject);
        // From index 1 the first click reaches "tres" (index 2); the second must keep it there,
        // which the back click then confirms by giving 1.
        Host.Click(setas[1].gameObject);
        Assert.Equal("tres", monitor.monitorTxt.text);
        Host.Click(setas[0].gameObject);
        Assert.Equal(1, monitor.index);
    }
}
