/*
 * Movimentos shows the GameManager.movements count against the minimum, colouring the count by
 * band. EndGame1 turns the same count into a star rating and hides the UI. CloseButton shows an x
 * while pointed at, and a click resets the count, starts a fade and loads its scene. The last test
 * checks that EndingPlayerCol opens the end menu only after the required number of different
 * players arrive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Xunit;

public class ScoreTests
{
    static Movimentos Contador(int min, int max)
    {
        GameObject contador = new GameObject("MovsCounter");
        Movimentos movimentos = contador.AddComponent<Movimentos>();
        movimentos.texto = contador.AddComponent<TextMeshProUGUI>();
        (movimentos.movimentos_min, movimentos.movimentos_max) = (min, max);
        // The counter comes with a main camera carrying CameraEdge and CameraScroll.
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraEdge>();
        cam.AddComponent<CameraScroll>();
        return movimentos;
    }

    static string Estrelas()
    {
        // Each call builds a new EndGame1 and runs one frame. It checks that the UI is hidden and
        // returns the stars text.
        EndGame1 fim = new GameObject("fim").AddComponent<EndGame1>();
        fim.ui = new[] { new GameObject("ui") };
        fim.starDesempenho = fim.gameObject.AddComponent<TextMeshProUGUI>();
        Host.Frame();
        Assert.False(fim.ui[0].activeSelf);
        return fim.starDesempenho.text;
    }

    [Fact]
    public void ContadorEstrelasEBotaoDeFechar()
    {
        Cena.Console();
        Movimentos movimentos = Contador(2, 4);
        TextMeshProUGUI pega = new GameObject("pega").AddComponent<TextMeshProUGUI>();
        pega.gameObject.AddComponent<Pega_n_comandos>();
        Cena.Robo("robot", 0);
        Cena.Digita("andar(robot,1)");
        Host.Frame();
        // After one command the counter reads 1 over the minimum of 2, and Pega_n_comandos shows
        // the same count in capitals.
        Assert.Equal("comandos: <color=#05FF00>1</color>/2", movimentos.texto.text);
        Assert.Equal("COMANDOS: 1", pega.text);
        Assert.Equal("* * *", Estrelas());

        CloseButton fechar = new GameObject("fechar").AddComponent<CloseButton>();
        fechar.xis = fechar.gameObject.AddComponent<TextMeshProUGUI>();
        fechar.scene_to_load = "Cena_3";
        Host.Point(fechar.gameObject);
        Assert.Equal("x", fechar.xis.text);
        Host.Point(null);
        Assert.Equal("", fechar.xis.text);
        Host.Click(fechar.gameObject);
        // The click starts fadeIn on an object named FadingImg and resets movements to 0. The
        // scene changes on the next frame.
        Assert.True(GameObject.Find("FadingImg").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("fadeIn"));
        Assert.Equal(0, GameManager.movements);
        Host.Frame();
        Assert.Equal("Cena_3", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void CoresDoContadorEAsTresNotas()
    {
        Host.Clear();
        Movimentos movimentos = Contador(2, 4);
        string[] cores = new string[5];
        for (int n = 1; n <= 4; n++)
        {
            GameManager.movements = n;
            // Each count gets 0.04 s to refresh the text. The denominator always shows the
            // minimum, 2. Counts up to 2 share one colour, 3 gets a second and 4, the maximum, a
            // third.
            Host.Run(0.04f);
            cores[n] = movimentos.texto.text;
        }
        Assert.Equal("comandos: <color=#05FF00>1</color>/2", cores[1]);
        Assert.Equal("comandos: <color=#05FF00>2</color>/2", cores[2]);
        Assert.Equal("comandos: <color=#FFFE00>3</color>/2", cores[3]);
        Assert.Equal("comandos: <color=#FF0000>4</color>/2", cores[4]);

        // The stars drop from three to two to one as the count goes from the minimum, 2, through 3
        // to the maximum, 4.
        GameManager.movements = 2;
        Assert.Equal("* * *", Estrelas());
        GameManager.movements = 3;
        Assert.Equal("* *", Estrelas());
        GameManager.movements = 4;
        Assert.Equal("*", Estrelas());
    }

    [Fact]
    public void FimDoNivelContaOsPlayersQueChegam()
    {
        Host.Clear();
        GameObject robo = Cena.Robo("robot", 10);
        GameObject formiga = Cena.Robo("formiga", 20);
        EndingPlayerCol fim = Cena.Objeto("fim", 0).AddComponent<EndingPlayerCol>();
        fim.endGameMenu = new GameObject("menu");
        fim.endGameMenu.SetActive(false);
        fim.playersToEnd = 2;
        fim.gameObject.AddComponent<EndGame>().num_Players = 2;
        Host.Run(0.5f);

        robo.transform.position = Vector3.zero;
        // The robot arrives, leaves and arrives again. If each arrival counted, playersToEnd 2
        // would already be reached here, yet the menu stays closed until formiga arrives.
        Host.Run(0.5f);
        robo.transform.position = new Vector3(10, 0, 0);
        Host.Frame();
        robo.transform.position = Vector3.zero;
        Host.Run(0.5f);
        Assert.False(fim.endGameMenu.activeSelf);
        formiga.transform.position = Vector3.zero;
        Host.Frame();
        Assert.True(fim.endGameMenu.activeSelf);
        // The win message is logged exactly once.
        Assert.Single(Host.log.FindAll(l => l == "Você venceu!"));
    }
}
