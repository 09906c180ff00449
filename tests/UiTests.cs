/*
 * Component tests for the UI helpers, each building its objects after Host.Clear. They cover the
 * info panel toggle and the list enable and disable helpers. They also cover the timed hint panel
 * and the mouse interactions: showing a clicked sprite, hover scaling and the on/off button
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class UiTests
{
    [Fact]
    public void PaineisAlternamELigamEDesligamListas()
    {
        Host.Clear();
        Info info = new GameObject("info").AddComponent<Info>();
        info.Painel = new GameObject("painel");
        // A new GameObject starts active, so the first toggle hides the panel and the second shows
        // it again.
        info.showHidePanel();
        Assert.False(info.Painel.activeSelf);
        info.showHidePanel();
        Assert.True(info.Painel.activeSelf);

        GameObject[] objs = { new GameObject("a"), new GameObject("b") };
        EnableOrNot lista = info.gameObject.AddComponent<EnableOrNot>();
        HabilitaDesabilitaUI ui = info.gameObject.AddComponent<HabilitaDesabilitaUI>();
        (lista.objs, ui.objeto_desabilita) = (objs, objs);
        lista.Desativar_Objetos();
        Assert.False(objs[0].activeSelf || objs[1].activeSelf);
        ui.AtivaUI();
        Assert.True(objs[0].activeSelf && objs[1].activeSelf);
        ui.DesativaUI();
        Assert.False(objs[0].activeSelf || objs[1].activeSelf);
        lista.Ativar_Objetos();
        Assert.True(objs[0].activeSelf && objs[1].activeSelf);
    }

    [Fact]
    public void DicasAparecemUmaDeCadaVez()
    {
        Host.Clear();
        GameObject painel = new GameObject("painel");
        painel.AddComponent<Animator>();
        new GameObject("texto").AddComponent<TextMeshProUGUI>().transform.SetParent(painel.transform);
        HelpingPanel3 ajuda = painel.AddComponent<HelpingPanel3>();
        ajuda.ajudas = new[] { "a", "b", "c", "d" };
        // One frame lets the panel show its first hint and start the "getUpPanel" state.
        Host.Frame();
        TextMeshProUGUI texto = painel.GetComponentInChildren<TextMeshProUGUI>();
        Animator animacao = painel.GetComponent<Animator>();
        Assert.Equal("a", texto.text);
        Assert.True(animacao.GetCurrentAnimatorStateInfo(0).IsName("getUpPanel"));
        // After 12.1 seconds the panel should be lowering. By 15.1 seconds the second hint is in
        // place, and by 43.1 seconds the fourth is shown with the panel raised again.
        Host.Run(12.1f);
        Assert.True(animacao.GetCurrentAnimatorStateInfo(0).IsName("getDownPanel"));
        Host.Run(3);
        Assert.Equal("b", texto.text);
        Host.Run(28);
        Assert.Equal("d", texto.text);
        Assert.True(animacao.GetCurrentAnimatorStateInfo(0).IsName("getUpPanel"));
    }

    [Fact]
    public void CliquesMostramOObjetoCrescemNoHoverEAlternamBotoes()
    {
        Host.Clear();
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        OnClicked mostra = cam.AddComponent<OnClicked>();
        mostra.objectClicked = new GameObject("imagem").AddComponent<Image>();
        mostra.spriteShowed = new GameObject("mostrado").AddComponent<SpriteRenderer>();
        mostra.textoBox = new GameObject("texto").AddComponent<Text>();
        // The box sits where the mouse will be moved, and its sprite is the one the click should
        // copy.
        SpriteRenderer caixa = Cena.Objeto("caixa", 100, 100).AddComponent<SpriteRenderer>();
        caixa.sprite = new Sprite();
        // A highlight value of 0.5 should scale the box to 1.5 on hover and back to 1 when the
        // mouse leaves.
        caixa.gameObject.AddComponent<ButtonHighlight>().highlight_value = 0.5f;
        ClickButton alterna = cam.AddComponent<ClickButton>();
        cam.AddComponent<Animator>();
        // A collider tagged "Button" at the same point is what the toggle is expected to react to.
        new GameObject("botao") { tag = "Button" }.AddComponent<BoxCollider>().transform.position = new Vector3(100, 100, 0);

        Host.MoveMouse(new Vector3(100, 100, 0));
        Host.PressMouse(0);
        Host.Frame();
        Assert.Equal("caixa", mostra.textoBox.text);
        Assert.Same(caixa.sprite, mostra.spriteShowed.sprite);
        Assert.Equal(1.5f, caixa.transform.localScale.x);
        Assert.True(alterna.state);
        // The first press sets state true and plays "buttonOff"; the second press reverses both.
        Assert.True(cam.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("buttonOff"));

        Host.PressMouse(0);
        Host.Frame();
        Assert.False(alterna.state);
        Assert.True(cam.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("buttonOn"));
        // Moving the mouse off the box must restore its original scale.
        Host.MoveMouse(new Vector3(0, 0, 0));
        Host.Frame();
        Assert.Equal(1f, caixa.transform.localScale.x);
    }
}
