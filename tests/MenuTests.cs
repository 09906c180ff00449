/*
 * A ChangeOptions menu is driven with key presses. Menu builds it with four options and hidden
 * about and help panels, then runs one frame so the title text is set. The first test walks the
 * main options, which wrap around at both ends. SOBRE and AJUDA open their panels, Escape returns,
 * and SAIR sets Host.saiu. The second test moves a bracket over a 2 by 3 grid of levels and loads
 * the chosen level's scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    static ChangeOptions Menu()
    {
        Host.Clear();
        GameObject menu = new GameObject("menu");
        menu.AddComponent<TextMesh>();
        ChangeOptions op = menu.AddComponent<ChangeOptions>();
        op.options = new[] { "JOGAR", "SOBRE", "AJUDA", "SAIR" };
        op.voltar = new GameObject("voltar").AddComponent<TextMesh>();
        op.entrar = new GameObject("entrar").AddComponent<TextMesh>();
        op.texto_sobre = new GameObject("sobre");
        op.texto_ajuda = new GameObject("ajuda");
        op.texto_sobre.SetActive(false);
        op.texto_ajuda.SetActive(false);
        Host.Frame();
        return op;
    }

    [Fact]
    public void EnterAbreOMenuESetasCircularEntreAsOpcoes()
    {
        ChangeOptions op = Menu();
        TextMesh texto = op.GetComponent<TextMesh>();
        Assert.Equal("ROBOT.EXE", texto.text);
        Cena.Tecla(KeyCode.Return);
        Host.Frame();
        Assert.Equal("JOGAR", texto.text);

        // Left from JOGAR wraps to SAIR. The two Right presses then go through JOGAR to SOBRE.
        Cena.Tecla(KeyCode.LeftArrow);
        Assert.Equal("SAIR", texto.text);
        Cena.Tecla(KeyCode.RightArrow);
        Cena.Tecla(KeyCode.RightArrow);
        Cena.Tecla(KeyCode.Return);
        Assert.True(op.texto_sobre.activeSelf);
        Assert.Equal("[esc] Voltar", op.voltar.text);
        Cena.Tecla(KeyCode.Escape);
        Assert.False(op.texto_sobre.activeSelf);

        // After Escape the selection is back on JOGAR, as the check after the next Escape also
        // shows. That is why two Right presses reach AJUDA, and one Left from JOGAR reaches SAIR.
        Cena.Tecla(KeyCode.RightArrow);
        Cena.Tecla(KeyCode.RightArrow);
        Cena.Tecla(KeyCode.Return);
        Assert.True(op.texto_ajuda.activeSelf);
        Cena.Tecla(KeyCode.Escape);
        Assert.Equal("JOGAR", texto.text);
        Cena.Tecla(KeyCode.LeftArrow);
        Cena.Tecla(KeyCode.Return);
        Assert.True(Host.saiu);
    }

    [Fact]
    public void SelecaoDeNiveisMoveOColcheteECarregaONivel()
    {
        ChangeOptions op = Menu();
        // The first Return opens the menu and the second picks JOGAR, which shows the level grid
        // with the bracket on 1.
        Cena.Tecla(KeyCode.Return);
        Cena.Tecla(KeyCode.Return);
        Assert.Equal("[1] 2  3 \n 4  5  6 ", op.GetComponent<TextMesh>().text);

        Cena.Tecla(KeyCode.LeftArrow);
        Cena.Tecla(KeyCode.UpArrow);
        // After Left and then Up, current is expected to be 2. The further Up, Down and Left then
        // put the bracket on 5.
        Assert.Equal(2, op.current);
        Cena.Tecla(KeyCode.UpArrow);
        Cena.Tecla(KeyCode.DownArrow);
        Cena.Tecla(KeyCode.LeftArrow);
        Assert.Equal(" 1  2  3 \n 4 [5] 6 ", op.GetComponent<TextMesh>().text);
        // Half a second passes before Return loads CinematicBefore_5.
        Host.Run(0.5f);
        Cena.Tecla(KeyCode.Return);
        Assert.Equal("CinematicBefore_5", SceneManager.GetActiveScene().name);
    }
}
